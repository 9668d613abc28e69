/*
 * Checks that the command-line parser, working on SetupManager's internal Options type through
 * reflection, sets a boolean property for each start switch. It also checks that an unknown switch
 * fails the parse and prints usage text to standard error.
 */
using System;
using System.IO;
using CommandLine;
using Xunit;

namespace DalveRio.Tests.SetupManager
{
    public class OptionsTests
    {
        // App.OnStartup parses its arguments onto SetupManager's own (internal) Options class.
        static readonly Type OptionsType = Type.GetType("SetupManager.Options, SetupManager", true);

        [Fact]
        public void StartSwitchesAreSetAndABadSwitchIsReported()
        {
            // The second argument, true, lets Activator use a non-public constructor.
            var options = Activator.CreateInstance(OptionsType, true);
            Assert.True(Parser.Default.ParseArguments(
                new[] { "-?", "-p", "-q", "-u", "--installpay", "-r", "--reboot" }, options));
            foreach (var name in new[] { "ShowHelp", "IsPassive", "IsQuietMode", "DoUpgrade", "DoPelreToPayInstall", "LaunchTerminal", "DoReboot" })
                Assert.True((bool)OptionsType.GetProperty(name).GetValue(options), name);

            // Standard error is swapped for a StringWriter so that the parser's usage text can be
            // checked, and the finally block restores it even when the assert fails.
            var error = Console.Error;
            var usage = new StringWriter();
            Console.SetError(usage);
            try
            {
                Assert.False(Parser.Default.ParseArguments(new[] { "-p", "--bogus" }, options = Activator.CreateInstance(OptionsType, true)));
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains("Option '--bogus' is unknown.", usage.ToString());
            Assert.Contains("--passive", usage.ToString());
            // The parse with the bad switch fails, yet -p has still set IsPassive on the fresh
            // instance.
            Assert.True((bool)OptionsType.GetProperty("IsPassive").GetValue(options));
        }
    }
}
