/*
 * Classes that XmlSerializer maps to and from a license file. The root ColLicenseFile holds info,
 * settings, permanent modules, a price list and a set of licenses with start and expiry.
 * Properties marked XmlAttribute become attributes, and list properties marked XmlElement repeat
 * one element per item with no wrapper. The Permanent list is wrapped, with Module items inside.
 * ShouldSerialize methods, which the serializer finds by name, leave out empty optional parts.
 * Several levels carry their own Sign string, and the parameterless constructors are the ones the
 * serializer uses to create objects.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;

namespace ProductServices.ClientInterface
{
    /// <summary>
    /// Header data of the file. Both constructors set FileVersion to 1, so a document without that
    /// element still reads as version 1.
    /// </summary>
    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ColLicenseFileInfo
    {
        public int Customer { get; set; }

        public string Generated { get; set; }

        public string Author { get; set; }

        public string DeviceId { get; set; }

        public string SentinelSerial { get; set; }

        public string Pool { get; set; }

        public string ExpireDate { get; set; }

        public string FileTarget { get; set; }

        public int FileVersion { get; set; }

        public string Sign { get; set; }

        public ColLicenseFileInfo()
        {
            FileVersion = 1;
        }

        public ColLicenseFileInfo(int customer, string generated, string author, string deviceid, string filetarget, string sentinelserial, string pool)
        {
            Customer = customer;
            Generated = generated;
            Author = author;
            DeviceId = deviceid;
            FileTarget = filetarget;
            SentinelSerial = sentinelserial;
            Pool = pool;

            FileVersion = 1;
        }

        /// <summary>
        /// SentinelSerial is written only when it has text. Null and empty both leave the element
        /// out, and reading a file without it leaves the property null.
        /// </summary>
        public bool ShouldSerializeSentinelSerial()
        {
            return ((SentinelSerial != null) && (SentinelSerial.Length > 0));
        }

        /// <summary>
        /// Same rule as SentinelSerial, applied to Pool.
        /// </summary>
        public bool ShouldSerializePool()
        {
            return ((Pool != null) && (Pool.Length > 0));
        }
    }

    /// <summary>
    /// Holds MaxBorrowTime, which stays 0 when the parameterless constructor is used and the
    /// element is absent.
    /// </summary>
    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ColLicenseFileSettings
    {
        public int MaxBorrowTime { get; set; }

        public ColLicenseFileSettings()
        {

        }

        public ColLicenseFileSettings(int maxborrow)
        {
            MaxBorrowTime = maxborrow;
        }
    }

    /// <summary>
    /// One module license stored entirely as attributes on its element. The constructor takes type
    /// as its last argument, although Type is declared second.
    /// </summary>
    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ColLicenseFileModuleLicense
    {
        [XmlAttribute]
        public string Span { get; set; }

        [XmlAttribute]
        public string Type { get; set; }

        [XmlAttribute]
        public int Count { get; set; }

        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public string Start { get; set; }

        [XmlAttribute]
        public string Expires { get; set; }

        public ColLicenseFileModuleLicense()
        {

        }

        public ColLicenseFileModuleLicense(string span, int count, string version, string start, string expires, string type)
        {
            Span = span;
            Count = count;
            Version = version;
            Start = start;
            Expires = expires;
            Type = type;
        }
    }

    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ColLicenseFileModule
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        /// <summary>
        /// Each item is written as a repeated License element directly inside the module element,
        /// with no wrapping list element.
        /// </summary>
        [XmlElement("License")]
        public List<LicenseFileModuleLicense> ModuleLicense { get; set; }

        public string Sign { get; set; }

        public ColLicenseFileModule()
        {
            // Starts empty so that a module built in code, or read without License elements, has a
            // list rather than null.
            ModuleLicense = new List<LicenseFileModuleLicense>();
        }

        public ColLicenseFileModule(string name, string sign, List<LicenseFileModuleLicense> moduleLicense)
        {
            Name = name;
            Sign = sign;

            ModuleLicense = new List<LicenseFileModuleLicense>();
            ModuleLicense = moduleLicense;
        }
    }

    /// <summary>
    /// A price tied to one version, written as attributes of a VersionPrice element.
    /// </summary>
    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PriceListHistoryData
    {
        [XmlAttribute]
        public int Version { get; set; }

        [XmlAttribute]
        public int Price { get; set; }

        public PriceListHistoryData()
        {
        }

        public PriceListHistoryData(int version, int price)
        {
            Version = version;
            Price = price;
        }
    }

    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PriceListData
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string Group { get; set; }

        [XmlAttribute]
        public int Price { get; set; }

        /// <summary>
        /// Repeated VersionPrice elements sit directly under the module element. Only the
        /// four-argument constructor creates this list; the parameterless one does not.
        /// </summary>
        [XmlElement("VersionPrice")]
        public List<PriceListHistoryData> VersionPrice { get; set; }

        public PriceListData()
        {
        }

        public PriceListData(string Name, int Id, string Group, int Price)
        {
            this.Name = Name;
            this.Id = Id;
            this.Group = Group;
            this.Price = Price;
            VersionPrice = new List<PriceListHistoryData>();
        }

        /// <summary>
        /// Group is left out when it is null or empty.
        /// </summary>
        public bool ShouldSerializeGroup()
        {
            return !string.IsNullOrEmpty(Group);
        }
    }

    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PriceList
    {
        /// <summary>
        /// Each price entry appears as a repeated Module element; the element name comes from this
        /// attribute, not from the type name.
        /// </summary>
        [XmlElement("Module")]
        public List<PriceListData> Prices { get; set; }

        public string Sign { get; set; }

        public PriceList()
        {
            Prices = new List<PriceListData>();
        }

        /// <summary>
        /// Keeps the given list as it is. Passing null leaves Prices null, which
        /// ShouldSerializeColPrices treats as empty.
        /// </summary>
        public PriceList(List<PriceListData> priceList)
        {
            Prices = priceList;
        }
    }

    /// <summary>
    /// A license entry without a version, written as attributes of a License element.
    /// </summary>
    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ColData
    {
        [XmlAttribute]
        public string Type { get; set; }

        [XmlAttribute]
        public int Count { get; set; }

        [XmlAttribute]
        public string Start { get; set; }

        [XmlAttribute]
        public string Expires { get; set; }

        public ColData()
        {
        }

        public ColData(string type, int count, string start, string expires)
        {
            Count = count;
            Start = start;
            Expires = expires;
            Type = type;
        }
    }

    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Cols
    {
        [XmlElement("License")]
        public List<ColData> ColLicenseData { get; set; }
        public string Sign { get; set; }

        public Cols()
        {
            ColLicenseData = new List<ColData>();
        }
        public Cols(List<ColData> colLicenses)
        {
            ColLicenseData = colLicenses;
        }

        /// <summary>
        /// A null or empty list writes no License elements, but the Cols element and its Sign can
        /// still be written.
        /// </summary>
        public bool ShouldSerializeColLicenseData()
        {
            if ((ColLicenseData == null) || (ColLicenseData.Count == 0))
            {
                return false;
            }

            return true;
        }
    }


    [System.Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ColLicenseFile
    {
        /// <summary>
        /// Every part is created up front, so the ShouldSerialize checks and any code that fills
        /// the file start from empty objects rather than null.
        /// </summary>
        public LicenseFileInfo Info { get; set; } = new LicenseFileInfo();
        public LicenseFileSettings Settings { get; set; } = new LicenseFileSettings();

        /// <summary>
        /// Written as a Permanent wrapper element that holds one Module element per entry.
        /// </summary>
        [XmlArray(ElementName = "Permanent")]
        [XmlArrayItem(ElementName = "Module")]
        public List<LicenseFileModule> Permanents { get; set; } = new List<LicenseFileModule>();

        [XmlElement("PriceList")]
        public PriceList ColPrices { get; set; } = new PriceList();
        [XmlElement("Cols")]
        public Cols ColLicenses { get; set; } = new Cols();
        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public string Sign { get; set; } = string.Empty;

        public ColLicenseFile()
        {
            Info = new LicenseFileInfo();
        }

        /// <summary>
        /// Leaves out the Permanent wrapper when there are no modules.
        /// </summary>
        public bool ShouldSerializePermanents()
        {
            if ((Permanents == null) || (Permanents.Count == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A price list whose Prices is null or empty is left out, along with its Sign.
        /// </summary>
        public bool ShouldSerializeColPrices()
        {
            if ((ColPrices == null) || (ColPrices.Prices == null) || (ColPrices.Prices.Count == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerialize plus the property name, so this decides whether
        /// ColLicenses is written: a Cols element with no licence data is left out.
        /// </summary>
        public bool ShouldSerializeColLicenses()
        {
            if ((ColLicenses == null) || (ColLicenses.ColLicenseData == null) || (ColLicenses.ColLicenseData.Count == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Settings is left out only when Info.FileTarget compares equal to "Fixed". Any other
        /// value, or an empty or null target, keeps it.
        /// </summary>
        public bool ShouldSerializeSettings()
        {
            if (!string.IsNullOrEmpty(Info.FileTarget) && (Info.FileTarget.CompareTo("Fixed") == 0))
            {
                return false;
            }
            return true;
        }
    }
}
