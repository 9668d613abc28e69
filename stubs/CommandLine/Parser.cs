// Stand-in for the CommandLineParser 1.x API (Parser.Default.ParseArguments(string[], object),
// [Option], [HelpOption], HelpText.AutoBuild): the registry serves only 2.x, which dropped it.
// Only the members that 004's Options and App call: boolean switches ("-p", "--passive", "/p")
// are set on the options object from its [Option] attributes; unknown switches are errors.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace CommandLine
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OptionAttribute : Attribute
    {
        public OptionAttribute(char shortName, string longName) { ShortName = shortName; LongName = longName; }
        public OptionAttribute(string longName) { LongName = longName; }
        public char? ShortName { get; }
        public string LongName { get; }
        /// <summary>
        /// Required is never checked in this stub, while the library fails parsing when a required
        /// option is missing.
        /// </summary>
        public bool Required { get; set; }
        public string HelpText { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class HelpOptionAttribute : Attribute
    {
        public string HelpText { get; set; }
    }

    public class Parser
    {
        internal static readonly ConditionalWeakTable<object, List<string>> Errors = new ConditionalWeakTable<object, List<string>>();

        public static Parser Default { get; } = new Parser();

        /// <summary>Sets the options' switches; on an unknown switch writes the usage to stderr and returns false.</summary>
        public bool ParseArguments(string[] args, object options)
        {
            var errors = Errors.GetValue(options, o => new List<string>());
            errors.Clear();
            var switches = options.GetType().GetProperties()
                .Select(p => new { Property = p, Option = p.GetCustomAttribute<OptionAttribute>() })
                .Where(s => s.Option != null).ToList();
            foreach (var arg in args)
            {
                var name = arg.TrimStart('-', '/');
                var isLong = arg.StartsWith("--");
                var match = switches.FirstOrDefault(s => isLong || name.Length > 1
                    ? string.Equals(s.Option.LongName, name, StringComparison.OrdinalIgnoreCase)
                    : s.Option.ShortName == name[0]);
                // An argument without a switch prefix counts as unknown here, and a matched option
                // is always set to true, so typed option values are never read.
                if (name.Length == 0 || match == null || arg == name)
                    errors.Add($"Option '{arg}' is unknown.");
                else
                    match.Property.SetValue(options, true);
            }
            if (errors.Count == 0)
                return true;
            var usage = options.GetType().GetMethods().FirstOrDefault(m => m.GetCustomAttribute<HelpOptionAttribute>() != null);
            Console.Error.WriteLine(usage?.Invoke(options, null) ?? string.Join(Environment.NewLine, errors));
            return false;
        }
    }
}

namespace CommandLine.Text
{
    public class HelpText
    {
        private readonly StringBuilder _text = new StringBuilder();

        public static HelpText AutoBuild(object options, Action<HelpText> onError, bool verbsIndex)
        {
            var help = new HelpText();
            onError?.Invoke(help);
            foreach (var p in options.GetType().GetProperties())
            {
                var o = p.GetCustomAttribute<OptionAttribute>();
                if (o != null)
                    help._text.AppendLine($"  {(o.ShortName.HasValue ? "-" + o.ShortName + ", " : "")}--{o.LongName}\t{o.HelpText}");
            }
            return help;
        }

        public static void DefaultParsingErrorsHandler(object options, HelpText current)
        {
            if (Parser.Errors.TryGetValue(options, out var errors))
                errors.ForEach(e => current._text.AppendLine(e));
        }

        public override string ToString() => _text.ToString();

        public static implicit operator string(HelpText help) => help.ToString();
    }
}
