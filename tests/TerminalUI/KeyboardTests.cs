/*
 * Clicks every KeypadButton on each keyboard and keypad control. Each click must raise exactly one
 * KeyClick with a real key, each caption must map to the expected Keys value, and no two buttons
 * on one control may share a Keys value. The test also checks that the ASCII keyboard reads its
 * captions from Configurable_keys.xml in the current directory, whether or not the file has a
 * UTF-8 byte order mark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Controls;
using DalveRio.Tests.Utilities;
using Xunit;

namespace DalveRio.Tests.TerminalUI
{
    [Collection("WinForms")]
    public class KeyboardTests
    {
        /// <summary>
        /// Captions whose key is not the caption character itself; upper and title case spellings
        /// both appear, and 00 sends D0.
        /// </summary>
        private static readonly Dictionary<string, Keys> ControlKeys = new Dictionary<string, Keys>
        {
            ["00"] = Keys.D0, ["<<"] = Keys.Back, ["Backspace"] = Keys.Back,
            ["CLEAR"] = Keys.Delete, ["Clear"] = Keys.Delete, ["Reset"] = Keys.Delete,
            ["ENTER"] = Keys.Enter, ["Enter"] = Keys.Enter, ["SEND"] = Keys.Enter, ["Send"] = Keys.Enter,
            ["CANCEL"] = Keys.Cancel, ["Cancel"] = Keys.Cancel, [","] = Keys.Oemcomma, ["-"] = Keys.OemMinus,
        };

        /// <summary>
        /// Walks the control tree depth-first so that buttons nested inside panels are found too.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>
        /// Every key of every keyboard and keypad raises one KeyClick with a key of its own; letters,
        /// digits, 00, back, clear, enter, cancel, comma and hyphen send the keys the text boxes read.
        /// The ASCII keyboard takes its letter captions from Configurable_keys.xml.
        /// </summary>
        [Fact]
        public void EveryKeyRaisesItsKey()
        {
            string folder = Environment.CurrentDirectory;
            // The ASCII keyboard reads Configurable_keys.xml relative to the current directory.
            // The directory is switched to the output folder only while that control is built,
            // then restored.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var ascii = new POSKeyboardASCIIControl();
            Environment.CurrentDirectory = folder;
            var keyboards = new Control[]
            {
                new POSKeyboard1Control(), new POSKeyboard2Control(), new POSKeyboard3Control(), new POSKeyboard4Control(),
                new POSKeyboard5Control(), ascii, new POSKeypad2Control(), new POSKeypad3Control(),
                new POSKeypad4Control(), new POSKeypad1Control(),
            };
            foreach (Control keyboard in keyboards)
            {
                var sent = new List<Keys>();
                // KeyClick is attached by reflection because the controls share no type that
                // declares it.
                keyboard.GetType().GetEvent("KeyClick").AddEventHandler(keyboard, new KeyEventHandler((s, e) => sent.Add(e.KeyData)));
                foreach (KeypadButton key in Descendants(keyboard).OfType<KeypadButton>())
                {
                    sent.Clear();
                    Ui.Click(key);
                    string where = keyboard.GetType().Name + "." + key.Name + " '" + key.Text + "'";
                    Assert.True(sent.Count == 1 && sent[0] != Keys.None, where);
                    string caption = key.Text;
                    // The minus and plus keys of this keypad skip the caption check, but they
                    // still must raise one key and take part in the distinctness check below.
                    if (keyboard is POSKeypad1Control && (caption == "-" || caption == "+"))
                        continue;
                    if (ControlKeys.TryGetValue(caption, out Keys expected))
                        Assert.True(expected == sent[0], where + " sent " + sent[0]);
                    else if (caption.Length == 1 && char.IsLetter(caption[0]))
                        Assert.True((Keys)caption[0] == sent[0], where + " sent " + sent[0]);
                    else if (caption.Length == 1 && char.IsDigit(caption[0]))
                        Assert.True(Keys.NumPad0 + (caption[0] - '0') == sent[0] || Keys.D0 + (caption[0] - '0') == sent[0], where + " sent " + sent[0]);
                }
                var all = Descendants(keyboard).OfType<KeypadButton>().Select(k => k.Keys).ToList();
                // A repeated Keys value would make two buttons send the same key to listeners.
                Assert.Equal(all.Count, all.Distinct().Count());
            }
            Assert.Equal("Q", Ui.Find<KeypadButton>(ascii, "_qKeyPadButton").Text);

            // The same file saved with a byte order mark gives the same letters.
            string marked = UtilitiesEnvironment.NewFolder();
            // new UTF8Encoding(true) writes a byte order mark at the start of the copy.
            File.WriteAllText(Path.Combine(marked, "Configurable_keys.xml"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configurable_keys.xml")), new UTF8Encoding(true));
            Environment.CurrentDirectory = marked;
            ascii = new POSKeyboardASCIIControl();
            Environment.CurrentDirectory = folder;
            Assert.Equal("Q", Ui.Find<KeypadButton>(ascii, "_qKeyPadButton").Text);
        }
    }
}
