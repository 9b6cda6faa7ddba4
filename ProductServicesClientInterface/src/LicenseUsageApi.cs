/*
 * Wraps the license usage web service. Login posts the activation key as the user name with an
 * empty password, stores the returned token and works out its UTC expiry from the response's
 * expires seconds. UploadColUsageLog logs in again once that expiry has passed, builds a shared
 * RestClient on first use, and posts the log with the token as a bearer header. Both calls block
 * on RestSharp's async methods and pass non-OK HTTP statuses through HandleHttpError. They report
 * the outcome as a ReturnCode, leaving the failure text in LastErrorMessage, which a successful
 * call clears.
 */
using System;
using System.Net;
using System.Threading;
using RestSharp;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Text.Json;
using System.Net.Http.Headers;
using System.Net.Security;

namespace ProductServices.ClientInterface
{
    //----------------------------------------------------------------------
    /// <summary>
    /// Api interface class for the LicenseUsage service.
    /// </summary>
    public class LicenseUsageApi
    {
        // token expire time (UTC)
        private DateTime LoginExpireTime;

        // RestSharp object used for communication
        private RestClient RestSharpClient;

        // users class is use to send the username and password of the 
        // valid user as a json parameter file into authentication web-api service.
        [ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
        public class Users
        {
            public string Name { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// Sent as the user name by Login, so it must be set before the first call.
        /// </summary>
        public string ActivationKey { get; set; }

        /// <summary>
        /// Holds the last successful login response; uploads send its token as the bearer header.
        /// </summary>
        public AccessTokenResponse TokenData { get; set; }

        public bool UseTestServer { get; set; }
        /// <summary>
        /// When both server flags are set, UseLocalDebugServer wins.
        /// </summary>
        public bool UseLocalDebugServer { get; set; }

        /// <summary>
        /// Empty after a successful call; otherwise holds the text of the last failure.
        /// </summary>
        public string LastErrorMessage { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public LicenseUsageApi()
        {
            UseTestServer = false;
            UseLocalDebugServer = false;
        }

        // BaseUrl
        public string GetBaseAddress()
        {
            // The local debug address takes precedence over the test address, which takes
            // precedence over production. It is read only when the shared client is created, so
            // flag changes take effect after Login clears that client.
            string retval = string.Empty;
            if (UseLocalDebugServer)
                retval = "https://localhost:44312/api/LicenseUsageApi/";
            else
            if (UseTestServer)
                retval = "https://productservicestest.selvotix.com/ProductServicesPortal/Api/LicenseUsageApi/";
            else
                retval = "https://productservices.selvotix.com/ProductServicesPortal/Api/LicenseUsageApi/";

            return retval;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Login to service gateway using activation key
        /// </summary>
        public ReturnCode Login()
        {
            try
            {
                RestClient client = null;
                // Picks the login endpoint with the same precedence as GetBaseAddress, but builds
                // a separate client used only for this request.
                if (UseLocalDebugServer)
                {
                    client = new RestClient("https://localhost:44312/api/LicenseUsageApi/");
                }
                else
                if (UseTestServer)
                {
                    client = new RestClient("https://productservicestest.selvotix.com/ProductServicesPortal/api/LicenseUsageApi");
                }
                else
                {
                    client = new RestClient("https://productservices.selvotix.com/ProductServicesPortal/api/LicenseUsageApi");
                }
                var request = new RestRequest("Login", Method.Post);
                request.AddHeader("cache-control", "no-cache");

                LicenseUsageApi.Users user = new Users();
                // The activation key goes in Name, and Password stays empty.
                user.Name = ActivationKey;
                user.Password = "";
                 request.AddJsonBody<Users>(user); // should be body

                var loginResult = client.ExecuteAsync<AccessTokenResponse>(request, new CancellationToken());
                // Blocks the calling thread until the request finishes; any exception raised while
                // waiting is caught below and returned as CLIENT_EXCEPTION.
                loginResult.Wait();

                // On a non-OK status, TokenData and the expiry keep their earlier values.
                if (loginResult.Result.StatusCode != HttpStatusCode.OK)
                {
                    return this.HandleHttpError(loginResult.Result);
                }

                LoginExpireTime = DateTime.UtcNow;
                // Example: expires of 3600 received at 10:00 UTC gives an expiry of 11:00 UTC,
                // measured from when the response was handled here.
                LoginExpireTime = LoginExpireTime.AddSeconds(loginResult.Result.Data.expires);

                TokenData = loginResult.Result.Data;

                // Dropping the shared client makes the next upload rebuild it with the current
                // server flags.
                if (RestSharpClient != null)
                {
                    RestSharpClient.Dispose();
                    RestSharpClient = null;
                }

                LastErrorMessage = string.Empty;
            }
            catch (Exception exp)
            {
                // Appends the inner exception's message when there is one, so the underlying cause
                // is not lost.
                if (exp.InnerException != null)
                {
                    LastErrorMessage = exp.Message + " Inner exp: " + exp.InnerException.Message;
                }
                else
                {
                    LastErrorMessage = exp.Message;
                }
                return ReturnCode.CLIENT_EXCEPTION;
            }

            return ReturnCode.SUCCESS;
        }

        /// <summary>
        /// True only once the current UTC time is strictly later than LoginExpireTime; an equal
        /// time still counts as valid.
        /// </summary>
        private bool IsTokenExpired()
        {
            if (DateTime.UtcNow.CompareTo(LoginExpireTime) > 0)
            {
                return true;
            }
            return false;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Upload Column usage log
        /// </summary>
        public ReturnCode UploadColUsageLog(string logFileBase64, string originalfileName, string poolName, string serverVersion)
        {
            try
            {
                // Logs in only when the token has expired; a failed login returns its code and
                // skips the upload. Because the default expiry forces a login on the first call,
                // TokenData is set before it is used below.
                if (IsTokenExpired() == true)
                {
                    var retval = Login();
                    if (retval != ReturnCode.SUCCESS)
                    {
                        return retval;
                    }
                }

                VerifyCreateRestSharpClient();

                //---------------------------------------------------------------------------------
                var request = new RestRequest("UploadColUsageLog", Method.Post);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("authorization", "Bearer " + TokenData.token);

                UploadColUsageLogRequest data = new UploadColUsageLogRequest();
                data.LogFileBase64 = logFileBase64;
                data.OriginalFileName = originalfileName;
                data.LicensePool = poolName;
                data.ServerVersion = serverVersion;

                request.AddJsonBody<UploadColUsageLogRequest>(data);

                //////--------------------------------------------------------
                var response = RestSharpClient.ExecuteAsync<UploadColUsageLogResponse>(request);
                response.Wait();

                RestResponse<UploadColUsageLogResponse> actionResponse = response.Result;
                if (actionResponse.StatusCode != HttpStatusCode.OK)
                {
                    return this.HandleHttpError(actionResponse);
                }

                // A 200 response can still carry a service-level failure. A nonzero ResponseCode
                // is cast straight to ReturnCode, and its message is kept.
                if (actionResponse.Data.ResponseCode != 0)
                {
                    LastErrorMessage = actionResponse.Data.ResponseMessage;
                    return (ReturnCode)actionResponse.Data.ResponseCode;
                }

                LastErrorMessage = string.Empty;
            }
            catch (Exception exp)
            {
                if (exp.InnerException != null)
                {
                    LastErrorMessage = exp.Message + " Inner exp: " + exp.InnerException.Message;
                }
                else
                {
                    LastErrorMessage = exp.Message;
                }
                return ReturnCode.CLIENT_EXCEPTION;
            }

            return ReturnCode.SUCCESS;
        }

        /// <summary>
        /// Maps 401 to INVALID_ACTIVATION_KEY and 404 to NO_INTERNET_CONNECTION. Every other
        /// status, including 0 when RestSharp got no response, also returns NO_INTERNET_CONNECTION,
        /// with a message listing the status and any RestSharp exception and error text.
        /// </summary>
        private ReturnCode HandleHttpError(RestResponse response)
        {
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                LastErrorMessage = "Invalid activation key";
                return ReturnCode.INVALID_ACTIVATION_KEY;
            }
            else
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                LastErrorMessage = "No Internet connection";
                return ReturnCode.NO_INTERNET_CONNECTION;
            }

            LastErrorMessage = $"Unspecified connection error ({response.StatusCode}).";

            if (response.ErrorException != null)
            {
                LastErrorMessage += " Exception (" + response.ErrorException.Message + ").";
            }

            if (response.ErrorMessage != null)
            {
                LastErrorMessage += " Error message (" + response.ErrorMessage + ").";
            }

            return ReturnCode.NO_INTERNET_CONNECTION;
        }

        private void VerifyCreateRestSharpClient()
        {
            try
            {
                // Creates the client only when none exists; later uploads reuse it until Login
                // clears it.
                if (RestSharpClient == null)
                {
                    RestSharpClient = new RestClient(GetBaseAddress());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
