using Common;
using Talvavan.CommonUtils;

namespace Talvavan.PCATApp.DeviceDiagService
{
    /// <summary>
    /// The device server's DIAG service: forces a device to crash, into MEMORYDUMP.
    /// </summary>
    public class DeviceDiagService
    {
        public static DeviceDiagService Instance { get; } = new DeviceDiagService();

        /// <summary>
        /// The server's error text of the last failed command.
        /// </summary>
        public string ErrorString { get; private set; } = string.Empty;

        public bool ForceCrash(QutsDevice device, byte crashType, byte crashSubType)
        {
            Response response = DeviceManagerInterface.DeviceManagerInterface.Instance.DeviceManagerService.forceCrash(device.DeviceHandle);
            ErrorString = response.ErrorString;
            return response.ErrorCode == ErrorCode.Success;
        }
    }
}
