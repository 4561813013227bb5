using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Common;
using Talvavan.CommonUtils;
using Talvavan.Logging;

namespace Talvavan.PCATApp.DeviceManagerInterface
{
    /// <summary>
    /// PCAT's link to the device server. It keeps a QutsDevice for each device the server reports,
    /// raises QUTSEvent for every device and protocol event, and holds the one device that this
    /// PCAT instance has connected.
    /// </summary>
    public class DeviceManagerInterface
    {
        private static readonly object instanceLock = new object();
        private static DeviceManagerInterface instance;

        private readonly List<QutsDevice> devices = new List<QutsDevice>();
        private QutsDevice connectedDevice;

        /// <summary>
        /// Raised on the server's thread for device events, and on the caller's thread for
        /// connect, disconnect and TriggerQutsEvent.
        /// </summary>
        public static event EventHandler<QutsEventArgs> QUTSEvent;

        /// <summary>
        /// Created on first use, which is while the main form builds its device picker. The
        /// server reports its devices shortly after, so subscribers that attach later still get
        /// them.
        /// </summary>
        public static DeviceManagerInterface Instance
        {
            get
            {
                lock (instanceLock)
                {
                    return instance ?? (instance = new DeviceManagerInterface());
                }
            }
        }

        public static IEnumerable<QutsDevice> Devices
        {
            get
            {
                DeviceManagerInterface current = instance;
                if (current == null)
                {
                    return Enumerable.Empty<QutsDevice>();
                }
                lock (current.devices)
                {
                    return current.devices.ToList();
                }
            }
        }

        /// <summary>
        /// Failed, with the reason, when the device server can't be reached.
        /// </summary>
        public Response Response { get; } = new Response();

        public DeviceManagerClient DeviceManagerService { get; }

        private DeviceManagerInterface()
        {
            try
            {
                DeviceManagerService = new DeviceManagerClient();
                DeviceManagerService.DeviceEvent += OnDeviceEvent;
                DeviceManagerService.ClientCloseRequest += reason => CommonCallbackServices.OnClientCloseRequest?.Invoke(reason);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, "Failed to connect to the device server");
                Response.ErrorCode = ErrorCode.Failed;
                Response.ErrorString = ex.Message;
            }
        }

        public QutsDevice GetConnectedDevice()
        {
            return connectedDevice;
        }

        /// <summary>
        /// Connects the device to this PCAT, in place of the one connected before, and records it
        /// in the instance registry.
        /// </summary>
        public void ConnectDevice(QutsDevice device)
        {
            if (connectedDevice != null && connectedDevice != device)
            {
                DisconnectDevice(connectedDevice);
            }
            connectedDevice = device;
            device.IsConnected = true;
            device.IsConnectedToPCAT = true;
            InstanceController.InstanceController.UpdateDeviceHandle(device.DeviceHandle);
            TriggerQutsEvent(QutsRefreshStatus.DEVICE_CONNECTED, new QutsEventArgs(device, QutsRefreshStatus.DEVICE_CONNECTED, null, null));
        }

        /// <summary>
        /// The DEVICE_DISCONNECTED event still shows the device as this PCAT's; it is released
        /// after.
        /// </summary>
        public void DisconnectDevice(QutsDevice device)
        {
            if (device == null || device != connectedDevice)
            {
                return;
            }
            device.IsConnected = false;
            TriggerQutsEvent(QutsRefreshStatus.DEVICE_DISCONNECTED, new QutsEventArgs(device, QutsRefreshStatus.DEVICE_DISCONNECTED, null, null));
            device.IsConnectedToPCAT = false;
            connectedDevice = null;
            InstanceController.InstanceController.UpdateDeviceHandle(0);
        }

        public bool RebootDevice(QutsDevice device, ResetDeviceJobCommand command)
        {
            return DeviceManagerService.resetDevice(device.DeviceHandle).ErrorCode == ErrorCode.Success;
        }

        public bool WaitForDeviceMode(QutsDevice device, DeviceMode deviceMode, int msTimeout)
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (device.DeviceMode != deviceMode && waited.ElapsedMilliseconds < msTimeout)
            {
                Thread.Sleep(100);
            }
            return device.DeviceMode == deviceMode;
        }

        public void TriggerQutsEvent(QutsRefreshStatus qutsRefreshStatus, QutsEventArgs eventArgs)
        {
            QUTSEvent?.Invoke(this, eventArgs);
        }

        public List<ImageInfo> GetImageInfos(QutsDevice device)
        {
            return DeviceManagerService.getImageInfo(device.DeviceHandle);
        }

        public BuildInfo GetBuildInfo(QutsDevice device)
        {
            return DeviceManagerService.getBuildInfo(device.DeviceHandle);
        }

        public bool RetryQUTSDiagAccess(QutsDevice device)
        {
            Response response = DeviceManagerService.retryDiagAccess(device.DeviceHandle);
            device.IsDiagAccessPending = response.ErrorCode != ErrorCode.Success;
            return !device.IsDiagAccessPending;
        }

        /// <summary>
        /// Ends the link to the server. Its event handlers are released, and a later Instance
        /// connects anew.
        /// </summary>
        public void DisposeQutsClient()
        {
            DeviceManagerService?.Dispose();
            lock (instanceLock)
            {
                if (instance == this)
                {
                    instance = null;
                }
            }
            QUTSEvent = null;
        }

        private void OnDeviceEvent(DeviceEventType eventType, DeviceInfo deviceInfo)
        {
            QutsDevice device;
            lock (devices)
            {
                device = devices.FirstOrDefault(d => d.DeviceHandle == deviceInfo.DeviceHandle);
            }

            if (eventType == DeviceEventType.DeviceAdded)
            {
                device = new QutsDevice
                {
                    DeviceHandle = deviceInfo.DeviceHandle,
                    Description = deviceInfo.Description,
                    SerialNumber = deviceInfo.SerialNumber,
                    AdbSerialNumber = deviceInfo.AdbSerialNumber,
                    DeviceMode = (DeviceMode)Enum.Parse(typeof(DeviceMode), deviceInfo.Mode, true),
                    IsFusion = deviceInfo.IsFusion,
                    IsDiagAccessPending = deviceInfo.IsDiagAccessPending,
                    Protocols = deviceInfo.Protocols
                };
                lock (devices)
                {
                    devices.Add(device);
                }
                TriggerQutsEvent(QutsRefreshStatus.DEVICE_AVAILABLE, new QutsEventArgs(device, QutsRefreshStatus.DEVICE_AVAILABLE, null, null));
                foreach (ProtocolInfo protocol in deviceInfo.Protocols)
                {
                    TriggerQutsEvent(QutsRefreshStatus.PROTOCOL_AVAILABLE, new QutsEventArgs(device, QutsRefreshStatus.PROTOCOL_AVAILABLE, protocol, null));
                }
            }
            else if (device != null && eventType == DeviceEventType.DeviceRemoved)
            {
                // A connected device that is lost is first disconnected.
                DisconnectDevice(device);
                lock (devices)
                {
                    devices.Remove(device);
                }
                TriggerQutsEvent(QutsRefreshStatus.DEVICE_UNAVAILABLE, new QutsEventArgs(device, QutsRefreshStatus.DEVICE_UNAVAILABLE, null, null));
            }
            else if (device != null && eventType == DeviceEventType.ModeChanged)
            {
                device.DeviceMode = (DeviceMode)Enum.Parse(typeof(DeviceMode), deviceInfo.Mode, true);
                TriggerQutsEvent(QutsRefreshStatus.DEVICE_MODE_CHANGED, new QutsEventArgs(device, QutsRefreshStatus.DEVICE_MODE_CHANGED, null, null));
            }
        }
    }
}
