/*
 * Client for the end-user message web API. Login posts the activation key as the user name with an
 * empty password, keeps the returned bearer token and computes an expiry time from its lifetime.
 * EndUserMessage logs in again once that time has passed, lazily creates a shared RestClient for
 * the selected server and sends the request with the token. ShowEndUserMessage builds that request
 * from the caller's values and the current UI language, then shows the answer in a modal window.
 * Failures come back as a ReturnCode with readable text in LastErrorMessage, which both network
 * calls clear on success.
 */
using Azure.Storage.Blobs.Specialized;
using Azure.Storage;
using RestSharp;
using System.Net;
using System.Text.Json.Serialization;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Interop;

namespace ProductServices.ClientInterface
{
    public class EndUserMessageSystemApi
    {
        /// <summary>
        /// Defaults to DateTime.MinValue, so IsTokenExpired is true before the first Login and the
        /// first EndUserMessage call logs in automatically.
        /// </summary>
        DateTime LoginExpireTime;
        /// <summary>
        /// Built on demand by VerifyCreateRestSharpClient and reused for message calls; Login
        /// disposes and nulls it, so the next message call builds a new one.
        /// </summary>
        RestClient RestSharpClient;

        public string ActivationKey { get; set; }
        public AccessTokenResponse TokenData { get; set; }
        public bool UseTestServer { get; set; }
        public bool UseLocalDebugServer { get; set; }
        public string LastErrorMessage { set; get; }

        public EndUserMessageSystemApi()
        {
            UseTestServer = false;
            UseLocalDebugServer = false; 
        }

        /// <summary>
        /// Local debug server takes precedence over test server, which takes precedence over
        /// production.
        /// </summary>
        public string GetBaseAddress()
        {
            string baseAddress;

            if (UseLocalDebugServer)
            {
                baseAddress = "https://localhost:44312/api/EndUserMessageApi/";
            }
            else if (UseTestServer)
            {
                baseAddress = "https://productservicestest.example/ProductServicesPortal/Api/EndUserMessageApi/";
            }
            else
            {
                baseAddress = "https://productservices.example/ProductServicesPortal/Api/EndUserMessageApi/";
            }

            return baseAddress;
        }

        public ReturnCode Login()
        {
            try
            {
                RestClient restClient = null;

                if (UseLocalDebugServer)
                {
                    restClient = new("https://localhost:44312/api/EndUserMessageApi/");
                }
                else if (UseTestServer)
                {
                    restClient = new("https://productservicestest.example/ProductServicesPortal/api/EndUserMessageApi");
                }
                else
                {
                    restClient = new("https://productservices.example/ProductServicesPortal/api/EndUserMessageApi");
                }

                var request = new RestRequest("Login", Method.Post);
                request.AddHeader("cache-control", "no-cache");
                // The activation key travels as the user name, and the password is sent empty.
                Users usr = new()
                {
                    Name = ActivationKey,
                    Password = "",
                };

                
                request.AddJsonBody(usr);
                var response = restClient.ExecuteAsync<AccessTokenResponse>(request);

                // Blocks the calling thread until the request finishes, which makes Login
                // synchronous for its callers; the temporary client is disposed right after.
                response.Wait();
                restClient.Dispose();

                // Non-OK statuses are mapped by HandleHttpError, e.g. 401 becomes
                // INVALID_ACTIVATION_KEY, and TokenData and the expiry keep their previous values.
                if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    return HandleHttpError(response.Result);
                }

                // Expiry is now plus the server-reported lifetime in seconds; e.g. expires = 3600
                // makes the token count as expired one hour after this call.
                LoginExpireTime = DateTime.UtcNow;
                LoginExpireTime = LoginExpireTime.AddSeconds(response.Result.Data.expires);

                TokenData = response.Result.Data;

                // Dropping the shared client after a new login means the next EndUserMessage call
                // creates a fresh one through VerifyCreateRestSharpClient.
                if (RestSharpClient != null)
                {
                    RestSharpClient.Dispose();
                    RestSharpClient = null;
                }

                LastErrorMessage = string.Empty;
            }
            catch (Exception exp)
            {
                // The inner exception's message is appended when present, since exceptions
                // rethrown by Task.Wait wrap the real cause as their inner exception.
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
        /// Strict comparison: the token still counts as valid at the exact expiry instant and is
        /// expired only after it.
        /// </summary>
        bool IsTokenExpired()
        {
            return DateTime.UtcNow.CompareTo(LoginExpireTime) > 0;
        }

        public ReturnCode EndUserMessage(EndUserMessageRequest dataIn, out EndUserMessageResponse dataOut)
        {
            // Set first so callers get a non-null, empty response on every failure path.
            dataOut = new EndUserMessageResponse();

            try
            {
                // Check if the session is still valid, renew if needed.
                if (IsTokenExpired())
                {
                    ReturnCode ret = Login();

                    if (ret != ReturnCode.SUCCESS)
                    {
                        return ret;
                    }
                }

                VerifyCreateRestSharpClient();

                var request = new RestRequest("GetEndUserMessage", Method.Get);
                request.AddHeader("cache-control", "no-cache");
                // TokenData is set here, because either the expiry check just ran a successful
                // Login or an earlier Login stored both the token and its expiry.
                request.AddHeader("authorization", "Bearer " + TokenData.token);


                // ExecutePostAsync sends the call as a POST with dataIn serialized as the JSON
                // body.
                request.AddJsonBody(dataIn);
                var response = RestSharpClient.ExecutePostAsync<EndUserMessageResponse>(request);

                response.Wait();

                if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    return HandleHttpError(response.Result);
                }
                // An HTTP OK can still carry an application-level failure; the server's
                // ResponseCode is cast straight to ReturnCode and its ResponseMessage becomes
                // LastErrorMessage.
                if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
                {
                    LastErrorMessage = response.Result.Data.ResponseMessage;
                    return (ReturnCode)response.Result.Data.ResponseCode;
                }

                dataOut = response.Result.Data; 
                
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

            // Reached only when ResponseCode equaled SUCCESS, so this returns SUCCESS.
            return (ReturnCode)dataOut.ResponseCode;
        }

        /// <summary>
        /// Creates the shared client from GetBaseAddress only once, so later changes to the server
        /// flags take effect only after Login clears it.
        /// </summary>
        void VerifyCreateRestSharpClient()
        {
            try
            {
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

        /// <summary>
        /// 401 maps to INVALID_ACTIVATION_KEY and 404 to NO_INTERNET_CONNECTION; every other status
        /// also returns NO_INTERNET_CONNECTION but keeps the status name and any transport error
        /// text in the message.
        /// </summary>
        ReturnCode HandleHttpError(RestResponse response)
        {
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                LastErrorMessage = "Invalid activation key";
                return ReturnCode.INVALID_ACTIVATION_KEY;
            }

            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                LastErrorMessage = "No Internet connection";
                return ReturnCode.NO_INTERNET_CONNECTION;
            }

            // For a 500 response the text starts "Unspecified connection error
            // (InternalServerError)." and then gets the exception and error message appended when
            // they exist.
            LastErrorMessage = $"Unspecified connection error ({response.StatusCode}).";
            if (response.ErrorException != null)
            {
                LastErrorMessage = LastErrorMessage + " Exception (" + response.ErrorException.Message + ").";
            }
            if (response.ErrorMessage != null)
            {
                LastErrorMessage = LastErrorMessage + " Error message (" + response.ErrorMessage + ").";
            }
            return ReturnCode.NO_INTERNET_CONNECTION;
        }

        /// <summary>
        /// Fetches the message for this device, version and modules in the current UI language
        /// and, on SUCCESS, shows it modally. Any other code is returned as EndUserMessage gave it.
        /// </summary>
        public ReturnCode ShowEndUserMessage(nint ParentWnd, int VersionNumber, string DeviceId, string ActivationId, bool allowDeactivation, List<int> moduleFilter)
        {
            try
            {
                // A null moduleFilter becomes an empty list, and the language is the two-letter
                // code of the current UI culture, e.g. "en" for English (United States).
                var dataIn = new EndUserMessageRequest
                {
                    DeviceId = DeviceId,
                    Version = VersionNumber,
                    Modules = moduleFilter ?? new List<int>(),
                    LanguageCode = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName
                };

                ReturnCode ret = EndUserMessage(dataIn, out EndUserMessageResponse dataOut);
                if (ret != ReturnCode.SUCCESS)
                {
                    return ret;
                }

                // The wrapper runs the window on its own STA thread, and ShowModal blocks here
                // until the window closes.
                EndUserMessageWindowWrapper window = new(ParentWnd)
                {
                    endUserMessageResponse = dataOut
                };
                window.ShowModal();
                return ReturnCode.SUCCESS;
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
        }

        /// <summary>
        /// Login body shape: Name and Password become the JSON property names sent to the server.
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public class Users
        {
            public string Name { get; set; }
            public string Password { get; set; }
        }
    }
}
