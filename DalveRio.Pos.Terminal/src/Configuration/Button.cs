/*
 * Describes a button by its id, owning button group, name, abbreviation and an item group number.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class Button
    {
        public int Id { get; set; }
        public int ButtonGroupId { get; set; }
        
        public string Name { get; set; }
        public string Abbreviation { get; set; }
        
        public int ItemGroup { get; set; }
    }
}
