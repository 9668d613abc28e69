/*
 * Pairs two lists of check GUIDs, open and closed; neither list is initialized here.
 */
using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class CheckGuidChanges
    {
        public List<Guid> OpenChecks { get; set; }
        public List<Guid> ClosedChecks { get; set; }
    }
}
