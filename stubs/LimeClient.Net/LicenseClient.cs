// Stand-in for the licence client LimeClient.Net. There is no licence server behind it: it always
// refuses. No feature is licensed, no key, setting or date changes that.
using System.Collections.Generic;

namespace LimeClient.Net
{
    public enum LimeReturnCode
    {
        SUCCESS,
        LICENSE_NOT_FOUND
    }

    public class LicenseFeature
    {
        public string id;
        public string name;
    }

    public static class LicenseClient
    {
        public const string RefusalText = "No licence server available: no feature is licensed";

        public static LimeReturnCode CheckLicense(string hostId, string featureId) => LimeReturnCode.LICENSE_NOT_FOUND;

        public static List<LicenseFeature> GetSupportedFeatures(out string error)
        {
            error = RefusalText;
            return new List<LicenseFeature>();
        }
    }
}
