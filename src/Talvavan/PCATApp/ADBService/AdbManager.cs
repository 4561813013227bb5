using Talvavan.CommonUtils;

namespace Talvavan.PCATApp.ADBService
{
    /// <summary>
    /// The device server's ADB service. PCAT only releases it from the devices at exit.
    /// </summary>
    public class AdbManager
    {
        public static AdbManager Instance { get; } = new AdbManager();

        public void DestroyAdbService(QutsDevice device)
        {
            device.SetServiceInitialized("ADB Service", false);
        }
    }
}
