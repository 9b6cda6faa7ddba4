/*
 * Sends error reports and support requests to a REST service and keeps the bearer token that those
 * calls need. Login posts the activation key, stores the returned token and computes its UTC
 * expiry from the expires value in seconds. SendErrorReport and SendSupportRequest first call
 * IsTokenExpired and log in again when needed. They then reuse a lazily created RestClient for the
 * address from GetBaseAddress. Every public call returns a ReturnCode and leaves the cause in
 * LastErrorMessage, or an empty string on success, and exceptions come back as CLIENT_EXCEPTION
 * instead of being thrown.
 */
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using RestSharp;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using Azure.Storage.Blobs;
using System;

namespace ProductServices.ClientInterface
{
    /// <summary>
    /// Client for error reports and support requests. It uses the same login, token renewal and
    /// error mapping as the end-user message client.
    /// </summary>
    public class ErrorReportApi
    {
        /// <summary>
        /// UTC moment after which the token counts as expired. It is set only by a successful
        /// Login.
        /// </summary>
        DateTime LoginExpireTime;
        /// <summary>
        /// Shared client for the report calls. VerifyCreateRestSharpClient creates it on first use,
        /// and each successful Login disposes it, so the next call builds a new one.
        /// </summary>
        RestClient RestSharpClient;

        public string ActivationKey { get; set; }
        public AccessTokenResponse TokenData { get; set; }
        public bool UseTestServer { get; set; }
        public bool UseLocalDebugServer { get; set; }
        public string LastErrorMessage { set; get; }

        public ErrorReportApi()
        {
            UseTestServer = false;
            UseLocalDebugServer = false; 
        }

        /// <summary>
        /// Must point at the same server as Login, because the token issued there is sent to this
        /// base address.
        /// </summary>
        public string GetBaseAddress()
        {
            string baseAddress;

            // The local debug server wins over the test server when both flags are set, and Login
            // checks the flags in the same order.
            if (UseLocalDebugServer)
            {
                baseAddress = "https://localhost:44312/api/ErrorReportApi/";
            }
            else if (UseTestServer)
            {
                baseAddress = "https://productservicestest.example/ProductServicesPortal/Api/ErrorReportApi/";
            }
            else
            {
                baseAddress = "https://productservices.example/ProductServicesPortal/Api/ErrorReportApi/";
            }

            return baseAddress;
        }

        public ReturnCode Login()
        {
            try
            {
                // Login builds its own short-lived client and disposes it right after the call,
                // apart from RestSharpClient.
                RestClient restClient = null;

                if (UseLocalDebugServer)
                {
                    restClient = new("https://localhost:44312/api/ErrorReportApi/");
                }
                else if (UseTestServer)
                {
                    restClient = new("https://productservicestest.example/ProductServicesPortal/api/ErrorReportApi/");
                }
                else
                {
                    restClient = new("https://productservices.example/ProductServicesPortal/api/ErrorReportApi/");
                }

                var request = new RestRequest("Login", Method.Post);
                request.AddHeader("cache-control", "no-cache");
                // The activation key is sent as the user name with an empty password, and the JSON
                // body takes the shape of the nested Users class.
                Users usr = new()
                {
                    Name = ActivationKey,
                    Password = "",
                };
                
                request.AddJsonBody(usr);
                var response = restClient.ExecuteAsync<AccessTokenResponse>(request);

                // Wait blocks the calling thread until the HTTP call finishes, so Login returns
                // only once the response is in.
                response.Wait();
                restClient.Dispose();

                if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    return HandleHttpError(response.Result);
                }

                // expires is taken as seconds from now. Example: an expires of 3600 makes the
                // token expire one hour after the response is handled. If the body has no data,
                // Data is null, this throws, and the catch returns CLIENT_EXCEPTION.
                LoginExpireTime = DateTime.UtcNow;
                LoginExpireTime = LoginExpireTime.AddSeconds(response.Result.Data.expires);

                TokenData = response.Result.Data;

                // Dropping the old shared client makes VerifyCreateRestSharpClient build a fresh
                // one for the next request.
                if (RestSharpClient != null)
                {
                    RestSharpClient.Dispose();
                    RestSharpClient = null;
                }

                LastErrorMessage = string.Empty;
            }
            catch (Exception exp)
            {
                // The inner message is appended so both messages reach LastErrorMessage, as in
                // "outer Inner exp: inner".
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
        /// Only 401 means an invalid activation key. Every other failure status returns
        /// NO_INTERNET_CONNECTION, with the details in LastErrorMessage.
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

            // Example: a 500 reply gives "Unspecified connection error (InternalServerError)."
            // followed by any exception text and error message that RestSharp recorded.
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
        /// The token is renewed only once the current UTC time is past the expiry. Before the first
        /// login the expiry is DateTime.MinValue, so the first call logs in.
        /// </summary>
        bool IsTokenExpired()
        {
            // The comparison is strictly greater than, so at the exact expiry moment the current
            // token is still used.
            return DateTime.UtcNow.CompareTo(LoginExpireTime) > 0;
        }

        void VerifyCreateRestSharpClient()
        {
            try
            {
                // The client is created once and reused across calls until Login clears it.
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
        /// On success AttachmentUploadLink is set to the URL the attachment is uploaded to. On any
        /// failure the value passed in is left unchanged.
        /// </summary>
        public ReturnCode SendErrorReport(SendErrorReportRequest errorReportData, ref string AttachmentUploadLink)
        {
            try
            {
                // Check if the session is still valid, renew if needed.
                if (IsTokenExpired())
                {
                    // Login failure codes such as INVALID_ACTIVATION_KEY are passed straight back
                    // to the caller, and LastErrorMessage keeps the reason Login set.
                    ReturnCode ret = Login();

                    if (ret != ReturnCode.SUCCESS)
                    {
                        return ret;
                    }
                }

                VerifyCreateRestSharpClient();

                var request = new RestRequest("SendErrorReport", Method.Get);
                request.AddHeader("cache-control", "no-cache");
                // The expiry check above passes only after some Login has succeeded, and only a
                // successful Login sets TokenData, so TokenData is set by the time this line runs.
                request.AddHeader("authorization", "Bearer " + TokenData.token);

                request.AddJsonBody(errorReportData);
                // Created as GET but executed with ExecutePostAsync, so the report is sent as a
                // POST with a JSON body.
                var response = RestSharpClient.ExecutePostAsync<SendErrorReportResponse>(request);

                response.Wait();

                if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    return HandleHttpError(response.Result);
                }
                // HTTP 200 alone is not success, because the body carries its own result code.
                // That code is cast to ReturnCode, so the server's numbers must match this enum,
                // and the server's message becomes LastErrorMessage.
                if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
                {
                    LastErrorMessage = response.Result.Data.ResponseMessage;
                    return (ReturnCode)response.Result.Data.ResponseCode;
                }
                // This URL is meant for ErrorReportUploadWindow, which uploads the file to it in
                // blocks.
                AttachmentUploadLink = response.Result.Data.AttachmentFileUrl;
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
        /// Works like SendErrorReport. On success AttachmentUploadLink is set, and on failure it is
        /// left unchanged.
        /// </summary>
        public ReturnCode SendSupportRequest(SendSupportRequestRequest supportRequestData, ref string AttachmentUploadLink)
        {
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

                // This follows the same pattern as SendErrorReport: the request is built as GET
                // but sent by ExecutePostAsync as a POST with a JSON body.
                var request = new RestRequest("SendSupportRequest", Method.Get);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("authorization", "Bearer " + TokenData.token);


                request.AddJsonBody(supportRequestData);
                var response = RestSharpClient.ExecutePostAsync<SendSupportRequestResponse>(request);

                response.Wait();

                if (response.Result.StatusCode != HttpStatusCode.OK)
                {
                    return HandleHttpError(response.Result);
                }
                // A nonzero server code is returned unchanged as a ReturnCode, just as in
                // SendErrorReport.
                if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
                {
                    LastErrorMessage = response.Result.Data.ResponseMessage;
                    return (ReturnCode)response.Result.Data.ResponseCode;
                }

                // The attachment itself is not sent here. Only the URL it must be uploaded to is
                // handed back.
                AttachmentUploadLink = response.Result.Data.AttachmentFileUrl;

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
        /// Body model for Login, serialized as JSON with the Name and Password properties.
        /// </summary>
        public class Users
        {
            public string Name { get; set; }
            public string Password { get; set; }
        }
    }
}
