// Stand-in for the host program's device discovery (SELLELOR.Applications.MainDialog.Application.Discovery):
// the host-name check it applies to typed device and folder addresses.
namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    public static class DiscoveryHelper
    {
        /// <summary>
        /// RFC 1123 host name: dot-separated labels of 1-63 letters, digits and hyphens, not
        /// starting or ending with a hyphen, 253 characters at most. A dotted IPv4 address passes.
        /// </summary>
        public static bool IsHostNameValid(string hostName)
        {
            if (string.IsNullOrEmpty(hostName) || hostName.Length > 253)
            {
                return false;
            }
            foreach (string label in hostName.Split('.'))
            {
                if (label.Length < 1 || label.Length > 63 || label[0] == '-' || label[label.Length - 1] == '-')
                {
                    return false;
                }
                foreach (char c in label)
                {
                    bool ok = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-';
                    if (!ok)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
