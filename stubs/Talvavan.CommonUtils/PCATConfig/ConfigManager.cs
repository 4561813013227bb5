// Stand-in for the maker's library Talvavan.CommonUtils: the application configuration mode.
namespace Talvavan.CommonUtils.PCATConfig
{
    public static class ConfigManager
    {
        /// <summary>
        /// True in the "Common" configuration, false in "Device Based".
        /// </summary>
        public static bool IsCommonConfig { get; set; }
    }
}
