/*
 * Pairs an integer id with a name for use in simple lists.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class SimpleListItemDto
    {
        public SimpleListItemDto()
        {
        }

        public SimpleListItemDto(int id, string name)
        {
            Id=id;
            Name=name;
        }

        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Name Soda with Id 4 gives "Soda (4)". The parameterless constructor leaves Id at 0 and
        /// Name null.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Id);
        }
    }
}
