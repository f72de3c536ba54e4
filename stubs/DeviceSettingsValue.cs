// Stand-in for the maker's device-information library (SELLELOR.Data.DeviceInfoData.ValueObject):
// the settings of one device as the host program's discovery fills them in.
namespace SELLELOR.Data.DeviceInfoData.ValueObject
{
    public class DeviceSettingsValue
    {
        // checkHyPasSupport sets one of None, SheetExtension, HyPAS, NotInstall; the other names
        // the code compares with are the same four values under the names of other callers.
        public enum SUPPORT_TYPE
        {
            None,
            SheetExtension,
            HyPAS,
            NotInstall,
            NOT_SUPPORTED = None,
            NOT_INSTALLED = NotInstall,
            HP_SUPPORT = HyPAS,
            HPacCaptureSupport = HyPAS,
            HP = HyPAS,
            BASIC = HyPAS,
            NETWORK = HyPAS,
            SUPPORT_12CHAR_DEVICE = HyPAS,
            SHEET_EXT = SheetExtension,
            SheetExtensionSupport = SheetExtension,
            SHEET_EXTENSION_SUPPORT = SheetExtension,
            Linux = SheetExtension,
            LinuxEncrypt = SheetExtension,
            NETWORK_V1 = SheetExtension,
            HPSP2V1 = SheetExtension,
            SUPPORT_16CHAR_DEVICE = SheetExtension
        }

        public enum AUTHENTICATION_TYPE
        {
            LOCAL,
            NETWORK,
            MICROSOFT
        }

        /// <summary>The login the host uses for this device.</summary>
        public class Communication
        {
            public string strUserName = "";
            public string strPassword = "";
            public AUTHENTICATION_TYPE authtype = AUTHENTICATION_TYPE.LOCAL;
        }

        public string IPAddress { get; set; }
        public string ModelName { get; set; }
        public string BaseModelName { get; set; }
        public SUPPORT_TYPE SupportType { get; set; }
        public Communication CommunicationData { get; } = new Communication();
    }

    /// <summary>The kinds of input control a workflow can hold.</summary>
    public class ControlValue
    {
        public enum CONTROL_TYPE
        {
            ITEM,
            COMMENT,
            NUMBER,
            DATE
        }
    }
}
