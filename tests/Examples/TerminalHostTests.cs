/*
 * Runs the TerminalHost example end to end on a fresh copy of the SampleStore folder and checks
 * lines of its console output. Console.Out is swapped for a StringWriter while Main runs. The
 * finally block restores the console and sets the DalveRioPath registry value back to the
 * environment's path, whether Main returns or throws.
 */
using System;
using System.IO;
using DalveRio.Pos.Utilities;
using DalveRio.Tests.Utilities;
using Microsoft.Win32;
using Xunit;

namespace DalveRio.Tests.Examples
{
    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel, which matters because this test
    /// replaces the process-wide Console.Out.
    /// </summary>
    [Collection("WinForms")]
    public class TerminalHostTests
    {
        /// <summary>
        /// The example rings up its sample check on a copy of its sample store, refuses a tip on
        /// the cash tender with its error code, and prints the totals, receipt, kitchen job, split,
        /// LSR read-back, the keys it pressed and the dialog's answer.
        /// </summary>
        [Fact]
        public void RingsUpTheSampleCheck()
        {
            UtilitiesEnvironment.Ensure();
            string store = UtilitiesEnvironment.NewFolder();
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleStore");
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                // Substring keeps the leading separator of the relative path, so plain
                // concatenation with store gives the target path; each file's folder is created
                // before the copy.
                Directory.CreateDirectory(Path.GetDirectoryName(store + file.Substring(sample.Length)));
                File.Copy(file, store + file.Substring(sample.Length));
            }
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                // Arguments are the store folder, check.txt passed with an @ prefix, a payment
                // that adds a tip, and the keys to press; Main must return 0.
                Assert.Equal(0, TerminalHost.Program.Main(new[] { store, "@" + Path.Combine(store, "check.txt"), "pay:1=1.00,tip=1.00", "--press=ana" }));
            }
            finally
            {
                Console.SetOut(console);
                OperatingSystemUtility.Instance.SetDalveRioRegistryKeyValue("DalveRioPath", UtilitiesEnvironment.DalveRioPath, RegistryValueKind.String);
            }
            string text = output.ToString();
            // Each expected line need only appear somewhere in the output. For example, 40.00 paid
            // less the 37.94 total gives the 2.06 change. The two tender splits add up to the
            // check: 8.16 + 25.34 = 33.50 sales, 0.63 + 1.97 = 2.60 discounts, 0.72 + 2.23 = 2.95
            // tax. The pressed keys "ana" are echoed as 'ANA'.
            foreach (string line in new[]
            {
                "'Bar 1' in Barra (Centro), language 2",
                "Refused pay:1=1.00,tip=1.00: CFG33 - Tender ID [1] [Efectivo] is only configured to over tender to change.",
                "Check 70001: sales 33.50 discounts 2.60 tax 2.95 total 37.94 paid 40.00",
                "Balance 0.00, may close: yes",
                "      2 Hamburguesa         26.00",
                "      1 Sopa del dia         4.50",
                "      Service Charge       3.09",
                "Change                       2.06",
                "T7 C11",
                "  Item 2 HAMB",
                "Split of tender 2: sales 8.16 discounts 0.63 tax 0.72",
                "Split of tender 1: sales 25.34 discounts 1.97 tax 2.23",
                "read back 3 items, 2 payments, check 70001",
                "Keyboard: 'ANA'",
                "Message dialog: OK",
            })
                Assert.Contains(line, text);
        }
    }
}
