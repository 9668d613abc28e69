/*
 * One table in a profit center: its label, seat count and flags for booth, private, outside,
 * smoking, view and VIP.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class Table
    {
        public int Id { get; set; }

        public int ProfitCenterId { get; set; }

        public string TableText { get; set; }

        public int SeatCount { get; set; }

        public bool IsBooth { get; set; }

        public bool IsPrivate { get; set; }

        public bool IsOutside { get; set; }

        public bool IsSmoking { get; set; }

        public bool HasView { get; set; }

        public bool IsVip { get; set; }
    }
}
