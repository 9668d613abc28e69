namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// A job code of an employee.
    /// </summary>
    public class EmployeeJobCodeDto
    {
        public int EmployeeId { get; set; }
        public int Id { get; set; }
        public bool IsPrimary { get; set; }
        public bool RequiresManager { get; set; }
        public bool DoCarryTips { get; set; }
    }

    /// <summary>
    /// Looks an employee up by id or by card number.
    /// </summary>
    public class EmpLookupDto
    {
        public EmpLookupDto(int employeeId)
        {
            EmployeeId = employeeId;
        }

        public EmpLookupDto(string cardNumber)
        {
            CardNumber = cardNumber;
        }

        public int EmployeeId { get; set; }
        public string CardNumber { get; set; }
    }
}
