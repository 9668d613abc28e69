/*
 * Describes one point-of-sale terminal as a settable record: identity, network address, printer,
 * payment and profit center links, signature-capture button codes, receipt and tip prompt text,
 * start day and time, display and sort flags, and GST and QST numbers. Its profit center
 * assignments are listed in ProfitCenters, and ToString is its only logic.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class PosTerminal
    {
        public int BargunTerminalId { get; set; }
        public int Id { get; set; }

        public string Name { get; set; }

        public bool IsVirtualTerminal { get; set; }
        
        public bool IsQuickPayTerminal { get; set; }

        public string IPAddress { get; set; }
        
        public int KitchenPrinterGroupId { get; set; }
        
        public int PaymentDeviceId { get; set; }
        
        public int ProfitCenterId { get; set; }

        public int IcdGroupId { get; set; }

        public byte ReceiptPrinterCode { get; set; }

        /// <summary>
        /// The four signature-capture buttons are separate byte properties rather than a
        /// collection.
        /// </summary>
        public byte SigCapButton1 { get; set; }

        public byte SigCapButton2 { get; set; }

        public byte SigCapButton3 { get; set; }

        public byte SigCapButton4 { get; set; }

        public byte SigCapPresetCode { get; set; }

        public int StaticIpPrinterId { get; set; }

        public short Timeout { get; set; }

        public bool IsMaskCreditCard { get; set; }

        public bool IsBargunTerminal { get; set; }

        public bool IsBargunBumpOverride { get; set; }

        /// <summary>
        /// Bargun flip to print drinks on bump instead of kitchen
        /// </summary>
        public bool IsBargunPrintDrinksOnBump { get; set; }

        public string ReceiptInfo { get; set; }

        public string SigCapTipPrompt { get; set; }

        /// <summary>
        /// StartDay, StartMonth and StartTime are plain ints with no range check here.
        /// </summary>
        public int StartDay { get; set; }

        public int StartMonth { get; set; }

        public int StartTime { get; set; }
        public bool IsDisplayServerName { get; set; }
        public bool IsDisplayCheckTotalAmt { get; set; }
        public bool IsSortByCheckTotalAmt { get; set; }
        /// <summary>
        /// SortOrder is a bool, so it can hold only two orders.
        /// </summary>
        public bool SortOrder{get;set;}
        public string GSTNumber { get; set; }
        public string QSTNumber { get; set; }


        public int TerminalGroupId { get; set; }

        /// <summary>
        /// Each entry names a profit center for this terminal and whether it is the primary one;
        /// this stays null until assigned.
        /// </summary>
        public IEnumerable<TerminalProfitCenter> ProfitCenters { get; set; }

        /// <summary>
        /// Formats as name, a dash, then id: Name "Bar 1" with Id 7 gives "Bar 1 - 7", and a null
        /// Name gives " - 7".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}", Name, Id);
        }
    }

    
}
