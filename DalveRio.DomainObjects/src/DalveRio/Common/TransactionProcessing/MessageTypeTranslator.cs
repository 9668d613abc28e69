/*
 * Converts between MessageFunctionType and ServiceCommandId through two static switch methods. The
 * protected constructor allows no direct instances. The two mappings are not symmetric: clock-in,
 * clock-out and loyalty accrual translate in one direction only.
 */
using System;
using System.Xml.Serialization;
using DalveRio.DomainObjects;

namespace DalveRio.Common.TransactionProcessing
{
    /// <summary>
    /// Convert between LSR & BTP type enumerations
    /// </summary>
    public class MessageTypeTranslator
    {
        #region Construction

        protected MessageTypeTranslator()
        {
        }

        #endregion

        public static ServiceCommandId MessageTypeToLSRID(MessageFunctionType MessageType)
        {
            switch(MessageType)
            {
                case MessageFunctionType.TenderCheck: // Was TenderTable
                    return ServiceCommandId.TenderCheck;
                case MessageFunctionType.PayoutTips: // was PayInHidden
                    return ServiceCommandId.PayoutTips;
                case MessageFunctionType.LogCashInOut:
                    return ServiceCommandId.LogCashInOut;
                case MessageFunctionType.ClockIn:
                    return ServiceCommandId.EmployeeClockIn;
                case MessageFunctionType.ClockOut:
                    return ServiceCommandId.EmployeeClockOut;
                case MessageFunctionType.LoyaltyAccrual:
                    return ServiceCommandId.LoyaltyAccrual;
            }

            // Any message type without a case above falls through to Unknown.
            return ServiceCommandId.Unknown;
        }

        public static MessageFunctionType LSRIDToMessageType(ServiceCommandId LsrID)
        {
            switch(LsrID)
            {
                case ServiceCommandId.TenderCheck:
                    return MessageFunctionType.TenderCheck;
                case ServiceCommandId.PayoutTips:
                    return MessageFunctionType.PayoutTips;
                case ServiceCommandId.LogCashInOut:
                    return MessageFunctionType.LogCashInOut;
                // The ServiceCommandId values for employee clock-in, clock-out and loyalty accrual
                // also land here. So ClockIn passed through MessageTypeToLSRID and then this
                // method comes back as Unknown, not ClockIn.
                default:
                    break;
            }

            return MessageFunctionType.Unknown;
        }
    }
}
