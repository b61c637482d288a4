/*
 * Copies and clears directory trees recursively, and supplies a fixed ranking of file extensions.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorderex.InstrumentLink.Common.FileAndDirectoryHandling
{
    public class DirectoryHandling
    {
        /// <summary>
        /// Copies source's files into target, overwriting files with the same name, then recreates
        /// each subdirectory under target and recurses into it. Files in target with no counterpart
        /// in source are kept.
        /// </summary>
        public static void ReplaceDirectoryContent(DirectoryInfo source, DirectoryInfo target)
        {
            CopyFiles(source, target);

            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                ReplaceDirectoryContent(diSourceSubDir, nextTargetSubDir);
            }
        }

        /// <summary>
        /// Deletes every file and subdirectory below target but leaves target itself in place.
        /// </summary>
        public static void DeleteDirectoryFiles(DirectoryInfo target)
        {
            DeleteFiles(target);

            foreach (DirectoryInfo diSourceSubDir in target.GetDirectories())
            {
                DeleteDirectoryFiles(diSourceSubDir);
                diSourceSubDir.Delete(true);
            }
        }

        public static void CopyFiles(DirectoryInfo source, DirectoryInfo target)
        {
            foreach (FileInfo fi in source.GetFiles())
            {
                fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
            }
        }

        public static void DeleteFiles(DirectoryInfo target)
        {
            foreach (FileInfo fi in target.GetFiles())
            {
                fi.Delete();
            }
        }

        public static Dictionary<string, int> ExtensionPos()
        {
            // Keys are upper case with a leading dot, and the default comparer is case-sensitive,
            // so callers must use that form. Values run from 1 to 7 in the listed order, and each
            // call builds a new dictionary.
            Dictionary<string, int> sortOrderPref = new Dictionary<string, int>()
            {
                { ".AQD", 1},
                { ".CSV", 2},
                { ".XML", 3},
                { ".FLYGTXML", 4},
                { ".MJKXML", 5},
                { ".TXT", 6},
                { ".XLSX", 7},
            };

            return sortOrderPref;
        }
    }
}
