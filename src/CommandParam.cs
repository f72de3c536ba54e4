namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>
    /// Positions of the items in the scan setting combo boxes. Each value is the
    /// SelectedIndex of the matching entry.
    /// </summary>
    public class CommandParam
    {
        /// <summary>comboBox_Color_mode</summary>
        public enum IMAGE_MODE
        {
            BW = 0,
            FULL_COLOR = 1,
            GRAY = 2,
            AUTO = 3
        }

        /// <summary>comboBox_Resolution</summary>
        public enum RESOLUTION
        {
            R100 = 0,
            R150 = 1,
            R200 = 2,
            R300 = 3,
            R400 = 4,
            R600 = 5
        }

        /// <summary>comboBox_FileType_BW</summary>
        public enum FILE_TYPE_BW
        {
            TIFF = 0,
            PDF = 1
        }

        /// <summary>comboBox_filetype_Color when output per page is on</summary>
        public enum FILE_TYPE_COLOR
        {
            TIFF = 0,
            PDF = 1,
            JPEG = 2,
            ENCRYPT = 3
        }

        /// <summary>comboBox_filetype_Color when output per page is off (no JPEG entry)</summary>
        public enum FILE_TYPE_ONE_PAGE
        {
            TIFF = 0,
            PDF = 1,
            ENCRYPT = 2
        }

        /// <summary>comboBox_quality_Color (full list, lowest quality first)</summary>
        public enum QUALITY
        {
            Q20 = 0,
            Q40 = 1,
            Q60 = 2,
            Q80 = 3,
            Q100 = 4
        }

        /// <summary>comboBox_OriQuality_BW and comboBox_OriQuality_color</summary>
        public enum ORIGINAL_QUALITY
        {
            LOW = 0,
            HIGH = 1,
            MID = 2,
            EQUAL = 3
        }
    }

    /// <summary>
    /// Control types of the workflow data list (IndexItemCategory column).
    /// </summary>
    public enum ItemMode
    {
        /// <summary>List control: the user picks from a list of items.</summary>
        MULTIITEM = 0
    }
}
