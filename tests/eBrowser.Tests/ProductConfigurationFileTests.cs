/*
 * Tests ProductConfigurationFileTools on a small XML file written to a unique temp path. It covers
 * reading the file and looking up modules by id, building the text that the sign covers, and
 * refusing a sign made with another key. It also checks that a missing file is not read.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ProductServices.ClientInterface;
using Xunit;

namespace eBrowser.Tests
{
    public class ProductConfigurationFileTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            // File.Delete does not throw for a missing file, so this also works after
            // AMissingFileIsNotRead, which never writes one.
            File.Delete(_path);
        }

        /// <summary>
        /// Only the Sign text changes between tests; Info and Modules are always the same.
        /// </summary>
        private void WriteFile(string sign)
        {
            File.WriteAllText(_path,
                "<ProductConfigurationFile>" +
                "<Info><Customer>5</Customer><CustomerName>A</CustomerName><Generated>G</Generated><Author>B</Author><Version>2</Version><FileVersion>1</FileVersion></Info>" +
                "<Modules><Module Name=\"M\" Id=\"7\" /><Module Name=\"eBrowser\" Id=\"33\" /></Modules>" +
                $"<Sign>{sign}</Sign>" +
                "</ProductConfigurationFile>");
        }

        [Fact]
        public void ReadsTheFileFindsListedModulesAndBuildsTheSignedString()
        {
            WriteFile("c2lnbg==");
            var tools = new ProductConfigurationFileTools { filePath = _path };

            Assert.True(tools.DeserializeFile());
            Assert.True(tools.HasModule((int)ModuleId.eBrowser));
            Assert.True(tools.HasModule(7));
            Assert.False(tools.HasModule(8));
            // The Info values in order (Customer 5, CustomerName A, Generated G, Author B, Version
            // 2, FileVersion 1) come first, then each module's Name and Id, all joined by dashes:
            // 5-A-G-B-2-1-M-7-eBrowser-33.
            Assert.Equal("5-A-G-B-2-1-M-7-eBrowser-33", ProductConfigurationFileTools.GetStringForSign(tools.file));
        }

        [Fact]
        public void IsValidFileRefusesASignMadeWithAnotherKey()
        {
            using var otherKey = RSA.Create(2048);
            // Signs exactly that text with SHA-256 and PKCS#1 padding, so the only thing wrong is
            // the key.
            byte[] sign = otherKey.SignData(Encoding.ASCII.GetBytes("5-A-G-B-2-1-M-7-eBrowser-33"), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            WriteFile(Convert.ToBase64String(sign));
            var tools = new ProductConfigurationFileTools { filePath = _path };

            // The file still reads; only the sign check fails.
            Assert.True(tools.DeserializeFile());
            Assert.False(tools.IsValidFile());
        }

        [Fact]
        public void AMissingFileIsNotRead()
        {
            var tools = new ProductConfigurationFileTools { filePath = _path };

            Assert.False(tools.DeserializeFile());
            // After a failed read, file stays null and HasModule answers false instead of
            // throwing.
            Assert.Null(tools.file);
            Assert.False(tools.HasModule(7));
        }
    }
}
