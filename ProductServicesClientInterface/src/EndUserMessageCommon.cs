/*
 * Request and response shapes for the end-user message call. The request carries a device ID, a
 * version, a module list and a language code, and the response adds a title, message text, link,
 * identifier and image text to the base response fields.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json.Serialization;

namespace ProductServices.ClientInterface
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class EndUserMessageRequest  
    {
        public string DeviceId { get; set; }
        public int Version {  get; set; }
        public List<int> Modules { get; set; }
        public string LanguageCode { get; set; } 
        
        [JsonConstructor]
        public EndUserMessageRequest()
        {
            // Starts with an empty list, so a request built without modules serializes an empty
            // array rather than null.
            Modules = new List<int>();
        }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class EndUserMessageResponse : BaseResponse
    {
        public string Title { get; set; }
        public string Message {  get; set; }
        public string LinkUrl { get; set; } 
        public string LinkText { get; set; }
        public string GUID { get; set; }     
        public string Image { get; set; }  
    }
}
