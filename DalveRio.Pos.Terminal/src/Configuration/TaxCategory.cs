/*
 * A plain tax category id and name.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class TaxCategory
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
