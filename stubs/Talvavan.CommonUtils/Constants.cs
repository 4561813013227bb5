// Stand-in for the maker's library Talvavan.CommonUtils: the program's folders, written from its
// calls. They lie under the common application data folder and are created when first asked for.
using System;
using System.IO;

namespace Talvavan.CommonUtils
{
    public static class Constants
    {
        private static readonly string PcatFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Talvavan", "PCAT");

        public static string ActivityLogFolder => Folder("Logs", "ActivityLogs");

        public static string PcatDebugLogsFolder() => Folder("Logs", "PCATLogs");

        public static string FunctionalLogPath() => Folder("Logs", "FunctionalLogs");

        public static string PcatTempFolder() => Folder("Temp");

        private static string Folder(params string[] parts)
        {
            string folder = Path.Combine(PcatFolder, Path.Combine(parts));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
