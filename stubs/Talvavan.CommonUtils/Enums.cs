// Stand-in for the maker's library Talvavan.CommonUtils: the enums the program uses, written from
// its calls.
namespace Talvavan.CommonUtils
{
    public enum StartCloseReason
    {
        NORMAL_CLOSE,
        USER_CANCELLED,
        DEVICE_NOT_FOUND,
        PROTOCOL_NOT_FOUND,
        ODL_AND_OTHER_ERRORS,
        AUTO_CRASH_COLLECTION_COMPLETED,
        QUTS_CLIENT_CLOSE_REQUEST
    }

    public enum QutsRefreshStatus
    {
        DEVICE_AVAILABLE,
        DEVICE_UNAVAILABLE,
        PROTOCOL_AVAILABLE,
        DEVICE_FULLY_CONNECTED,
        DEVICE_CONNECTED,
        DEVICE_DISCONNECTED,
        PROTOCOL_CONNECTED,
        PROTOCOL_DISCONNECTED,
        DEVICE_SERVICE_INITIALIZED,
        DEVICE_SERVICE_DISCONNECTED,
        DEVICE_MEMORYDUMP_STARTED,
        DEVICE_MODE_CHANGED,
        DEVICE_MODE_DISCONNECTED,
        DATA_AVAILABLE,
        FILE_TRANSFER_COMPLETED,
        PROTOCOL_STATE_CHANGED,
        RECONNECTING_PROTOCOL,
        SWITCHING_DEVICE_MODE,
        ACTIVE_CONNECTION_RESET_CALLBACK,
        ACTIVE_CONNECTION_SET_CALLBACK
    }

    /// <summary>
    /// Interactive is a plain start; Silent connects the device of the command line and opens its
    /// add-on; AUTO_CRASH_COLLECTION does the same at load, for crash collection.
    /// </summary>
    public enum ExecutionMode
    {
        Interactive,
        Silent,
        AUTO_CRASH_COLLECTION
    }

    public enum DeviceMode
    {
        NORMAL,
        EDL,
        MEMORYDUMP
    }

    public enum DeviceTypes
    {
        MSM,
        MDM,
        INTEGRATED_MDM
    }

    public enum ResetDeviceJobCommand
    {
        NORMAL_RESET
    }

    public enum ForceCrashType : byte
    {
        MSM
    }
}
