// Stand-in for the device server and its client (namespace Common). The real server commands
// devices over USB and is not rebuilt: this one takes its devices from a JSON devices file,
// named by the appSettings key "QutsDevicesFile" of the program's .config (default devices.json
// beside the exe), watches the file while the program runs and keeps the devices' state in memory.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talvavan.Logging;

namespace Common
{
    /// <summary>
    /// Devices added to or removed from the file, a mode entered for a device and a close request
    /// entered in the file are reported through the events. Commands change a device's state here
    /// and report it the same way. Events are raised on the watcher's thread or on the caller's.
    /// </summary>
    public class DeviceManagerClient : IDisposable
    {
        private const int WatchIntervalMs = 1000;
        private const int CrashDelayMs = 500;

        private readonly string devicesFile;
        private readonly Dictionary<long, DeviceInfo> devices = new Dictionary<long, DeviceInfo>();
        // The modes and close request as the file held them at the last read, so that only the
        // user's edits of the file are reported, not the commands' changes.
        private Dictionary<long, string> fileModes = new Dictionary<long, string>();
        private string fileCloseRequest = string.Empty;
        private readonly Timer watcher;
        private volatile bool disposed;

        public event Action<DeviceEventType, DeviceInfo> DeviceEvent;

        public event Action<string> ClientCloseRequest;

        /// <summary>
        /// Throws when the devices file can't be read: the server is then out of reach. The
        /// devices are reported by the first look at the file, shortly after.
        /// </summary>
        public DeviceManagerClient()
        {
            string file = ConfigurationManager.AppSettings["QutsDevicesFile"];
            devicesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrWhiteSpace(file) ? "devices.json" : file);
            ReadDevicesFile();
            watcher = new Timer(WatchDevicesFile, null, WatchIntervalMs, Timeout.Infinite);
        }

        public string getChipName(long deviceHandle, long protocolHandle)
        {
            return FindProtocol(protocolHandle, deviceHandle)?.ChipName ?? string.Empty;
        }

        public ErrorCode enableFunctionLog(long deviceHandle, List<FunctionArea> areas, LogOptions options)
        {
            return FindDevice(deviceHandle) != null ? ErrorCode.Success : ErrorCode.Failed;
        }

        public ErrorCode disableFunctionLog(long deviceHandle, List<FunctionArea> areas)
        {
            return FindDevice(deviceHandle) != null ? ErrorCode.Success : ErrorCode.Failed;
        }

        public ErrorCode enableProtocolLog(long protocolHandle, LogOptions options)
        {
            return FindProtocol(protocolHandle) != null ? ErrorCode.Success : ErrorCode.Failed;
        }

        public ErrorCode disableProtocolLog(long protocolHandle)
        {
            return FindProtocol(protocolHandle) != null ? ErrorCode.Success : ErrorCode.Failed;
        }

        public Response resetDevice(long deviceHandle) => ChangeMode(deviceHandle, "NORMAL", false);

        /// <summary>
        /// EDL and crash are DIAG commands, so a device without a DIAG protocol refuses them.
        /// </summary>
        public Response forceToEdl(long deviceHandle) => ChangeMode(deviceHandle, "EDL", true);

        /// <summary>
        /// The device enters its memory dump a moment after the command, as a crashing device does.
        /// </summary>
        public Response forceCrash(long deviceHandle) => ChangeMode(deviceHandle, "MEMORYDUMP", true, CrashDelayMs);

        public Response retryDiagAccess(long deviceHandle)
        {
            DeviceInfo device = FindDevice(deviceHandle);
            if (device == null)
            {
                return Failed($"Device handle {deviceHandle} not found");
            }
            device.IsDiagAccessPending = false;
            return new Response();
        }

        public List<ImageInfo> getImageInfo(long deviceHandle)
        {
            return FindDevice(deviceHandle)?.Images.ToList() ?? new List<ImageInfo>();
        }

        public BuildInfo getBuildInfo(long deviceHandle)
        {
            DeviceInfo device = FindDevice(deviceHandle);
            return device == null ? null : new BuildInfo { MobileSoftwareRevision = device.BuildRevision };
        }

        public void Dispose()
        {
            disposed = true;
            watcher.Dispose();
        }

        private Response ChangeMode(long deviceHandle, string mode, bool needsDiag, int delayMs = 0)
        {
            DeviceInfo device = FindDevice(deviceHandle);
            if (device == null)
            {
                return Failed($"Device handle {deviceHandle} not found");
            }
            if (needsDiag && !device.Protocols.Any(p => p.ProtocolType == ProtocolType.DIAG))
            {
                return Failed($"No DIAG protocol on device - {device.Description}");
            }
            if (delayMs == 0)
            {
                SetMode(device, mode);
            }
            else
            {
                Task.Delay(delayMs).ContinueWith(delay => SetMode(device, mode));
            }
            return new Response();
        }

        private void SetMode(DeviceInfo device, string mode)
        {
            device.Mode = mode;
            Raise(() => DeviceEvent?.Invoke(DeviceEventType.ModeChanged, device));
        }

        private static Response Failed(string error)
        {
            return new Response { ErrorCode = ErrorCode.Failed, ErrorString = error };
        }

        private DeviceInfo FindDevice(long deviceHandle)
        {
            lock (devices)
            {
                return devices.TryGetValue(deviceHandle, out DeviceInfo device) ? device : null;
            }
        }

        private ProtocolInfo FindProtocol(long protocolHandle, long deviceHandle = 0)
        {
            lock (devices)
            {
                return devices.Values.Where(d => deviceHandle == 0 || d.DeviceHandle == deviceHandle)
                    .SelectMany(d => d.Protocols).FirstOrDefault(p => p.ProtocolHandle == protocolHandle);
            }
        }

        private DevicesFile ReadDevicesFile()
        {
            DevicesFile file = JsonConvert.DeserializeObject<DevicesFile>(File.ReadAllText(devicesFile));
            if (file?.Devices == null)
            {
                throw new InvalidDataException($"Devices file {devicesFile} holds no device list");
            }
            return file;
        }

        /// <summary>
        /// Compares the file with its last read and reports each difference. A file that can't be
        /// read just now (being written, say) is read again on the next turn.
        /// </summary>
        private void WatchDevicesFile(object state)
        {
            try
            {
                DevicesFile file = ReadDevicesFile();
                var changes = new List<Tuple<DeviceEventType, DeviceInfo>>();
                lock (devices)
                {
                    foreach (long handle in fileModes.Keys.Where(h => !file.Devices.Any(d => d.DeviceHandle == h)).ToList())
                    {
                        changes.Add(Tuple.Create(DeviceEventType.DeviceRemoved, devices[handle]));
                        devices.Remove(handle);
                    }
                    foreach (DeviceInfo device in file.Devices)
                    {
                        if (!fileModes.ContainsKey(device.DeviceHandle))
                        {
                            device.Protocols.ForEach(p => p.DeviceHandle = device.DeviceHandle);
                            devices[device.DeviceHandle] = device;
                            changes.Add(Tuple.Create(DeviceEventType.DeviceAdded, device));
                        }
                        else if (fileModes[device.DeviceHandle] != device.Mode)
                        {
                            devices[device.DeviceHandle].Mode = device.Mode;
                            changes.Add(Tuple.Create(DeviceEventType.ModeChanged, devices[device.DeviceHandle]));
                        }
                    }
                    fileModes = file.Devices.ToDictionary(d => d.DeviceHandle, d => d.Mode);
                }
                changes.ForEach(change => Raise(() => DeviceEvent?.Invoke(change.Item1, change.Item2)));

                string closeRequest = file.CloseRequest ?? string.Empty;
                if (closeRequest.Length > 0 && closeRequest != fileCloseRequest)
                {
                    Raise(() => ClientCloseRequest?.Invoke(closeRequest));
                }
                fileCloseRequest = closeRequest;
            }
            catch (Exception ex)
            {
                Logger.LogDebug("Devices file not read this turn - " + ex.Message);
            }
            finally
            {
                try
                {
                    if (!disposed)
                    {
                        watcher.Change(WatchIntervalMs, Timeout.Infinite);
                    }
                }
                catch (ObjectDisposedException)
                {
                    // Disposed while this turn ran: the watching ends here.
                }
            }
        }

        /// <summary>
        /// A handler's failure is logged, so that it stops neither the watcher nor a command.
        /// </summary>
        private static void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, "Exception in a device event handler");
            }
        }

        private class DevicesFile
        {
            public string CloseRequest { get; set; }
            public List<DeviceInfo> Devices { get; set; }
        }
    }
}
