/*
 * Carries a POS terminal's configuration as a flat set of properties for the service channel.
 * FromDomain builds one from a PosTerminal by copying each value across, and rebuilds the
 * profit-center list as new TerminalProfitCenter entries. ToString gives a short label for
 * display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class TerminalDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// BargunTerminalId and the IsBargun flags are copied independently; FromDomain does not
        /// check that they agree.
        /// </summary>
        public int BargunTerminalId { get; set; }
        public bool IsVirtualTerminal { get; set; }
        public string IPAddress { get; set; }
        public int KitchenPrinterGroupId { get; set; }
        public int PaymentDeviceId { get; set; }
        public int ProfitCenterId { get; set; }
        /// <summary>
        /// The receipt printer and signature capture values are bytes, so each holds 0 to 255.
        /// </summary>
        public byte ReceiptPrinterCode { get; set; }
        public byte SigCapButton1 { get; set; }
        public byte SigCapButton2 { get; set; }
        public byte SigCapButton3 { get; set; }
        public byte SigCapButton4 { get; set; }
        public byte SigCapPresetCode { get; set; }
        public int StaticIpPrinterId { get; set; }
        public Int16 Timeout { get; set; }
        public bool IsMaskCreditCard { get; set; }
        public bool IsBargunTerminal { get; set; }
        public bool IsBargunBumpOverride { get; set; }
        public bool IsBargunPrintDrinksOnBump { get; set; }
        public string ReceiptInfo { get; set; }
        public string SigCapTipPrompt { get; set; }
        /// <summary>
        /// StartDay, StartMonth and StartTime are three separate integers copied straight from the
        /// domain; no date is built from them here.
        /// </summary>
        public int StartDay { get; set; }
        public int StartMonth { get; set; }
        public int StartTime { get; set; }
        public bool IsDisplayServerName { get; set; }

        public bool IsDisplayCheckTotalAmt { get; set; }
        public bool IsSortByCheckTotalAmt { get; set; }
        public bool SortOrder { get; set; }
        public string GSTNumber { get; set; }
        public string QSTNumber { get; set; }
        /// <summary>
        /// Holds the terminal's profit centers with their primary flags; FromDomain fills it with
        /// new objects, so editing these entries does not change the domain list.
        /// </summary>
        public List<TerminalProfitCenter> ProfitCenters { get; set; }
        /// <summary>
        /// FromDomain sets this from domain.ProfitCenterId, the same value as ProfitCenterId, and
        /// not from the IsPrimary flags in ProfitCenters.
        /// </summary>
        public int PrimaryProfitCenterId { get; set; }

        public override string ToString()
        {
            // E.g. Name "Bar 1" and Id 4 give "Bar 1 - 4"; a null Name gives " - 4".
            return string.Format("{0} - {1}", Name, Id);
        }

        /// <summary>
        /// The domain object must be non-null, and so must its ProfitCenters, because Select throws
        /// on a null source. No value is checked or transformed on the way across.
        /// </summary>
        public static TerminalDto FromDomain(PosTerminal domain)
        {
            var dto = new TerminalDto()
                      {
                          ProfitCenterId = domain.ProfitCenterId,
                          Id = domain.Id,
                          BargunTerminalId = domain.BargunTerminalId,
                          GSTNumber = domain.GSTNumber,
                          IPAddress = domain.IPAddress,
                          IsBargunBumpOverride = domain.IsBargunBumpOverride,
                          IsBargunPrintDrinksOnBump = domain.IsBargunPrintDrinksOnBump,
                          IsBargunTerminal = domain.IsBargunTerminal,
                          IsDisplayCheckTotalAmt = domain.IsDisplayCheckTotalAmt,
                          IsDisplayServerName = domain.IsDisplayServerName,
                          IsMaskCreditCard = domain.IsMaskCreditCard,
                          IsSortByCheckTotalAmt = domain.IsSortByCheckTotalAmt,
                          IsVirtualTerminal = domain.IsVirtualTerminal,
                          KitchenPrinterGroupId = domain.KitchenPrinterGroupId,
                          Name = domain.Name,
                          ProfitCenters = domain.ProfitCenters.Select(p => new TerminalProfitCenter
                                                                            {
                                                                                IsPrimary = p.IsPrimary,
                                                                                ProfitCenterId = p.ProfitCenterId
                                                                            }).ToList(),
                          PaymentDeviceId = domain.PaymentDeviceId,
                          PrimaryProfitCenterId = domain.ProfitCenterId,
                          QSTNumber = domain.QSTNumber,
                          ReceiptInfo = domain.ReceiptInfo,
                          ReceiptPrinterCode = domain.ReceiptPrinterCode,
                          SigCapButton1 = domain.SigCapButton1,
                          SigCapButton2 = domain.SigCapButton2,
                          SigCapButton3 = domain.SigCapButton3,
                          SigCapButton4 = domain.SigCapButton4,
                          SigCapPresetCode = domain.SigCapPresetCode,
                          SigCapTipPrompt = domain.SigCapTipPrompt,
                          SortOrder = domain.SortOrder,
                          StartDay = domain.StartDay,
                          StartMonth = domain.StartMonth,
                          StartTime = domain.StartTime,
                          StaticIpPrinterId = domain.StaticIpPrinterId,
                          Timeout = domain.Timeout
                      };
            return dto;
        }
    }
}
