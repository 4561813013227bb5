// Stand-in for the maker's library Talvavan.CommonUtils: the helpers the program calls, written
// from its calls. JSON goes through Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Talvavan.Logging;

namespace Talvavan.CommonUtils
{
    public static class Utils
    {
        /// <summary>
        /// One lock for all device operations that ask for it.
        /// </summary>
        private static readonly object DeviceOperationLock = new object();

        private static readonly string[] ConflictingProcesses = { "QPST", "QXDM4" };

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { ContractResolver = new NonPublicSetterResolver() };

        public static string JsonSerialize(object value) => JsonConvert.SerializeObject(value, JsonSettings);

        /// <summary>
        /// Fills properties whose setters are not public too, such as CommunicationData's.
        /// </summary>
        public static T DeserializeJsonObject<T>(string json) => JsonConvert.DeserializeObject<T>(json, JsonSettings);

        public static string DecimalToHex(long value) => "0x" + value.ToString("X");

        public static Task<T> ExecuteAsTaskAsync<T>(Func<T> func, bool isLockObtainRequired = false)
        {
            return Task.Run(() =>
            {
                if (!isLockObtainRequired)
                {
                    return func();
                }
                lock (DeviceOperationLock)
                {
                    return func();
                }
            });
        }

        /// <summary>
        /// A failed call is logged and gives the type's default, e.g. null for a string.
        /// </summary>
        public static T ExecuteQutsRpc<T>(Func<T> rpc)
        {
            try
            {
                return rpc();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, "Device server call failed");
                return default(T);
            }
        }

        public static bool IsQpstRunning()
        {
            return Process.GetProcesses().Any(process =>
            {
                try
                {
                    return ConflictingProcesses.Any(name => process.ProcessName.StartsWith(name, StringComparison.OrdinalIgnoreCase));
                }
                catch (InvalidOperationException)
                {
                    return false; // ended while being looked at
                }
            });
        }

        /// <summary>
        /// The file version of a module beside the program, or "Unknown" when it isn't there.
        /// </summary>
        public static string GetVersionFromAssembly(string fileName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            return File.Exists(path) ? FileVersionInfo.GetVersionInfo(path).FileVersion : "Unknown";
        }

        public static List<FileInfo> GetFileInfoList(IEnumerable<string> files) => files.Select(f => new FileInfo(f)).ToList();

        /// <summary>
        /// Writes the crash report into the debug-log folder, where the user sends it from.
        /// </summary>
        public static void SendCrashReport(string version, Exception ex)
        {
            string report = Path.Combine(Constants.PcatDebugLogsFolder(),
                $"CrashReport_{DateTime.Now:yyyyMMdd_HHmmss}_{Process.GetCurrentProcess().Id}.txt");
            File.WriteAllText(report, $"PCATApp version: {version}{Environment.NewLine}Time: {DateTime.Now:O}{Environment.NewLine}" +
                $"Exception: {ex?.ToString() ?? "(no exception object)"}{Environment.NewLine}");
            Logger.LogInfo("Crash report written - " + report);
        }

        private class NonPublicSetterResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Writable |= (member as PropertyInfo)?.GetSetMethod(true) != null;
                return property;
            }
        }
    }
}
