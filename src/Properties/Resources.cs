// The images of the form are blank placeholders for missing art: each property returns a
// small transparent bitmap.
using System.Drawing;

namespace SELLELOR.Applications.FrontPanelTemplate.Properties
{
    /// <summary>
    /// Images used by FrontPanelTemplateDlg.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap colorMode { get { return Blank(); } }

        internal static Bitmap down { get { return Blank(); } }

        internal static Bitmap fileType { get { return Blank(); } }

        internal static Bitmap originalImage { get { return Blank(); } }

        internal static Bitmap quality1 { get { return Blank(); } }

        internal static Bitmap resolution300 { get { return Blank(); } }

        internal static Bitmap scan_longEdgeLeft { get { return Blank(); } }

        internal static Bitmap seperation_rotated { get { return Blank(); } }

        internal static Bitmap up { get { return Blank(); } }
    }
}
