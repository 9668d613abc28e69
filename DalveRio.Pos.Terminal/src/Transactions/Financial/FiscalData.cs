/*
 * Carries a fiscal result: success flag, receipt id, QR caption and payload, and caption/content
 * footer lines.
 */
using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class FiscalData
    {
        public FiscalData()
        {
            // Starts empty so callers can add lines directly.
            FooterLines = new List<FiscalReceiptLine>();
        }

        public bool IsSuccess { get; set; }
        public String ReceiptId { get; set; }
        public String QrCaption { get; set; }
        public String QrData { get; set; }
        
        public List<FiscalReceiptLine> FooterLines { get; set; }
    }
}
