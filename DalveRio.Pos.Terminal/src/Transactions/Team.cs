/*
 * Team data. TeamListResponse carries TeamEmployee id and name pairs, TipTransferPair names a
 * receiving employee with tip and gratuity amounts, and Team groups members under an id and a
 * profit center.
 */
using System.Collections.Generic;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions
{
    #region Team List

    public class TeamListResponse : LsrTransactionProviderResponse
    {
        public List<TeamEmployee> TeamEmployees { get; set; }
    }

    #endregion

    public class TeamEmployee
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class TipTransferPair
    {
        public int ToEmployeeId { get; set; }
        public int Amount { get; set; }
        public int GratuityAmount { get; set; }
    }


    #region Team

    public class Team
    {
        public short Id { get; set; }
        public short ProfitCenterId { get; set; }
        /// <summary>
        /// Stored separately from TeamMembers; nothing here keeps it equal to TeamMembers.Count.
        /// </summary>
        public int TeamMembersCount { get; set; }
        public List<TeamEmployee> TeamMembers { get; set; }
    }

    #endregion
}
