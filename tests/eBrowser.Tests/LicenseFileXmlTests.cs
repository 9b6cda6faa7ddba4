/*
 * Checks the XML form that XmlSerializer gives LicenseFile and ColLicenseFile. Write and Read turn
 * any type into a string and back. MakeLicenseFile builds a file with one module holding one
 * license. The tests check which elements and attributes drop out for a Fixed target with group 0,
 * which stay for a Server target with group 2, and which ColLicenseFile sections appear only once
 * they have content.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using ProductServices.ClientInterface;
using Xunit;

namespace eBrowser.Tests
{
    public class LicenseFileXmlTests
    {
        private static string Write<T>(T data)
        {
            using var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, data);
            return writer.ToString();
        }

        private static T Read<T>(string xml)
        {
            using var reader = new StringReader(xml);
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        /// <summary>
        /// Only the file target and the module group vary between tests; every other value is fixed
        /// here.
        /// </summary>
        private static LicenseFile MakeLicenseFile(string fileTarget, int group)
        {
            var module = new LicenseFileModule("eBrowser", "module-sign", new List<LicenseFileModuleLicense>
            {
                new LicenseFileModuleLicense("Permanent", 2, "25", "2026-01-01", "2027-01-01", "Fixed")
            })
            { Id = 33, Group = group };
            return new LicenseFile
            {
                Info = new LicenseFileInfo(5, "2026-12-14", "author", "device", fileTarget, "", ""),
                Settings = new LicenseFileSettings(30),
                Modules = new List<LicenseFileModule> { module },
                Sign = "file-sign"
            };
        }

        [Fact]
        public void LicenseFileLeavesOutWhatItsRulesExcludeAndReadsBack()
        {
            string xml = Write(MakeLicenseFile("Fixed", 0));
            XElement root = XElement.Parse(xml);
            XElement module = root.Element("Modules").Element("Module");

            // Settings is absent although the file was built with one (30), so for this target the
            // serializer leaves it out.
            Assert.Null(root.Element("Settings"));
            // With group 0 on a Fixed file the Group attribute is not written at all.
            Assert.Null(module.Attribute("Group"));
            Assert.Null(root.Element("Info").Element("Pool"));
            Assert.Null(root.Element("Info").Element("SentinelSerial"));
            Assert.Single(module.Elements("License"));

            LicenseFile back = Read<LicenseFile>(xml);
            Assert.Equal("device", back.Info.DeviceId);
            // FileVersion reads back as 1, a value the test never passes in, so it comes from the
            // type itself.
            Assert.Equal(1, back.Info.FileVersion);
            Assert.Equal(33, back.Modules[0].Id);
            // Group was not written, so it reads back as the int default 0.
            Assert.Equal(0, back.Modules[0].Group);
            // The version is kept as the string "25", not converted to a number.
            Assert.Equal("25", back.Modules[0].ModuleLicense[0].Version);
            Assert.Equal("file-sign", back.Sign);
        }

        [Fact]
        public void LicenseFileForAServerKeepsSettingsAndAGroup()
        {
            XElement root = XElement.Parse(Write(MakeLicenseFile("Server", 2)));

            // For the Server target Settings is written, with its 30 as element text.
            Assert.Equal("30", root.Element("Settings").Element("MaxBorrowTime").Value);
            Assert.Equal("2", root.Element("Modules").Element("Module").Attribute("Group").Value);
        }

        [Fact]
        public void ColLicenseFileWritesOnlySectionsWithContent()
        {
            // A new ColLicenseFile already holds Info and ColLicenses, so the next lines set into
            // them without creating anything.
            var file = new ColLicenseFile();
            file.Info.FileTarget = "Server";
            XElement empty = XElement.Parse(Write(file));

            Assert.Null(empty.Element("Permanent"));
            Assert.Null(empty.Element("PriceList"));
            // An empty file writes none of the Permanent, PriceList or Cols sections.
            Assert.Null(empty.Element("Cols"));

            file.ColLicenses.ColLicenseData.Add(new ColData("Floating", 3, "2026-01-01", "2027-01-01"));
            XElement withCols = XElement.Parse(Write(file));

            // One Cols license is enough to write the Cols section with its Count of 3, while
            // Permanent stays out.
            Assert.Equal("3", withCols.Element("Cols").Element("License").Attribute("Count").Value);
            Assert.Null(withCols.Element("Permanent"));
        }
    }
}
