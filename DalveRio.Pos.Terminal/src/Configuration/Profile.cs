/*
 * A SimpleListItem (id and name) tagged with a ProfileType.
 */
using DalveRio.DomainObjects;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class Profile : SimpleListItem
    {
        public ProfileType Type { get; set; }
    }
}
