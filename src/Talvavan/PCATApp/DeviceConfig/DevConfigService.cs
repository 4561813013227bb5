namespace Talvavan.PCATApp.DeviceConfig
{
    /// <summary>
    /// The device server's device configuration service, kept by PCATAppForm for its add-ons.
    /// </summary>
    public class DevConfigService
    {
        public static DevConfigService Instance { get; } = new DevConfigService();
    }
}
