/*
 * Links one employee to one job code, with per-assignment flags for manager approval, multiple
 * sign-on, primary status and carrying tips.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class EmployeeAssignedJobCode
    {
        #region Properties
        public int EmployeeId { get; set; }
        public int JobCodeId { get; set; }
        public bool ManagerApproval { get; set; }
        public bool AllowMultipleSignOn { get; set; }
        public bool IsPrimary { get; set; }
        public bool DoCarryTips { get; set; }
        #endregion
    }
}
