/*
 * Names a transition by id for a given screen id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class Transition
    {
        public int ScreenId { get; set; }
        public int TransitionId { get; set; }
        public string TransitionName { get; set; }

    }
}
