/*
 * Describes a signed product configuration as an XML-serializable tree: customer and author info,
 * a list of modules with name and id, and a signature string. ProductConfigurationFileTools loads
 * that tree from filePath with XmlSerializer. It rebuilds the text the signature covers and checks
 * it through ClientInterfaceTools.IsValidEncryption, and it answers whether a module id is
 * present. DeserializeFile must succeed before IsValidFile gives a result.
 */
namespace ProductServices.ClientInterface
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    //-----------------------------------------------------------------------
    [Serializable()]
    public class ProductConfigurationFileInfo
    {
        public Int32 Customer { get; set; }
        public string CustomerName { get; set; }
        public string Generated { get; set; }
        public string Author { get; set; }

        public Int32 Version { get; set; }

        public Int32 FileVersion { get; set; }

        public ProductConfigurationFileInfo()
        {
            // New instances start at file version 1. During deserialization, a FileVersion element
            // in the XML overwrites it.
            FileVersion = 1;
        }

        public ProductConfigurationFileInfo(Int32 customer, string customerName, string generated, string author)
        {
            Customer = customer;
            Generated = generated;
            Author = author;
            CustomerName = customerName;
            FileVersion = 1;
        }
    };

    //-----------------------------------------------------------------------
    [Serializable()]
    public class ProductConfigurationModule
    {
        /// <summary>
        /// Name and Id are written as attributes of each Module element rather than as child
        /// elements.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public Int32 Id { get; set; }

        public ProductConfigurationModule()
        {
        }

        public ProductConfigurationModule(string name, Int32 id, string sign)
        {
            Name = name;
            Id = id;
        }
    };

    //-----------------------------------------------------------------------
    [Serializable()]
    public class ProductConfigurationFile
    {
        public ProductConfigurationFileInfo Info { get; set; }

        /// <summary>
        /// Serialized as one Modules element whose children are each named Module.
        /// </summary>
        [XmlArrayItem(ElementName = "Module")]
        [XmlArray(ElementName = "Modules")]
        public List<ProductConfigurationModule> Modules { get; set; }
        public string Sign { get; set; }
    };

    public class ProductConfigurationFileTools
    {
        public string fileString = string.Empty;
        public string filePath = string.Empty;
        public ProductConfigurationFile file;

        //-------------------------------------------------------------------------------
        public bool DeserializeFile()
        {
            StreamReader reader = null;
            try
            {
                var serializer = new XmlSerializer(typeof(ProductConfigurationFile));
                // A missing file or malformed XML returns false and leaves file unchanged; the
                // finally block closes the reader either way.
                reader = new StreamReader(filePath);
                file = (ProductConfigurationFile)serializer.Deserialize(reader);
                return true;
            }
            catch
            {
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }
            return false;
        }

        //-------------------------------------------------------------------------------
        public bool IsValidFile()
        {
            // Needs a loaded file: with file null, reading file.Sign throws.
            return ClientInterfaceTools.IsValidEncryption(GetStringForSign(file), file.Sign);
        }

        public static string GetStringForSign(ProductConfigurationFile data)
        {
            try
            {
                // Example: customer 7, name N, generated G, author X, version 2, file version 1,
                // plus one module M with id 5, gives "7-N-G-X-2-1" then "-M-5", so
                // "7-N-G-X-2-1-M-5".
                var tmp1 = $"{data.Info.Customer}-{data.Info.CustomerName}-{data.Info.Generated}-{data.Info.Author}-{data.Info.Version}-{data.Info.FileVersion}";
                var tmp2 = string.Empty;

                // Modules are appended in list order, so reordering them changes the string. A
                // null Info or Modules list lands in the catch and yields an empty string.
                foreach (ProductConfigurationModule module in data.Modules)
                {
                    tmp2 += $"-{module.Name}-{module.Id}";
                }

                return tmp1 + tmp2;

            }
            catch
            {
            }
            return string.Empty;
        }

        public bool HasModule(Int32 moduleId)
        {
            try
            {
                // Without a loaded file or module list the answer is false.
                if (file == null || file.Modules == null)
                {
                    return false;
                }
                foreach (var d in file.Modules)
                {
                    if (d.Id == moduleId)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
            }
            return false;
        }
    };
}
