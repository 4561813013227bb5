// Stand-in for the maker's command-line library Talvavan.CliManager, written from the program's
// calls. Syntax (options in any case and order):
//   -DeviceHandle <n>  -ProtocolHandle <n>  -PluginName <name>  -AutoCrashCollection
// where <n> is decimal or 0x hex.
using System;
using System.Globalization;
using Talvavan.CommonUtils;

namespace Talvavan.CliManager
{
    public enum CliClasses
    {
        WindowsCommandLine
    }

    public class CliArguments
    {
        public long DeviceHandle { get; set; }
        public long ProtocolHandle { get; set; }
        public string PluginName { get; set; }
        public bool AutoCrashCollection { get; set; }
    }

    public class CliManagerInterface
    {
        public CliArguments commandLineArguments = new CliArguments();
        public ExecutionMode executionMode = ExecutionMode.Interactive;

        public SoftwareInfo PCATInfo { get; set; }
        public SoftwareInfo QUTSInfo { get; set; }

        public CliManagerInterface()
        {
        }

        /// <summary>
        /// A device handle with an add-on name runs silently; -AutoCrashCollection runs the same
        /// at load, for crash collection. An unknown option or a bad value throws.
        /// </summary>
        public CliManagerInterface(string[] args, CliClasses cliClass)
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "-devicehandle":
                        commandLineArguments.DeviceHandle = ParseHandle(args, ++i);
                        break;
                    case "-protocolhandle":
                        commandLineArguments.ProtocolHandle = ParseHandle(args, ++i);
                        break;
                    case "-pluginname":
                        commandLineArguments.PluginName = Value(args, i + 1, args[i++]);
                        break;
                    case "-autocrashcollection":
                        commandLineArguments.AutoCrashCollection = true;
                        break;
                    default:
                        throw new ArgumentException($"Unknown option '{args[i]}'");
                }
            }

            if (commandLineArguments.AutoCrashCollection)
            {
                executionMode = ExecutionMode.AUTO_CRASH_COLLECTION;
            }
            else if (commandLineArguments.DeviceHandle > 0 && !string.IsNullOrWhiteSpace(commandLineArguments.PluginName))
            {
                executionMode = ExecutionMode.Silent;
            }
        }

        private static long ParseHandle(string[] args, int index)
        {
            string text = Value(args, index, args[index - 1]);
            bool hex = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
            if (!long.TryParse(hex ? text.Substring(2) : text, hex ? NumberStyles.HexNumber : NumberStyles.None, CultureInfo.InvariantCulture, out long handle))
            {
                throw new ArgumentException($"Invalid value '{text}' for {args[index - 1]}");
            }
            return handle;
        }

        private static string Value(string[] args, int index, string option)
        {
            if (index >= args.Length)
            {
                throw new ArgumentException($"Missing value for {option}");
            }
            return args[index];
        }
    }
}
