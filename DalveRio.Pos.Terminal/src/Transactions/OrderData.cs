/*
 * Pairs a check's number, GUID and status with a byte array of its data.
 */
using System;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class OrderData
    {
        public int CheckNumber { get; set; }
        public Guid OrderGuid { get; set; }
        public OrderStatus Status { get; set; }
        public byte[] Data { get; set; }
    }
}
