// Stand-in for the maker's library Talvavan.CommonUtils: the licence manager over the licence
// client stand-in (which always refuses), and a plain stand-in for the sign-in service.
using System;
using System.Collections.Generic;
using LimeClient.Net;
using Talvavan.Logging;

namespace Talvavan.CommonUtils
{
    public static class LicenseManager
    {
        public static void Initialize()
        {
            Logger.LogInfo("Licence client started - " + LicenseClient.RefusalText);
        }

        public static LimeReturnCode CheckLicense(string hostId, string featureId) => LicenseClient.CheckLicense(hostId, featureId);

        public static List<LicenseFeature> GetSupportedFeatures(ref string error)
        {
            List<LicenseFeature> features = LicenseClient.GetSupportedFeatures(out string clientError);
            error = clientError;
            return features;
        }

        /// <summary>
        /// The installed device server: here the device-server stand-in and its version.
        /// </summary>
        public static SoftwareInfo GetVersionInfo(string product)
        {
            return new SoftwareInfo
            {
                Products = new List<ProductInfo>
                {
                    new ProductInfo
                    {
                        Name = product,
                        InstalledVersion = new ProductVersion { Version = typeof(Common.DeviceManagerClient).Assembly.GetName().Version.ToString() }
                    }
                }
            };
        }

        /// <summary>
        /// The user signed in to this machine (the sign-in service is not rebuilt).
        /// </summary>
        public static string GetQPMLoginUser(bool refresh) => Environment.UserName;
    }
}
