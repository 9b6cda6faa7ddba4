/*
 * Tests FileCompressionHelper on real files, each test in its own temp folder. One round trip
 * builds an archive from a disk file and from bytes, then lists it, reads an entry as text and
 * extracts it. Another shows that creating over an existing file needs the replace argument. A
 * file that is not a zip is neither extracted nor listed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using eGo.Helpers;
using Xunit;

namespace eBrowser.Tests
{
    /// <summary>
    /// FileCompressionHelper carries out the viewer's zip requests (evtCreateZipFile,
    /// evtAddToZipFile, evtExtractZipFile) for HostWindow.
    /// </summary>
    public class FileCompressionHelperTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets a fresh folder.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            // Recursive delete is needed because the tests leave files and the extracted subfolder
            // inside.
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ArchiveTakesFilesAndGivesThemBack()
        {
            string zip = Path.Combine(_folder, "notes.ebx");
            string model = Path.Combine(_folder, "model.txt");
            File.WriteAllText(model, "model content");
            // The Guid keeps the entry name unique, so a match cannot come from some other entry.
            string markupName = "markup-" + Guid.NewGuid().ToString("N") + ".xml";

            Assert.True(FileCompressionHelper.CreateZipFile(zip));
            Assert.True(FileCompressionHelper.AddToZipFile(zip, model));
            // This overload takes the entry's content from memory under the given name instead of
            // from a disk file.
            Assert.True(FileCompressionHelper.AddToZipFile(zip, markupName, Encoding.UTF8.GetBytes("<markup />")));

            // OrderBy on a bool puts false before true: model.txt sorts first and markupName last,
            // whatever order the helper lists them in.
            Assert.Equal(new[] { "model.txt", markupName }, FileCompressionHelper.GetZipFileNames(zip).OrderBy(n => n == markupName).ToArray());
            Assert.Equal("<markup />", FileCompressionHelper.GetTextFromZipFile(zip, markupName));
            // An absent entry gives an empty string, not null and not an exception.
            Assert.Equal(string.Empty, FileCompressionHelper.GetTextFromZipFile(zip, "missing.xml"));

            string target = Path.Combine(_folder, "extracted");
            Assert.True(FileCompressionHelper.ExtractZipFile(zip, target));
            Assert.Equal("model content", File.ReadAllText(Path.Combine(target, "model.txt")));
            Assert.Equal("<markup />", File.ReadAllText(Path.Combine(target, markupName)));
        }

        [Fact]
        public void CreateOverAnExistingFileNeedsReplace()
        {
            string zip = Path.Combine(_folder, "existing.zip");
            File.WriteAllText(zip, "not empty");

            Assert.False(FileCompressionHelper.CreateZipFile(zip));
            // The refused call leaves the existing bytes untouched.
            Assert.Equal("not empty", File.ReadAllText(zip));
            Assert.True(FileCompressionHelper.CreateZipFile(zip, true));
            Assert.Empty(FileCompressionHelper.GetZipFileNames(zip));
        }

        [Fact]
        public void AFileThatIsNoZipIsNotExtracted()
        {
            string notZip = Path.Combine(_folder, "plain.txt");
            File.WriteAllText(notZip, "plain text");

            Assert.False(FileCompressionHelper.ExtractZipFile(notZip, Path.Combine(_folder, "out")));
            // Listing a non-zip file gives an empty result instead of throwing.
            Assert.Empty(FileCompressionHelper.GetZipFileNames(notZip));
        }
    }
}
