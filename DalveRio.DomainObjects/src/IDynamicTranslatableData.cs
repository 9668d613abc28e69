/*
 * Returns descriptor text for a control code together with a key.
 */
namespace DalveRio.DomainObjects
{
	public interface IDynamicTranslatableData
	{
		string GetDescriptorData(int controlCode, int key);
	}
}
