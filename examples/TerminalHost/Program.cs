/*
 * Runs the terminal libraries from the command line against a cook-file store. It writes the
 * store's path to the registry, fills in the terminal's attributes from the configuration provider
 * and rings up one check from the argument tokens. It then prints the check's totals, receipt,
 * kitchen chit and job, its split by tender when the check may close, and a boxcar round trip, and
 * last opens the keyboard and the message dialog. Main parses all tokens once and hands each to
 * Ring, which changes the one shared OrderBuilder and Order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Domain.Boxcars.Transactions.Financial;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.OrderLogic;
using DalveRio.Pos.Terminal.OrderLogic.Kitchen;
using DalveRio.Pos.Terminal.OrderLogic.Receipts;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Controls;
using DalveRio.Pos.Terminal.UI.Dialogs;
using DalveRio.Pos.Utilities;
using Microsoft.Win32;

namespace TerminalHost
{
    /// <summary>
    /// Does the terminal shell's part for the terminal libraries, and no more: points DalveRioPath
    /// at a cook-file store, loads the terminal's configuration and attributes, rings up a check,
    /// prints its totals, receipt, kitchen chit and job, splits it across its payments, sends it
    /// through the LSR boxcars and back, and shows the on-screen keyboard and message dialog.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Example: item:12x2+5+7 rings item 12 twice with modifiers 5 and 7, and
        /// pay:3=10.00,tip=1.50 pays 10.00 with tender 3 plus a 1.50 tip. Pay amounts are parsed
        /// with a dot as the decimal point, whatever the machine's culture.
        /// </summary>
        private const string Usage =
            "TerminalHost <DalveRioPath> [@checkFile] [terminal:T] [employee:E] [checktype:C] [item:ID[xQTY][+MOD...]]... " +
            "[discount:ID] [checkdiscount:ID] [pay:TENDER=AMOUNT[,tip=AMOUNT][,change=AMOUNT]]... [--press=KEYS]";

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            // Arguments and the lines of an @file are the same tokens; '#' starts a comment.
            var tokens = args.Skip(1)
                .SelectMany(a => a.StartsWith("@") ? File.ReadAllLines(a.Substring(1)).Select(l => l.Split('#')[0]) : new[] { a })
                .SelectMany(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(t => t.Split(new[] { ':', '=' }, 2))
                .ToList();
            // Each token was split at its first ':' or '=' only, so pay:3=10.00 gives the key pay
            // and the value 3=10.00. Value takes the last token with the key, so later arguments
            // override earlier ones. A key with no value, or no such key, gives the fallback.
            string Value(string key, string fallback) => tokens.LastOrDefault(t => t[0] == key)?.Skip(1).FirstOrDefault() ?? fallback;

            // 1. The terminal's configuration: the cook files under <DalveRioPath>/POS_DB, and its attributes.
            OperatingSystemUtility.Instance.SetDalveRioRegistryKeyValue("DalveRioPath", Path.GetFullPath(args[0]), RegistryValueKind.String);
            var provider = new TerminalCookFileConfigurationProvider();
            // Without terminal:, the first terminal the provider lists is used; without employee:,
            // employee 1 is used. int.Parse throws on a non-numeric value.
            int terminalId = int.Parse(Value("terminal", $"{provider.GetTerminals(null).First().Id}")), employeeId = int.Parse(Value("employee", "1"));
            var attributes = provider.GetTerminalInstanceAttributes(0, 0, terminalId);
            var context = provider.GetTerminalContext(attributes);
            var terminal = provider.GetTerminalById(attributes, terminalId);
            attributes.StoreId = context?.StoreId ?? 0;
            attributes.TerminalGroupId = terminal.TerminalGroupId;
            attributes.CurrentProfitCenterId = terminal.ProfitCenterId;
            attributes.CurrentEmployeeId = employeeId;
            attributes.CurrentEmployeeLanguage = attributes.Languages[0];
            attributes.Set86ProfitCenter(provider);
            var profitCenter = provider.GetProfitCenters(attributes).First(p => p.ProfitCenterId == terminal.ProfitCenterId);
            Console.WriteLine($"Terminal {attributes} '{terminal.Name}' in {profitCenter.Name} ({context?.StoreName}), language {attributes.CurrentLanguageId}, " +
                              $"{provider.GetItems(attributes).Count()} items, {provider.GetTenders(attributes).Count()} tenders");

            // 2. The check: items, modifiers, discounts, then the payments.
            var builder = new OrderBuilder(provider, attributes);
            var calculator = builder.Calculator;
            Order order;
            try
            {
                // Check type 1 is used unless checktype: gives another. A ConfigurationException
                // here ends the run with code 1, since there is no order to ring into; code 2 is
                // kept for missing arguments.
                order = builder.CreateOrder(terminalId, terminal.ProfitCenterId, int.Parse(Value("checktype", "1")), employeeId);
                builder.AssignNewOrderAttributes(order);
            }
            catch (ConfigurationException e)
            {
                Console.WriteLine("Refused: " + e);
                return 1;
            }
            // Every token reaches Ring, including terminal, employee, checktype and --press, which
            // Ring has no case for and so ignores. A refused token is printed and the remaining
            // tokens are still rung.
            foreach (var token in tokens)
            {
                try
                {
                    Ring(builder, order, employeeId, attributes.CurrencyDivisor, token[0], token.Length > 1 ? token[1] : "");
                }
                catch (Exception e) when (e is ConfigurationException || e is InvalidCheckOrderOperation)
                {
                    Console.WriteLine($"Refused {string.Join(":", token)}: {e}");
                }
            }
            // Recalculated once more, so the totals printed below reflect the order after the last
            // token.
            builder.CalculateSubtotals();
            string Money(long pennies) => pennies.ToMoney(attributes.CurrencyDivisor);
            Console.WriteLine($"Check {order.OrderNumber}: sales {Money(order.SUBTOT_sales_amt)} discounts {Money(order.SUBTOT_disc_amt_net)} " +
                              $"tax {Money(order.SUBTOT_tax_amt)} total {Money(order.SUBTOT_check_amt)} paid {Money(order.SUBTOT_tender_amt)}");
            foreach (var tax in order.Taxes)
                Console.WriteLine($"  tax {tax.Id}: {Money(tax.TaxAmount)}");
            // Whether the check may close decides both the closing fields set here and the tender
            // split in step 4.
            bool closable = calculator.IsCheckClosable(order);
            Console.WriteLine($"Balance {Money(calculator.GetRemainingBalance(order))}, may close: {(closable ? "yes" : "no")}");
            if (closable)
            {
                order.Status = OrderStatus.Closed;
                order.ClosedTerminalId = terminalId;
                order.ClosedUtcDateTime = DateTime.UtcNow;
                order.ClosedDateTime = DateTime.Now;
            }

            // 3. The customer receipt, the kitchen chit and the kitchen job.
            var receipt = new StringBuilder();
            new TerminalOrderReceipt { ConfigurationProvider = provider, IntlText = new TerminalIntlText(), TerminalAttributes = attributes, OrderCalculator = calculator }
                .GenerateReceipt(order, receipt);
            Console.WriteLine("Receipt:\n" + receipt);
            Console.WriteLine("Kitchen chit:\n" + new KitchenChit { TerminalAttributes = attributes }.Generate(order));
            // The job is built from every item of the order; the job or either of its schedules
            // may be null, and the counts below print that as 0.
            var job = new KitchenScheduledJobBuilder(provider).Build(attributes, order, order.Items.ToList());
            Console.WriteLine($"Kitchen job: {job?.PrintSchedule?.Data.PrintItems.Count ?? 0} print lines, {job?.VideoSchedule?.Data.Items.Count ?? 0} video items");
            foreach (var line in job?.PrintSchedule?.Data.PrintItems ?? Enumerable.Empty<DalveRio.Pos.Terminal.Transactions.Kitchen.PrintItem>())
                Console.WriteLine($"  {line.Type} {line.Quantity} {line.Text}");

            // 4. The closed check split across its payments.
            if (closable)
                foreach (var split in FinancialMatrix.Calculate(order, true))
                    Console.WriteLine($"Split of tender {split.Tender.TenderId}: sales {Money(split.Revenues.Sum(r => r.Sales))} " +
                                      $"discounts {Money(split.Revenues.Sum(r => r.Discount))} tax {Money(split.Taxes.Sum(t => t.Amount))}");

            // 5. The LSR boxcars of the check, read back.
            var serializer = new OrderBoxcarSerializer();
            var boxcars = serializer.Serialize(order);
            var read = serializer.DeSerialize(boxcars);
            // The record count is the serialized length divided by Boxcar.Size; the read-back
            // counts show what came through the round trip.
            Console.WriteLine($"LSR boxcars: {boxcars.Length / Boxcar.Size} records; read back {read.Items.Count} items, {read.Payments.Count} payments, check {read.OrderNumber}");

            // 6. The on-screen keyboard and the message dialog.
            string typed = ShowKeyboard(Value("--press", null));
            Console.WriteLine($"Keyboard: '{typed}'");
            Console.WriteLine("Message dialog: " + ShowDialog($"Check {order.OrderNumber}\n{typed}", Value("--press", null) != null));
            return 0;
        }

        /// <summary>
        /// Applies one token to the order and recalculates the subtotals after every change, so
        /// they are current after each token. Keys with no case fall through the switch untouched.
        /// </summary>
        private static void Ring(OrderBuilder builder, Order order, int employeeId, int divisor, string key, string value)
        {
            var parts = value.Split(',');
            switch (key)
            {
                case "item":
                    // item:12x2+5+7 splits into 12x2, 5 and 7; 12x2 then splits into item 12 and
                    // quantity 2, and 5 and 7 become modifiers. Without xQTY the quantity is 1.
                    var id = parts[0].Split('+');
                    var quantity = id[0].Split('x');
                    builder.AddItem(int.Parse(quantity[0]), quantity.Length > 1 ? int.Parse(quantity[1]) : 1,
                        id.Skip(1).Select(m => new OrderItemModifier { Id = int.Parse(m) }).ToList(), employeeId: employeeId);
                    builder.CalculateSubtotals();
                    break;
                case "discount":
                    builder.AddDiscountToItem(order.Items.Count - 1, int.Parse(value), employeeId);
                    builder.CalculateSubtotals();
                    break;
                case "checkdiscount":
                    builder.AddDiscountToOrder(int.Parse(value), employeeId);
                    builder.CalculateSubtotals();
                    break;
                case "pay":
                    var tender = parts[0].Split('=');
                    // Finds the first part named name=, parses its amount with the invariant
                    // culture and converts it to pennies. With no such part, FirstOrDefault yields
                    // 0, so the tip or change is 0.
                    int Amount(string name) => parts.Where(p => p.StartsWith(name + "=")).Select(p => decimal.Parse(p.Substring(name.Length + 1), CultureInfo.InvariantCulture)).FirstOrDefault().ToIntPennies(divisor);
                    var payment = new Payment
                    {
                        Id = int.Parse(tender[0]),
                        PaymentAmount = decimal.Parse(tender[1], CultureInfo.InvariantCulture).ToIntPennies(divisor),
                        TipAmount = Amount("tip"),
                        ChangeAmount = Amount("change"),
                    };
                    builder.AddPayment(payment);
                    builder.CalculateSubtotals();
                    break;
            }
        }

        /// <summary>
        /// Shows POSKeyboard2Control with the search box it types into, in a form, until Enter or
        /// Cancel is pressed; returns what was typed. With keys to press, presses them on the
        /// keyboard itself and then Enter.
        /// </summary>
        private static string ShowKeyboard(string press)
        {
            using (var form = new Form { Text = "TerminalHost keyboard", ClientSize = new System.Drawing.Size(800, 340) })
            {
                var keyboard = new POSKeyboard2Control { Dock = DockStyle.Fill };
                // The box is bound to the keyboard and holds what its keys type, up to 20
                // characters; QueryText is read from it once the form closes.
                var box = new SearchTextBox(keyboard) { Dock = DockStyle.Top, MaxQueryLength = 20, Active = true };
                keyboard.KeyClick += (s, e) =>
                {
                    Console.WriteLine($"  pressed {e.KeyCode}");
                    if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Cancel) form.Close();
                };
                // The Fill keyboard is added before the Top box because Windows Forms docks from
                // the last control in the collection first, so the box takes its strip and the
                // keyboard fills the rest.
                form.Controls.Add(keyboard);
                form.Controls.Add(box);
                if (press != null)
                    form.Shown += (s, e) =>
                    {
                        // The keys are pressed only once the form is on screen. With press ab, the
                        // loop presses the buttons labelled A and B, then the one whose Keys is
                        // Enter. A character with no matching button gives null, which Press
                        // skips.
                        var buttons = Descendants(keyboard).OfType<KeypadButton>().ToList();
                        foreach (var c in press.ToUpperInvariant() + "\r")
                            Press(buttons.FirstOrDefault(b => b.Text == c.ToString() || (c == '\r' && b.Keys == Keys.Enter)));
                    };
                // Runs a message loop for this form and blocks until Enter or Cancel closes it;
                // the form is disposed on leaving the using block, after QueryText is read.
                Application.Run(form);
                return box.QueryText;
            }
        }

        /// <summary>
        /// Shows the message dialog; when not interactive, presses its OK button once it is on screen.
        /// </summary>
        private static DialogResult ShowDialog(string message, bool closeByItself)
        {
            // A Windows Forms timer ticks on the UI thread, so its ticks run inside the modal loop
            // of MessageDialog.Show. Every 200 ms it looks for a visible MessageDialog; on finding
            // one it stops and presses the control named _okButton, searched through all nested
            // controls.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                Press(dialog.Controls.Find("_okButton", true).FirstOrDefault());
            };
            // The timer runs only when the dialog is to close by itself, and it is disposed once
            // Show returns either way.
            if (closeByItself) timer.Start();
            try { return MessageDialog.Show(message, true, "TerminalHost", true, null); }
            finally { timer.Dispose(); }
        }

        private static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>
        /// Presses a button as a touch does: through its own OnClick (keypad buttons cannot take
        /// the focus, so PerformClick ignores them).
        /// </summary>
        private static void Press(Control button)
        {
            // OnClick is protected on Control, so it is reached through reflection; a null button
            // is ignored.
            if (button != null)
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }
    }
}
