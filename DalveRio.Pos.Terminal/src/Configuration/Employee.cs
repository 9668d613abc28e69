/*
 * Holds one employee's identity, sign-in data and assigned job codes. ToString joins the first and
 * last names with a space.
 */
using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class Employee
    {
        public string CardNumber { get; set; }
        public string DefaultLanguage { get; set; }
        public int Id { get; set; }
        public int JobCodeId { get; set; }
        public byte KeypadLocation { get; set; }
        public int Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string POSName { get; set; }
        public DateTime HireDate { get; set; }
        /// <summary>
        /// Nullable, unlike HireDate, so an employee without a termination date holds null here.
        /// </summary>
        public DateTime? TerminationDate { get; set; }
        public IEnumerable<EmployeeAssignedJobCode> JobCodes { get; set; }

        public override string ToString()
        {
            // A null name part formats as empty text, so a first name alone comes out followed by
            // a trailing space.
            return string.Format("{0} {1}", FirstName, LastName);
        }
    }
}
