using System.IO;
using System.Linq;

namespace RenneNex.Utilities
{
    public static class StringUtils
    {
        private static readonly char[] InvalidFileNameChars =
            Path.GetInvalidFileNameChars().Concat("<>:\"|?*").Where(c => c != '\\' && c != '/').ToArray();

        /// <summary>
        /// Replaces characters that a file name cannot hold with '_'. Folder separators and a leading
        /// drive ("C:") stay, so a name may still carry subfolders or be a full path.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return fileName;
            int drive = fileName.Length > 1 && fileName[1] == ':' && char.IsLetter(fileName[0]) ? 2 : 0;
            return fileName.Substring(0, drive) + new string(fileName.Skip(drive).Select(c => InvalidFileNameChars.Contains(c) ? '_' : c).ToArray());
        }
    }
}
