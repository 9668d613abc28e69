using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities.EjLogging;
using Xunit;

namespace DalveRio.Tests.Terminal
{
    public class PmsBinMapTests
    {
        // Profit center 2 posts sales to bin 5, discounts to bin 6 and tax to bin 7.
        private const string Map = "[Map1]\r\nBIN1=1:1 2:1\r\nBIN2=3:3\r\n[Map2]\r\nProfitCenter=2\r\nBIN5=1:1\r\nBIN6=2:1\r\nBIN7=3:3\r\n";

        [Fact]
        public void CheckTotalsArePostedToTheMappedBinsAndLogged()
        {
            // Without Map sections the fixed offsets apply: sales less discount of category 1 in
            // bin 1, tax 3 in bin 12. A later map text replaces them.
            Assert.Equal(1, PmsBinMap.BinInit(false, "[Fidelio]\r\nnet_sales=yes\r\n"));
            var offsets = Post(out _);
            Assert.Equal(900, offsets.Sum(b => b[0]));
            Assert.Equal(72, offsets.Sum(b => b[11]));

            Assert.Equal(2, PmsBinMap.BinInit(false, Map));
            var written = Post(out var ej);

            Assert.Equal(2, written.Count);
            Assert.Equal(1000, written.Sum(b => b[4]));
            Assert.Equal(-100, written.Sum(b => b[5]));
            Assert.Equal(72, written.Sum(b => b[6]));
            Assert.Equal(500, written[0].Sum());
            Assert.Equal(new[] { (EjLogLevel.Payment, (uint)EjEventType.LsrTender), (EjLogLevel.Payment, (uint)EjEventType.LsrTender) }, ej);

            // With no Map1, a check from a profit center no map lists posts its 1000 - 100 + 72
            // to the error bin 19.
            Assert.Equal(2, PmsBinMap.BinInit(false, "[Map3]\r\nProfitCenter=3\r\nBIN5=1:1\r\n"));
            Assert.Equal(972, Post(out _).Sum(b => b[18]));
        }

        /// <summary>
        /// Posts the test check (both payments to PMS system 1) and returns the bins of each
        /// written log record.
        /// </summary>
        private static List<int[]> Post(out List<(EjLogLevel, uint)> ej)
        {
            var written = new List<int[]>();
            var repository = Fake<IOrderRepository>.Of((name, args) =>
            {
                if (name != "WritePmsLog") return name == "get_UseRoundBinForPms" ? (object)false : null;
                Assert.Equal(42, ((PMS_LOG_DATA2)args[1]).check_id);
                written.Add((int[])((PMS_LOG_DATA2)args[1]).bin_amt.Clone());
                return true;
            });
            var messages = new List<(EjLogLevel, uint)>();
            var messenger = Fake<IEjMessenger>.Of((name, args) => { messages.Add((((EjMessage)args[0]).Level, ((EjMessage)args[0]).EventType)); return null; });

            var order = Checks.Closed();
            order.Payments.ForEach(p => { p.IsPostToPms = true; p.PmsPostSystem1 = true; });
            PmsBinMap.Instance.ProcessOrder(new PosContext { TimeZoneName = "UTC" }, order, new EjMessage(), false, repository, messenger);
            ej = messages;
            return written;
        }
    }
}
