// Stand-in for the maker's telemetry backend client (Talvavan.CommonUtils): it keeps the data and
// logs it; nothing leaves the machine.
using Talvavan.Logging;

namespace Talvavan.CommonUtils
{
    public class TelematicsData
    {
        public string HostName { get; set; }
        public int ProcessId { get; set; }
        public string Version { get; set; }
        public bool Status { get; set; }
        public string Response { get; set; }
    }

    public static class TelematicsManager
    {
        public static TelematicsData PrimitiveData { get; } = new TelematicsData();

        public static void InitializeTelematics(string id)
        {
            Logger.LogInfo("Telematics initialized (kept on this machine), id - " + id);
        }
    }

    public static class AxiomMonitor
    {
        public static void StartMonitor()
        {
            Logger.LogInfo("Monitor started (kept on this machine)");
        }

        public static void StopMonitor()
        {
            Logger.LogInfo($"Monitor stopped, data - {TelematicsManager.PrimitiveData.HostName}, {TelematicsManager.PrimitiveData.ProcessId}, " +
                $"{TelematicsManager.PrimitiveData.Version}, {TelematicsManager.PrimitiveData.Status}, {TelematicsManager.PrimitiveData.Response}");
        }
    }
}
