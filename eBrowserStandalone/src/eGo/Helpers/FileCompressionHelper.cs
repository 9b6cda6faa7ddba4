/*
 * Wraps System.IO.Compression calls that read, extract, create and append to zip archives,
 * catching exceptions and reporting failure as false, an empty string or an empty sequence. To
 * read one file's text, the archive is extracted to a temp folder that is then thrown away. To add
 * raw bytes, they are first written to a temp file so the path-based AddToZipFile overload can add
 * that file.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace eGo.Helpers
{
    internal static class FileCompressionHelper
    {

        internal static string GetTextFromZipFile(string ebxPath, string lastMarkupFileName)
        {
            // A fresh GUID-named folder keeps the extraction clear of existing files, since
            // ExtractToDirectory fails when a target file already exists. The finally block
            // removes the folder and everything extracted, whether the read succeeded or not.
            string tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                Directory.CreateDirectory(tempFolder);
                using (var fileZipped = ZipFile.OpenRead(ebxPath))
                {
                    fileZipped.ExtractToDirectory(tempFolder);
                }

                return File.ReadAllText(Path.Combine(tempFolder, lastMarkupFileName));

            }
            catch (Exception)
            {

                // A missing entry, an unreadable archive or a read error all give an empty string,
                // the same result as an empty file.
                return string.Empty;
            }
            finally {

                Directory.Delete(tempFolder, true);
            }
        }

        internal static bool ExtractZipFile(string source, string destinationFolder)
        {
            try
            {
                // Creates the destination folder if needed, and fails, returning false, when any
                // extracted file already exists there.
                ZipFile.ExtractToDirectory(source, destinationFolder);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        internal static System.Collections.Generic.IEnumerable<string> GetZipFileNames(string source)
        {
            try
            {

                using (var archive = ZipFile.OpenRead(source))
                {
                    // Name is the entry's file name without its folder part, so directory entries
                    // give empty strings and equal names in different folders repeat.
                    return archive.Entries.Select(x => x.Name);
                }
            }
            catch (Exception)
            {
                return [];
            }
        }

        internal static bool CreateZipFile(string targetPath, bool replace = false)
        {
            try
            {
                if (File.Exists(targetPath) & replace) File.Delete(targetPath);
                // Create mode refuses an existing file, so when the file exists and replace is
                // false this throws and false is returned; otherwise an empty archive is written
                // and closed at once.
                using (ZipFile.Open(targetPath, ZipArchiveMode.Create)) { }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        internal static bool AddToZipFile(string ebxPath, string fileName, byte[] bytes)
        {
            try
            {
                // The bytes are staged under fileName in a new temp folder of their own, which is
                // deleted once the entry is added.
                var tempPath = Path.Combine(Directory.CreateTempSubdirectory().FullName, fileName);

                if (File.Exists(tempPath)) File.Delete(tempPath);
                File.WriteAllBytes(tempPath, bytes);
                // The inner overload's result is returned, and the finally block removes the temp
                // folder whether the add succeeded or not.
                try { return AddToZipFile(ebxPath, tempPath); }
                finally { Directory.Delete(Path.GetDirectoryName(tempPath), true); }


            }
            catch (Exception)
            {
                return false;
            }
        }
        internal static bool AddToZipFile(string targetPath, string addedFilePath)
        {
            try
            {
                // Update mode opens the archive, or creates it if missing. The entry is named by
                // the file name alone, and an existing entry with that name is not replaced; a
                // second entry is added beside it.
                using (ZipArchive archive = ZipFile.Open(targetPath, ZipArchiveMode.Update))
                {
                    archive.CreateEntryFromFile(addedFilePath, Path.GetFileName(addedFilePath));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }



    }
}
