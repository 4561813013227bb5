// Stand-in for the maker's library Talvavan.CommonUtils: the device types and callbacks that the
// program's device layer fills and raises, written from the program's calls.
using System;
using System.Collections.Generic;
using Common;

namespace Talvavan.CommonUtils
{
    /// <summary>
    /// A device the server reports, with what this PCAT learnt about it.
    /// </summary>
    public class QutsDevice
    {
        private readonly HashSet<string> initializedServices = new HashSet<string>();

        public long DeviceHandle { get; set; }
        public string Description { get; set; }
        public string SerialNumber { get; set; }
        public string AdbSerialNumber { get; set; }
        /// <summary>
        /// "Unknown" until a DIAG protocol tells the chip.
        /// </summary>
        public string ChipName { get; set; } = "Unknown";
        public List<string> ChipNames { get; set; } = new List<string>();
        public Dictionary<string, long> ProtocolMap { get; set; } = new Dictionary<string, long>();
        public DeviceMode DeviceMode { get; set; }
        public bool IsConnected { get; set; }
        public bool IsConnectedToPCAT { get; set; }
        public bool PidSupport { get; set; }
        public bool IsDiagAccessPending { get; set; }
        public bool IsFusion { get; set; }
        public IEnumerable<ProtocolInfo> Protocols { get; set; } = new List<ProtocolInfo>();

        /// <summary>
        /// A modem chip (MDM...) makes an MDM device; any other chip an MSM one.
        /// </summary>
        public DeviceTypes GetDeviceType()
        {
            return ChipName.StartsWith("MDM", StringComparison.OrdinalIgnoreCase) ? DeviceTypes.MDM : DeviceTypes.MSM;
        }

        public bool IsServiceInitialized(string serviceName)
        {
            lock (initializedServices)
            {
                return initializedServices.Contains(serviceName);
            }
        }

        public void SetServiceInitialized(string serviceName, bool initialized)
        {
            lock (initializedServices)
            {
                if (initialized)
                {
                    initializedServices.Add(serviceName);
                }
                else
                {
                    initializedServices.Remove(serviceName);
                }
            }
        }
    }

    public class QutsEventArgs : EventArgs
    {
        public QutsEventArgs(QutsDevice device, QutsRefreshStatus qutsRefreshStatus, ProtocolInfo protocol, object service)
        {
            Device = device;
            QutsRefreshStatus = qutsRefreshStatus;
            Protocol = protocol;
            Service = service;
        }

        public QutsDevice Device { get; }
        public QutsRefreshStatus QutsRefreshStatus { get; }
        public ProtocolInfo Protocol { get; }
        public object Service { get; }
    }

    /// <summary>
    /// Callbacks between the host and its add-ons. They are plain delegates, invoked from outside
    /// this class.
    /// </summary>
    public static class DeviceCallbackServices
    {
        public static Action OnDataReceived;
        public static Action<string> OnEfsReadyEvent;
        public static Action<string, QutsDevice> FirePluginClick;
    }

    public static class CommonCallbackServices
    {
        /// <summary>
        /// Raised with the server's reason when it asks its clients to close.
        /// </summary>
        public static Action<string> OnClientCloseRequest;
    }
}
