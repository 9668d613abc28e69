/*
 * Records whether one function is allowed for one job code.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class JobCode
    {
        #region Properties
        public int FunctionId { get; set; }
        public int Id { get; set; }
        public bool IsFunctionAllowed { get; set; }

        #endregion
    }
}
