/*
 * Names a menu item group by its id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class MenuItemGroup
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
