/*
 * Attached boolean with no change override, so setting it stores the value and raises
 * ValueChanged.
 */
namespace SetupManager.AttachedProperties
{
    public class IsBusyProperty : BaseAttachedProperty<IsBusyProperty, bool>
    {

    }
}
