// Stand-in for the maker's folder library (SELLELOR.Data.FolderOperator): finds the network share
// that holds a local folder. This machine's shares come from the environment variable
// STANDIN_SHARES, "name=folder;name=folder".
using System;
using System.IO;

namespace SELLELOR.Data.FolderOperator
{
    public class FolderOperatorController
    {
        /// <summary>
        /// The share that holds the path, as \\machine\share\rest; empty when no share holds it.
        /// </summary>
        public string GetShareName(string path)
        {
            string full = trimEnd(Path.GetFullPath(path));
            string best = string.Empty;
            int bestLength = -1;

            string shares = Environment.GetEnvironmentVariable("STANDIN_SHARES") ?? string.Empty;
            foreach (string share in shares.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = share.IndexOf('=');
                if (eq <= 0)
                {
                    continue;
                }
                string name = share.Substring(0, eq).Trim();
                string folder = trimEnd(Path.GetFullPath(share.Substring(eq + 1).Trim()));

                // The innermost share wins when shares are nested.
                if (folder.Length > bestLength && isInside(full, folder))
                {
                    string rest = full.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    best = @"\\" + Environment.MachineName + @"\" + name;
                    if (rest.Length > 0)
                    {
                        best += @"\" + rest.Replace(Path.DirectorySeparatorChar, '\\').Replace(Path.AltDirectorySeparatorChar, '\\');
                    }
                    bestLength = folder.Length;
                }
            }
            return best;
        }

        private static string trimEnd(string path)
        {
            string root = Path.GetPathRoot(path);
            string trimmed = path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return trimmed.Length < root.Length ? root : trimmed;
        }

        // Paths are case-sensitive where the separator is '/' (Linux), not on Windows.
        private static bool isInside(string path, string folder)
        {
            StringComparison cmp = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            if (string.Equals(path, folder, cmp))
            {
                return true;
            }
            string prefix = folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
            return path.StartsWith(prefix, cmp);
        }
    }
}
