// Stand-in for the maker's file-sending library (SELLELOR.Controller.SendFileController): tells
// whether a folder lies on a network (mapped) drive.
using System;
using System.IO;

namespace SELLELOR.Controller.SendFileController
{
    public class SendFileController
    {
        /// <summary>True when the path lies on a network drive (the drive or mount that holds it).</summary>
        public bool IsMapFolder(string path)
        {
            string sep = Path.DirectorySeparatorChar.ToString();
            StringComparison cmp = sep == "\\" ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            string full = Path.GetFullPath(path) + sep;

            // The innermost drive or mount whose root starts the path holds it.
            DriveInfo holder = null;
            int holderLength = -1;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                string root = drive.RootDirectory.FullName;
                if (!root.EndsWith(sep))
                {
                    root += sep;
                }
                if (root.Length > holderLength && full.StartsWith(root, cmp))
                {
                    holder = drive;
                    holderLength = root.Length;
                }
            }
            return holder != null && holder.DriveType == DriveType.Network;
        }
    }
}
