using Common;
using Talvavan.CommonUtils;

namespace Talvavan.PCATApp.ImageManagement
{
    /// <summary>
    /// The device server's image management service: resets a device in EDL or MEMORYDUMP and
    /// forces a device to EDL. It is initialized on a device by its first use there.
    /// </summary>
    public class ImgManagementService
    {
        private const string ServiceName = "Image Management Service";

        public static ImgManagementService Instance { get; } = new ImgManagementService();

        /// <summary>
        /// The outcome of the last command, with the server's error text.
        /// </summary>
        public Response Response { get; private set; } = new Response();

        public bool ResetDevice(QutsDevice device, ResetDeviceJobCommand command)
        {
            device.SetServiceInitialized(ServiceName, true);
            Response = DeviceManagerInterface.DeviceManagerInterface.Instance.DeviceManagerService.resetDevice(device.DeviceHandle);
            return Response.ErrorCode == ErrorCode.Success;
        }

        public bool ForceToEdl(QutsDevice device)
        {
            device.SetServiceInitialized(ServiceName, true);
            Response = DeviceManagerInterface.DeviceManagerInterface.Instance.DeviceManagerService.forceToEdl(device.DeviceHandle);
            return Response.ErrorCode == ErrorCode.Success;
        }

        public void DestroyService(QutsDevice device)
        {
            device.SetServiceInitialized(ServiceName, false);
        }
    }
}
