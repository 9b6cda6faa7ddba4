/*
 * Plain data classes for service replies: an access token with its expiry value, and a response
 * code with its message.
 */
using System.Reflection;

namespace ProductServices.ClientInterface
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class AccessTokenResponse
    {
        public string token { get; set; }
        public int expires { get; set; }
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class BaseResponse
    {
        public int ResponseCode { get; set; }

        public string ResponseMessage { get; set; }

    }
}
