/*
 * Names one kitchen department by its id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class KitchenDepartment
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; }
        #endregion
    }
}
