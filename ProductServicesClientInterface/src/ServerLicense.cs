/*
 * Declares the request and response objects exchanged with the license and product service, mostly
 * as plain property bags for System.Text.Json. Each response derives from BaseResponse and adds
 * only its own payload. Constructors create empty lists and set flag defaults, so fields missing
 * from a JSON payload keep those values instead of null or false. The fixed license offers share
 * one FixedLicenseBaseData; rentals and subscriptions add an Expires date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Reflection;

namespace ProductServices.ClientInterface
{
    /// <summary>
    /// Request checked before a module may start. It carries both the client and the server device
    /// identity along with the pool and the activation key.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class IsAllowedToStartRequest
    {
        /// <summary>
        /// String and string are the same type, so the mixed spelling in this class has no effect
        /// on the JSON.
        /// </summary>
        public String ActivationKey { get; set; }

        public String PoolIdentifier { get; set; }

        public String ClientDeviceId { get; set; }

        public string ServerDeviceId { get; set; }

        public string ServerIpAddress { get; set; }

        public string OperatingSystem { get; set; }

        public string ClientSwVersion { get; set; }

        /// <summary>
        /// Tells the service whether the start is checked against a network pool or a fixed
        /// activation.
        /// </summary>
        public bool IsNetworkLicense { get; set; }

        public int ModuleId { get; set; }

        public int Version { get; set; }

    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class IsAllowedToStartResponse : BaseResponse
    {

        /// <summary>
        /// A bool defaults to false, so a response body without IsAllowed deserializes as not
        /// allowed.
        /// </summary>
        public bool IsAllowed { get; set; }
    };


    // Response from Get Pool List    
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetLicensePoolsResponse : BaseResponse
    {

        //the list of License Pools
        public List<String> Pools { get; set; }
    };



    // Request for License File
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetServerLicenseRequest
    {
        
        //name of the license pool from - server
        public string Pool { get; set; }

        
        /// <summary>
        /// Version is an integer in these requests, while ModuleVersionInfoResponse and
        /// SendErrorReportRequest carry versions as strings.
        /// </summary>
        public int Version { get; set; }

        //canonical identifier of the client device 
        public string DeviceId { get; set; }

        //we only want to change the device id or the number of floating licenses inside an existing license
        //wit the following flag we block any other operations
        public bool DownloadOnly { get; set; }

        /// <summary>
        /// Defaults to false when the JSON leaves this field out.
        /// </summary>
        public bool OfflineMode { get; set; }

        /// <summary>
        /// System.Text.Json calls this parameterless constructor and then sets each property
        /// present in the JSON. The value assigned below therefore survives only when the payload
        /// omits the field.
        /// </summary>
        [JsonConstructor]
        public GetServerLicenseRequest()
        {
            OfflineMode = false;
        }
    }


    // Response from Get license    
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetServerLicenseResponse : BaseResponse
    {

        /// <summary>
        /// The license file travels as one string, not as a structured object.
        /// </summary>
        public string LicenseFile
        {
            get; set;
        }


    };

    // Request for License File
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetFixedLicenseRequest
    {
        /// <summary>
        /// This request carries no pool, only the device identifier and a version.
        /// </summary>
        public int Version { get; set; }

        //canonical identifier of the client device 
        public string DeviceId { get; set; }

    }


    // Response from Get license    
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetFixedLicenseResponse : BaseResponse
    {

        public string LicenseFile
        {
            get; set;
        }


    };


    /// <summary>
    /// Identifies the license to give back by the pair of pool and device.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ReleaseServerLicenseRequest
    {
        public string Pool { get; set; }

        public string DeviceId { get; set; }

    }


    /// <summary>
    /// Adds nothing to BaseResponse; the outcome travels only in the inherited members.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ReleaseServerLicenseResponse : BaseResponse
    {

    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetProductListRequest
    {
        public int Version { get; set; }

        //canonical identifier of the client device 
        public string DeviceId { get; set; }

        /// <summary>
        /// Created empty by the constructor, so a request built without a filter sends an empty
        /// list rather than null.
        /// </summary>
        public List<int> ModuleFilter { get; set; }        

        [JsonConstructor]
        public GetProductListRequest()
        {
            this.ModuleFilter = new List<int>();
        }


    }


    /// <summary>
    /// Fields shared by the permanent, rental and subscription offers in GetProductListResponse.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class FixedLicenseBaseData
    {
        /// <summary>
        /// ProductId, LicenseContractDataId, Span and Version also appear in
        /// ActivateDeactivateData, so one offer can be echoed back to activate or deactivate it.
        /// </summary>
        public int ProductId { get; set; }

        public int Span { get; set; }   

        public int Version { get; set; }    

        public int  LicenseContractDataId { get; set; }


        public string ProductName { get; set; }

        /// <summary>
        /// True when this device already holds an activation of the offer.
        /// </summary>
        public bool IsActivatedToThisDevice { get; set; }

        /// <summary>
        /// CountTotal and CountAvailable are independent integers; nothing here keeps
        /// CountAvailable at or below CountTotal.
        /// </summary>
        public int CountTotal { get; set; }

        public int CountAvailable {  get; set; }
    };


    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class FixedLicensePermanent
    {
        /// <summary>
        /// Created in the constructor, so a new permanent offer is never missing BaseData, though a
        /// JSON null would replace it with null.
        /// </summary>
        public FixedLicenseBaseData BaseData { get; set; }

        public FixedLicensePermanent()
        {
            BaseData = new FixedLicenseBaseData();
        }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class FixedLicenseRental
    {
        public FixedLicenseBaseData BaseData { get; set; }

        /// <summary>
        /// DateTime with no offset information, so the time zone is whatever the sender put into
        /// the JSON text.
        /// </summary>
        public DateTime Expires { get; set; }

        public FixedLicenseRental()
        {
            BaseData = new FixedLicenseBaseData();
        }
    }


    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class FixedLicenseSubscription
    {
        public FixedLicenseBaseData BaseData { get; set; }

        /// <summary>
        /// Same shape as FixedLicenseRental; only the list a subscription sits in tells the two
        /// apart.
        /// </summary>
        public DateTime Expires { get; set; }

        public FixedLicenseSubscription()
        {
            BaseData = new FixedLicenseBaseData();
        }
    }



    /// <summary>
    /// The offers come as three separate lists, one per license kind, and not as one list with a
    /// kind field.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetProductListResponse : BaseResponse
    {
        public List<FixedLicensePermanent> Permanents { get; set; }

        public List<FixedLicenseRental> Rentals { get; set; }

        public List<FixedLicenseSubscription> Subscriptions { get; set; }

        /// <summary>
        /// Each list starts empty, so a kind missing from the JSON reads as an empty list. An
        /// explicit JSON null still sets it to null.
        /// </summary>
        public GetProductListResponse()
        {
            Permanents = new List<FixedLicensePermanent>();
            Rentals = new List<FixedLicenseRental>();
            Subscriptions = new List<FixedLicenseSubscription>();
        }

    }


    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ActivateDeactivateData
    {

        /// <summary>
        /// One activation or deactivation step. ProductId, LicenseContractDataId, Span and Version
        /// select the offer, in the same way as in FixedLicenseBaseData.
        /// </summary>
        public int ProductId { get; set; }

        public int LicenseContractDataId { get; set; }

        //activate or deactivate
        public bool Activate { get; set; }

        public int Span { get; set; }

        public int Version { get; set; }

    }







    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ActivateDeactivateFixedLicenseRequest
    {
        /// <summary>
        /// One request can carry several steps in Data, or act on everything through
        /// DeactivateAllLicenses or on one module through DeactivateModule.
        /// </summary>
        public String DeviceId { get; set; }

        public int Version { get; set; }

        //config specific
        public String ActivationId { get; set; }

        public List<ActivateDeactivateData> Data { get; set; }

        public bool DeactivateAllLicenses { get; set; }


        public int DeactivateModule { get; set; }

        public bool AllowDeactivationIfModuleIsPartOfBundle { get; set; }

        public bool OfflineMode { get; set; }

        /// <summary>
        /// The defaults below apply whenever the JSON omits a field. With
        /// AllowDeactivationIfModuleIsPartOfBundle starting true, an older payload without that
        /// field still permits deactivating a module that belongs to a bundle.
        /// </summary>
        [JsonConstructor]
        public ActivateDeactivateFixedLicenseRequest()
        {
            DeactivateAllLicenses = false;
            // 0 is the default when no single module is named.
            DeactivateModule = 0;
            AllowDeactivationIfModuleIsPartOfBundle = true;
            OfflineMode = false;

            // Starts as an empty step list, so a request without steps sends [] rather than null.
            Data = new List<ActivateDeactivateData>();
        }

    }


    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ActivateDeactivateFixedLicenseResponse : BaseResponse
    {


    };

    // Response from Get license usage report    
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetFixedLicenseUsageReportResponse : BaseResponse
    {
        /// <summary>
        /// The usage report arrives as one string.
        /// </summary>
        public string LicenseUsageReport
        {
            get; set;
        }


    };

    // Product Config File
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetProductConfigurationFileRequest
    { 

        //name of the license pool from - server
        public string Pool { get; set; }


        /// <summary>
        /// Sent together with Pool to request the product configuration file.
        /// </summary>
        public int Version { get; set; }

    }


    // Response from Get Product Config File
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetProductConfigurationFileResponse : BaseResponse
    {

        public string ProductConfigurationFile
        {
            get; set;
        }


    };

    // Response from Is using old EAC licensing
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class IsUsingOldEacLicensingResponse : BaseResponse
    {
        /// <summary>
        /// One flag inside the response, defaulting to false when absent.
        /// </summary>
        public bool IsUsingOldEacLicensing
        {
            get; set;
        }


    };

    // Request for available license types
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetLicenseTargetTypesRequest
    {
        public int Version { get; set; }


    }

    // Response from Get license target types
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetLicenseTargetTypesResponse : BaseResponse
    {
        /// <summary>
        /// Two separate flags, so a response can report network licenses, fixed licenses, both or
        /// neither.
        /// </summary>
        public bool HasNetworkLicenses { get; set; }

        public bool HasFixedLicenses { get; set; }
    }



    // Request if module is activated
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class IsFixedLicenseActivatedRequest
    {
        public int Version { get; set; }

        /// <summary>
        /// The module whose activation on DeviceId is queried.
        /// </summary>
        public int ModuleId { get; set; }

        //canonical identifier of the client device 
        public string DeviceId { get; set; }

    }

    // Response from Is activated  
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class IsFixedLicenseActivatedResponse : BaseResponse
    {

        /// <summary>
        /// Activated and ActivatedForOlderVersion are independent flags, and both default to false
        /// when absent from the JSON.
        /// </summary>
        public bool Activated { get; set; }

        public bool ActivatedForOlderVersion { get; set; }

    }

    // Request for activation the fixed license
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ActivateFixedLicenseRequest
    {
        //canonical identifier of the client device 
        public string DeviceId { get; set; }

        public int Version { get; set; }

        //config specific
        public String ActivationId { get; set; }

        /// <summary>
        /// Activates one module, unlike ActivateDeactivateFixedLicenseRequest, which carries a list
        /// of steps.
        /// </summary>
        public int Module { get; set; }

    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    // Request for activation the fixed license for Activation service
    public class ActivateeShareLicenseRequest
    {
        //canonical identifier of the client device 
        public string DeviceId { get; set; }

        public int Version { get; set; }

        //config specific
        public String ActivationId { get; set; }

        /// <summary>
        /// CountFloatingLicenses and CountNamedLicenses ask for separate numbers of floating and
        /// named licenses in one activation.
        /// </summary>
        public int CountFloatingLicenses { get; set; }

        public int CountNamedLicenses { get; set; }

    }


    // Response from Activate
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ActivateeShareLicenseResponse : BaseResponse
    {

        /// <summary>
        /// Returns the counts beside a success flag, so the caller can compare them with what it
        /// asked for.
        /// </summary>
        public bool ServerLicenseSuccess { get; set; }
        public int CountFloatingLicenses { get; set; }
        public int CountNamedLicenses { get; set; }
    }

    // Response from Activate
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ActivateFixedLicenseResponse : BaseResponse
    {


    };

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    // Request Version Info for specified Module
    public class ModuleVersionInfoRequest
    {
        /// <summary>
        /// Selects the module whose version information is returned.
        /// </summary>
        public int Module { get; set; }

    }
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    // Response from Module Version Info
    public class ModuleVersionInfoResponse : BaseResponse
    {

        /// <summary>
        /// Version is a string here and comes with a DownloadLink, both in
        /// ModuleVersionInfoResponse.
        /// </summary>
        public string Version { get; set; }
        public string DownloadLink { get; set; }

    }

    // report error from client 
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class SendErrorReportRequest
    {
        /// <summary>
        /// Command is the only field SendErrorReportRequest has that SendSupportRequestRequest
        /// lacks; the remaining fields match by name and type.
        /// </summary>
        public string Command { get; set; }

        public string UserDescription { get; set; }

        public string ApplicationType { get; set; }

        public string Version { get; set; }             //client version

        public string AdditionalVersion { get; set; }

        public string OperatingSystem { get; set; }     //client operating system

        public string Application { get; set; }

        public string Email { get; set; }               //Email to answer 
    }
   
    // report support request from client 
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class SendSupportRequestRequest
    {
        /// <summary>
        /// Same fields as SendErrorReportRequest apart from Command.
        /// </summary>
        public string UserDescription { get; set; }

        public string ApplicationType { get; set; }

        public string Version { get; set; }             //client version

        public string AdditionalVersion { get; set; }

        public string OperatingSystem { get; set; }     //client operating system

        public string Application { get; set; }

        public string Email { get; set; }               //Email to answer 
    }



    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    // and Response from error report
    public class SendErrorReportResponse : BaseResponse
    {
        /// <summary>
        /// The response holds a single URL string for an attachment.
        /// </summary>
        public string AttachmentFileUrl { get; set; }
    }



    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    // and Response from support request
    public class SendSupportRequestResponse : BaseResponse
    {
        public string AttachmentFileUrl { get; set; }

    }






    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    // Request for accesskey to service content
    public class AccessKeyRequest
    {

        /// <summary>
        /// Names the content the access key is requested for, together with the application,
        /// version, operating system and device that ask.
        /// </summary>
        public string ContentToAccess { get; set; }

        public string Application { get; set; }

        public int Version { get; set; }

        public string AdditionalVersion { get; set; }

        public string OperatingSystem { get; set; }

        public string DeviceId { get; set; }

    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    // Response from accesskey service content
    public class AccessKeyResponse : BaseResponse
    {

        /// <summary>
        /// The key is returned as a plain string.
        /// </summary>
        public string AccessKey { get; set; }

    }





    // Request for uploading a usage log
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class UploadColUsageLogRequest
    {

        /// <summary>
        /// The log file content travels as Base64 text in a JSON string, beside its file name, its
        /// pool and the server version.
        /// </summary>
        public String LogFileBase64 { get; set; }
        public String OriginalFileName { get; set; }
        public String LicensePool { get; set; }
        public string ServerVersion { get; set; }


    }

    // Response from UploadColUsageLog    
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class UploadColUsageLogResponse : BaseResponse
    {

        /// <summary>
        /// Count of rows the service reports as added from the uploaded log.
        /// </summary>
        public int AddedRows { get; set; }
    }
    // Command Start Page content Legacy structure

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    // Request for Startpage news content
    public class LegacyStartPageContentRequest
    {

        public string DeviceId { get; set; }

        public string OperatingSystem { get; set; }

        public int Version { get; set; }

        public string Language { get; set; }

        /// <summary>
        /// False unless the request sets it, which the constructor ensures when the JSON omits the
        /// field.
        /// </summary>
        public bool PreviewMode { get; set; }

        [JsonConstructor]
        public LegacyStartPageContentRequest()
        {
            PreviewMode = false;
        }
    }


    // News entry of startpage content    
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class LegacyStartPageNewsConfig 
    {

        /// <summary>
        /// Configuration of one news entry: an integer classification, the HtmlFile to show, and
        /// layout flags for pinning and small box display.
        /// </summary>
        public int Classification { get; set; }
        public string HtmlFile { get; set; }
        public bool Pinned { get; set; }
        public bool IsSmallBox { get; set; }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class LegacyStartPageNewsAttachment
    {

        /// <summary>
        /// A named attachment whose content travels as a string.
        /// </summary>
        public string Name { get; set; }
        public string Content { get; set; }

        
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    // Response from startpag content    
    public class LegacyStartPageContentResponse : BaseResponse
    {
        public List<LegacyStartPageNewsConfig> NewsConfig { get; set; }
        public List<LegacyStartPageNewsAttachment> Attachments { get; set; }

        /// <summary>
        /// The lists start empty so a response without news or attachments reads as empty rather
        /// than null.
        /// </summary>
        [JsonConstructor]
        public LegacyStartPageContentResponse()
        {
            NewsConfig = new List<LegacyStartPageNewsConfig>();
            Attachments = new List<LegacyStartPageNewsAttachment>();
        }
    }


    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetModuleListRequest
    {
        /// <summary>
        /// Unlike the other properties, this name starts with a lowercase letter, so its JSON key
        /// is poolIdentifier.
        /// </summary>
        public string poolIdentifier { get; set; }

        public int Version { get; set; }
    }

    // Response from Get Module List    
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class GetModuleListResponse : BaseResponse
    {
        public bool IsUsingCOL { get; set; }
        /// <summary>
        /// Each entry pairs an int with a string. System.Text.Json writes a Tuple through its
        /// public Item1 and Item2 properties.
        /// </summary>
        public List<Tuple<int, String>> Modules { get; set; }

        /// <summary>
        /// Starts with an empty module list, so an empty response gives [] rather than null.
        /// </summary>
        public GetModuleListResponse()
        {
            this.Modules = new List<Tuple<int, string>>();
        }

    }



    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class IsUsingSubscriptionLicenseRequest
    {
        /// <summary>
        /// Only the application name is sent; the reply is the single flag in
        /// IsUsingSubscriptionLicenseResponse.
        /// </summary>
        public string Application { get; set; }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class IsUsingSubscriptionLicenseResponse : BaseResponse
    {
        public bool IsUsingSubscriptionLicense { get; set; }        
    }


}
