// Stand-in for the maker's library Talvavan.CommonUtils: version information, written from the
// program's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talvavan.CommonUtils
{
    public class SoftwareInfo
    {
        public string Version { get; private set; }

        /// <summary>
        /// The installed products of an install, first the main one.
        /// </summary>
        public IEnumerable<ProductInfo> Products { get; set; } = new List<ProductInfo>();

        public void SetVersion(string version) => Version = version;
    }

    public class ProductInfo
    {
        public string Name { get; set; }
        public ProductVersion InstalledVersion { get; set; }
    }

    public class ProductVersion
    {
        public string Version { get; set; }
    }

    public static class CurrentApplication
    {
        /// <summary>
        /// The informational version of the loaded assembly of that name.
        /// </summary>
        public static SoftwareInfo GetPcatVersionInfo(string applicationName)
        {
            Assembly application = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == applicationName);
            var versionInfo = new SoftwareInfo();
            versionInfo.SetVersion(application?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion);
            return versionInfo;
        }
    }
}
