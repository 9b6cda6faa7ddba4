/*
 * Defines the XML shape of a license file, which XmlSerializer reads and writes. The root
 * LicenseFile holds an Info header, optional Settings and a Modules list. Each LicenseFileModule
 * holds repeated License entries whose values are written as XML attributes. The ShouldSerialize
 * methods follow the XmlSerializer naming convention and drop optional parts from the output: an
 * empty SentinelSerial or Pool, a Group that is not positive, and the whole Settings block when
 * Info.FileTarget is "Fixed".
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;

namespace ProductServices.ClientInterface
{
    [Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class LicenseFileInfo
    {

        
        /// <summary>
        /// Customer has no ShouldSerialize method, so it is always written, and an unset customer
        /// appears as 0.
        /// </summary>
        public int Customer { get; set; }
        public string Generated { get; set; }
        public string Author { get; set; }
        public string DeviceId { get; set; }
        public string SentinelSerial { get; set; }
        public string Pool { get; set; }

        /// <summary>
        /// ExpireDate and Generated are plain strings, and nothing here parses them, so their
        /// format is whatever the writer of the file used.
        /// </summary>
        public string ExpireDate { get; set; }
        /// <summary>
        /// LicenseFile.ShouldSerializeSettings reads FileTarget; the value "Fixed" removes the
        /// Settings element from the output.
        /// </summary>
        public string FileTarget { get; set; }
        public int FileVersion {get ; set; }
        public string Sign { get; set; }


        
        /// <summary>
        /// XmlSerializer needs this parameterless constructor. FileVersion starts at 1, and a
        /// FileVersion element in the XML being read overwrites it.
        /// </summary>
        public LicenseFileInfo()
        {
            this.FileVersion = 1;
        }


        /// <summary>
        /// ExpireDate and Sign are not parameters here and stay null. XmlSerializer omits null
        /// string members, so they are absent from the output until they are set.
        /// </summary>
        public LicenseFileInfo( int customer, string generated, string author, string deviceid, string filetarget, string sentinelserial, string pool)
        {
            this.Customer = customer;
            this.Generated = generated;
            this.Author = author;
            this.DeviceId = deviceid;
            this.FileTarget = filetarget;
            this.SentinelSerial = sentinelserial;
            this.Pool = pool;
            this.FileVersion = 1;
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeSentinelSerial before writing SentinelSerial. Null or
        /// "" returns false, so an empty serial is not written and reads back as null.
        /// </summary>
        public bool ShouldSerializeSentinelSerial()
        {
            return SentinelSerial != null && SentinelSerial.Length > 0;
        }

        /// <summary>
        /// Same rule for Pool: Pool = "" writes no Pool element.
        /// </summary>
        public bool ShouldSerializePool()
        {
            return Pool != null && Pool.Length > 0;
        }

    }



    [Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class LicenseFileSettings
    {
        public int MaxBorrowTime { get; set; }

        public LicenseFileSettings() { }

        public LicenseFileSettings(int maxborrow)
        {
            this.MaxBorrowTime = maxborrow;
        }
    }


    [Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class LicenseFileModuleLicense
    {
        /// <summary>
        /// These attributes sit on each License element. Count is an int with no ShouldSerialize
        /// method, so it is always written, including 0.
        /// </summary>
        [XmlAttribute()]
        public string Span { get; set; }
        [XmlAttribute()]
        public string Type { get; set; }
        [XmlAttribute()]
        public int Count { get; set; }
        [XmlAttribute()]
        public string Version { get; set; }
        [XmlAttribute()]
        public string Start { get; set; }
        [XmlAttribute()]
        public string Expires { get; set; }




        public LicenseFileModuleLicense() { }

        public LicenseFileModuleLicense(string span, int count, string version, string start, string expires, string type)
        {
            this.Span = span;
            this.Count = count;
            this.Version = version;
            this.Start = start;
            this.Expires = expires;
            this.Type = type;
        }
    }


    [Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class LicenseFileModule
    {
        [XmlAttribute()]
        public string Name { get; set; }

        [XmlAttribute()]
        public int Id { get; set; }


        [XmlAttribute()]
        public int Group { get; set; }

        /// <summary>
        /// Each list entry becomes a repeated License element directly inside Module, with no
        /// wrapping list element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "License")]
        public List<LicenseFileModuleLicense> ModuleLicense { get; set; }

        public string Sign { get; set; }



        /// <summary>
        /// The list starts empty, so a Module read without any License elements gives an empty list
        /// rather than null.
        /// </summary>
        public LicenseFileModule()
        {
            ModuleLicense = new List<LicenseFileModuleLicense>();
        }

        /// <summary>
        /// Keeps the caller's list itself, so later changes to that list show up here, and passing
        /// null leaves ModuleLicense null. Id and Group stay 0, which means Group is not written.
        /// </summary>
        public LicenseFileModule(string name, string sign, List<LicenseFileModuleLicense> moduleLicense)
        {
            this.Name = name;
            this.Sign = sign;
            this.ModuleLicense = new List<LicenseFileModuleLicense>();
            this.ModuleLicense = moduleLicense;
        }

        /// <summary>
        /// Group is written only when it is above 0; for 0 or a negative value the attribute is
        /// dropped and reads back as 0.
        /// </summary>
        public bool ShouldSerializeGroup() //we need to serialize it in some cases only
        {
            return this.Group > 0;
        }
    }


    [Serializable()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class LicenseFile
    {
        public LicenseFileInfo Info { get; set; }
        
        public LicenseFileSettings Settings { get; set; }

        /// <summary>
        /// Serialized as a Modules element containing one Module element per entry. The constructor
        /// does not create this list, so it stays null until it is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(ElementName = "Modules")]
        [System.Xml.Serialization.XmlArrayItemAttribute(ElementName = "Module")]
        public List<LicenseFileModule> Modules {get;set;}

        public string Sign { get; set; }




        public LicenseFile()
        {
        }

        /// <summary>
        /// Info and Info.FileTarget must be set before serializing, otherwise this call throws a
        /// NullReferenceException. CompareTo is culture-sensitive and case matters: "Fixed" gives
        /// false and omits Settings, while "fixed", "Server" or "" give true.
        /// </summary>
        public bool ShouldSerializeSettings()
        {
            if (Info.FileTarget.CompareTo("Fixed") == 0)
            {
                return false; 
            }
            else
            {
                return true;
            }
        }

              

    }


}
