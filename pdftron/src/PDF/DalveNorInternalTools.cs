/*
 * Declares a sealed class with no fields or behavior, only an empty public constructor.
 */
namespace pdftron.PDF
{
    public sealed class DalveNorInternalTools
    {

        public DalveNorInternalTools()
        {
        }

    }
}
