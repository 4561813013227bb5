// Stand-in for the device server's client library (namespace Common): the types the program
// exchanges with the server, written from the program's calls.
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Result of a server call. SUCCESS and Success are the same value under the two spellings
    /// the program uses.
    /// </summary>
    public enum ErrorCode
    {
        Success = 0,
        SUCCESS = Success,
        Failed = 1
    }

    public enum ProtocolType
    {
        Unknown,
        DIAG,
        QMI,
        ADB
    }

    /// <summary>
    /// A protocol that is up reads STATE_CONNECTED or Ready: the same value under the two
    /// spellings the program uses.
    /// </summary>
    public enum ProtocolState
    {
        STATE_DISCONNECTED,
        STATE_CONNECTED,
        Ready = STATE_CONNECTED,
        Busy
    }

    public enum LogLevel
    {
        Error,
        Warning,
        Info,
        Debug
    }

    public enum LogFormat
    {
        Text,
        Binary
    }

    public enum LogLayout
    {
        Timestamp,
        Level,
        Area,
        Message
    }

    public enum FunctionArea
    {
        DeviceManagement,
        ImageManagement,
        DiagService,
        AdbService
    }

    public class LogOptions
    {
        public List<LogLayout> Layout { get; set; }
        public LogFormat Format { get; set; }
        public LogLevel Level { get; set; }
        public string SavePath { get; set; }
        public int SizeRotationKB { get; set; }
    }

    public class ProtocolInfo
    {
        public long DeviceHandle { get; set; }
        public long ProtocolHandle { get; set; }
        public ProtocolType ProtocolType { get; set; }
        public ProtocolState ProtocolState { get; set; }
        public string Description { get; set; }
        public string ChipName { get; set; }
    }

    public class ImageInfo
    {
        public int Index { get; set; }
        public string OemVersion { get; set; }
        public string Variant { get; set; }
        public string ImageVersion { get; set; }
    }

    public class BuildInfo
    {
        public string MobileSoftwareRevision { get; set; }
    }

    /// <summary>
    /// Outcome of a server command, with the server's error text when it failed.
    /// </summary>
    public class Response
    {
        public ErrorCode ErrorCode { get; set; }
        public string ErrorString { get; set; } = string.Empty;
    }

    /// <summary>
    /// A device as the server reports it; also one entry of the devices file.
    /// </summary>
    public class DeviceInfo
    {
        public long DeviceHandle { get; set; }
        public string Description { get; set; }
        public string SerialNumber { get; set; }
        public string AdbSerialNumber { get; set; }
        public string Mode { get; set; } = "NORMAL";
        public bool IsFusion { get; set; }
        public bool IsDiagAccessPending { get; set; }
        public List<ProtocolInfo> Protocols { get; set; } = new List<ProtocolInfo>();
        public List<ImageInfo> Images { get; set; } = new List<ImageInfo>();
        public string BuildRevision { get; set; }
    }

    public enum DeviceEventType
    {
        DeviceAdded,
        DeviceRemoved,
        ModeChanged
    }
}
