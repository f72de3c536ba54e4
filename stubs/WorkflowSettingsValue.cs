// Stand-in for the maker's SOAP controller library (SELLELOR.Controller.SoapController.ValueObject):
// one workflow template as it travels to and from the device.
// The dialog writes settings under one set of enum names and reads them back under another; a
// write-side name is declared as an alias of the read-side name at the same combo position
// (e.g. On = ON), so what is written reads back the same. The read-side (canonical) names come
// first in each enum; names only one side uses have values of their own.
using System.Collections.Generic;

namespace SELLELOR.Controller.SoapController.ValueObject
{
    public class WorkflowSettingsValue
    {
        public enum Publicity
        {
            ROOM_PUBLIC,
            NOT_PUBLIC,
            None,
            Yes = ROOM_PUBLIC,
            No = NOT_PUBLIC
        }

        public enum OwnerType
        {
            General,
            Individual,
            User
        }

        public enum AccessPermission
        {
            ALL,
            FREE
        }

        public enum Resolution
        {
            Resolution100,
            Resolution150,
            Resolution200,
            Resolution300,
            Resolution400,
            Resolution600,
            R100dpi = Resolution100,
            R200dpi = Resolution150,
            R300dpi = Resolution200,
            R400dpi = Resolution300,
            R600dpi = Resolution400,
            R1200dpi = Resolution600
        }

        public enum OnOff
        {
            ON,
            OFF,
            On = ON,
            Off = OFF
        }

        public enum ImageMode
        {
            BW,
            Color,
            Gray,
            Auto_ColorBW,
            Auto_ColorGray,
            Auto_GrayBW,
            AutoTwoSideColorText = BW,
            BlackAndWhite = Gray,
            Certificate = Auto_ColorBW
        }

        public enum FileType
        {
            TIFF,
            PDF,
            JPEG,
            Encrypt,
            single_Tiff = TIFF,
            multi_Tiff = PDF,
            pdf = JPEG,
            highComp_PDF = Encrypt
        }

        public enum OriginalImage
        {
            NONE,
            HIGH,
            LOW,
            SAME,
            condensation = NONE,
            pale = HIGH,
            standard = LOW,
            deep = SAME
        }

        public enum JpegImage
        {
            Quality20,
            Quality40,
            Quality60,
            Quality80,
            Quality100,
            h95,
            h50 = Quality20,
            h60 = Quality40,
            h75 = Quality60,
            h85 = Quality80,
            h90 = Quality100
        }

        public enum HighCompressionPDFQuality
        {
            None,
            High,
            Standard,
            Normal
        }

        public enum DisplaySheet
        {
            ColorMode,
            Resolution,
            BwFiletype,
            OriginalImage,
            ScanningOperation,
            FileSeparation,
            OUTPUT_COLOR = ColorMode,
            RESOLUTION = Resolution,
            FILE_TYPE = BwFiletype,
            ORIGINAL_IMAGE = OriginalImage,
            FILE_DIVISION = FileSeparation,
            SCAN_SIZE = ScanningOperation
        }

        public enum IndexCategory
        {
            Text,
            Number,
            MultiLine,
            List,
            manualInput,
            automaticInput = Text,
            autocomplete = Number,
            calendar = MultiLine,
            other = List
        }

        public class CommonSettings
        {
            public Resolution resolution;
            public string sFileName;
            public OnOff bOutputPerPage;
            public OnOff bContinueScan;
        }

        public class BlackAndWhite
        {
            public FileType fileType;
            public OriginalImage originalImage;
        }

        public class ColorGrayscale
        {
            public FileType fileType;
            public JpegImage jpegImage;
            public HighCompressionPDFQuality highCompressPDF;
            public OriginalImage originalImage;
        }

        /// <summary>One input control of the workflow; a list control has items.</summary>
        public class WorkflowData
        {
            public string sItemName;
            public IndexCategory indexCategory;
            public string sInstructionMessage;
            public OnOff bMultipleSelected;
            public OnOff bMustSelect;
            public OnOff bNewItem;
            public List<string> itemDataList;
        }

        public int WorkflowNumber { get; set; }
        public string WorkflowName { get; set; }
        public string OwnerName { get; set; }
        public Publicity PublicityData { get; set; }
        public AccessPermission AccessPermissionData { get; set; }
        public string SharePassword { get; set; }
        public OwnerType OwnerTypeData { get; set; }
        public string IPAddress { get; set; }
        public string ShareFolder { get; set; }
        public string LoginUserName { get; set; }
        public string LoginPassword { get; set; }
        /// <summary>An update changes the stored share password only when this is true.</summary>
        public bool WorkflowPasswordSpecified { get; set; }
        /// <summary>An update changes the stored login password only when this is true.</summary>
        public bool LoginUserPasswordSpecified { get; set; }
        public CommonSettings CommonSettingsData { get; set; }
        public ImageMode ImageModeData { get; set; }
        public BlackAndWhite BlackAndWhiteData { get; set; }
        public ColorGrayscale ColorGrayscaleData { get; set; }
        public List<DisplaySheet> DisplaySheetList { get; set; }
        public List<WorkflowData> WorkFlowList { get; set; }
    }
}
