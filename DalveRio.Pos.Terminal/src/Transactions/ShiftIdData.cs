using System;

namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// A terminal and one of its shifts. FirstTransactionTime is null until the shift is first updated.
    /// </summary>
    public class TerminalShiftIdData
    {
        public TerminalShiftIdData()
        {
        }

        public TerminalShiftIdData(int terminalId, int shiftId)
        {
            TerminalId = terminalId;
            ShiftId = shiftId;
        }

        public int TerminalId { get; set; }
        public int ShiftId { get; set; }
        public DateTime? FirstTransactionTime { get; set; }
    }

    /// <summary>
    /// An employee and one of the employee's shifts. FirstTransactionTime is null until the shift is first updated.
    /// </summary>
    public class EmployeeShiftIdData
    {
        public EmployeeShiftIdData()
        {
        }

        public EmployeeShiftIdData(int employeeId, int shiftId)
        {
            EmployeeId = employeeId;
            ShiftId = shiftId;
        }

        public int EmployeeId { get; set; }
        public int ShiftId { get; set; }
        public DateTime? FirstTransactionTime { get; set; }
    }
}
