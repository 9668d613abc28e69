using System;
using System.IO;
using DalveRio.Pos.Utilities;
using DalveRio.Tests.Utilities;
using Microsoft.Win32;
using Xunit;

namespace DalveRio.Tests.Examples
{
    [Collection("WinForms")]
    public class TerminalHostTests
    {
        /// <summary>
        /// The example rings up its sample check on a copy of its sample store, refuses a tip on
        /// the cash tender with its error code, and prints the totals, receipt, kitchen job, split,
        /// LSR record count, the keys it pressed and the dialog's answer.
        /// </summary>
        [Fact]
        public void RingsUpTheSampleCheck()
        {
            UtilitiesEnvironment.Ensure();
            string store = UtilitiesEnvironment.NewFolder();
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleStore");
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(store + file.Substring(sample.Length)));
                File.Copy(file, store + file.Substring(sample.Length));
            }
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, TerminalHost.Program.Main(new[] { store, "@" + Path.Combine(store, "check.txt"), "pay:1=1.00,tip=1.00", "--press=ana" }));
            }
            finally
            {
                Console.SetOut(console);
                OperatingSystemUtility.Instance.SetDalveRioRegistryKeyValue("DalveRioPath", UtilitiesEnvironment.DalveRioPath, RegistryValueKind.String);
            }
            string text = output.ToString();
            foreach (string line in new[]
            {
                "'Bar 1' in Barra (Centro), language 2",
                "Refused pay:1=1.00,tip=1.00: CFG33 - Tender ID [1] [Efectivo] is only configured to over tender to change.",
                "Check 70001: sales 29.00 discounts 2.60 tax 2.64 total 30.04 paid 35.00",
                "Balance 0.00, may close: yes",
                "      2 Hamburguesa         26.00",
                "Change                       4.96",
                "  Item 2 HAMB",
                "Split of tender 2: sales 8.99 discounts 0.81 tax 0.82",
                "Split of tender 1: sales 20.01 discounts 1.79 tax 1.82",
                "LSR boxcars: 41 records; read back 2 items, 2 payments, check 70001",
                "Keyboard: 'ANA'",
                "Message dialog: OK",
            })
                Assert.Contains(line, text);
        }
    }
}
