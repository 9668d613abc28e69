/*
 * Names an incident type by its id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class IncidentType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
