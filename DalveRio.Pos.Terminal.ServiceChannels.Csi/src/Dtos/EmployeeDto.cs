/*
 * Builds a flat employee record from a Configuration.Employee. It copies identity, dates, card
 * number, language and password, and turns each assigned job code into an
 * EmployeeAssignedJobCodeDto. FromDomain is the only mapping path, and the DTOs hold no logic of
 * their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class EmployeeDto
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PosName { get; set; }
        public string DefaultLanguage { get; set; }
        public string CardNumber { get; set; }
        public DateTime HireDate { get; set; }
        /// <summary>
        /// This value is nullable and copied from the source as is, so a null termination date
        /// passes through unchanged.
        /// </summary>
        public DateTime? TerminationDate { get; set; }
        public int Password { get; set; }

        /// <summary>
        /// FromDomain fills this with a Select that has no ToList, so it is a deferred query over
        /// the source's JobCodes. Each enumeration reads the source collection again and builds new
        /// EmployeeAssignedJobCodeDto objects, and later changes to that collection show through.
        /// </summary>
        public IEnumerable<EmployeeAssignedJobCodeDto> JobCodes { get; set; }
        public static EmployeeDto FromDomain(Configuration.Employee e)
        {
            // The method reads every member of e, so a null e throws NullReferenceException.
            // e.JobCodes must also be non-null because Select is called on it.
            return new EmployeeDto
                       {
                           Id = e.Id,
                           FirstName = e.FirstName,
                           LastName = e.LastName,
                           HireDate = e.HireDate,
                           TerminationDate = e.TerminationDate,
                           PosName = e.POSName,
                           CardNumber = e.CardNumber,
                           DefaultLanguage = e.DefaultLanguage,
                           Password = e.Password,
                           JobCodes = e.JobCodes.Select(j=>new EmployeeAssignedJobCodeDto
                                                               {
                                                                    JobCodeId = j.JobCodeId,
                                                                   ManagerApproval =j.ManagerApproval,
                                                                   IsPrimary = j.IsPrimary,
                                                                   DoCarryTips = j.DoCarryTips
                                                               })
                       };

        }
    }

    /// <summary>
    /// Holds one job-code assignment. FromDomain fills it field by field from the matching source
    /// entry.
    /// </summary>
    public class EmployeeAssignedJobCodeDto
    {
        public int JobCodeId { get; set; }
        public bool ManagerApproval { get; set; }
        public bool IsPrimary { get; set; }
        public bool DoCarryTips { get; set; }
    }
}
