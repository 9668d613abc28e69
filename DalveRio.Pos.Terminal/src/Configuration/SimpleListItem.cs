/*
 * A minimal id and name pair, used as a base class, that prints as the name followed by the id in
 * parentheses.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class SimpleListItem
    {
        public SimpleListItem()
        {

        }

        public SimpleListItem(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// For example, id 3 with name "Lunch" gives "Lunch (3)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Id);
        }
    }
}
