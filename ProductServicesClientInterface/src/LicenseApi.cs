/*
 * Wraps a licensing web service in a client whose calls block until the reply arrives. Most public
 * calls work the same way: they log in again when the cached token has expired, create a shared
 * RestSharp client for the chosen server if none exists, send a JSON request with a bearer token,
 * wait for the reply and map the outcome onto a ReturnCode. Failures come in two layers. A non-OK
 * HTTP status goes through HandleHttpError, while an OK reply whose body ResponseCode is not
 * success is cast straight to ReturnCode and carries the server's message. LastErrorMessage is
 * shared state that successful calls clear and the error paths set, so callers read it right after
 * a failing result.
 */
using System;
using System.Collections.Generic;
using System.Text;

using RestSharp;
using System.Net;
using System.Net.Http;

namespace ProductServices.ClientInterface
{
  /// <summary>
  /// Holds one login session, one reusable HTTP client and one error message per instance.
  /// Whichever call ran last overwrites the token, the expiry and LastErrorMessage.
  /// </summary>
  public class LicenseApi
  {
    /// <summary>
    /// UTC time after which the token counts as stale. It keeps its default minimum value until the
    /// first successful Login, so IsTokenExpired returns true and the first API call triggers a
    /// login.
    /// </summary>
    private DateTime LoginExpireTime;

    /// <summary>
    /// Sent as the user name in the login body with an empty password. A 401 reply to any call is
    /// reported as INVALID_ACTIVATION_KEY, so this value must be set before the first call.
    /// </summary>
    public string ActivationKey { get; set; }

    /// <summary>
    /// Reply from the last successful Login. Its token field becomes the Bearer authorization
    /// header on every authenticated call.
    /// </summary>
    public AccessTokenResponse TokenData { get; set; }

    /// <summary>
    /// Client shared by all calls after login. VerifyCreateRestSharpClient creates it on demand
    /// from GetBaseAddress, and Login disposes it so the next call builds a new one against the
    /// current server flags.
    /// </summary>
    private RestClient RestSharpClient;

    /// <summary>
    /// Chooses the server for GetBaseAddress and Login. If both flags are set, UseLocalDebugServer
    /// takes priority.
    /// </summary>
    public bool UseTestServer { get; set; }
    public bool UseLocalDebugServer { get; set; }

    /// <summary>
    /// Text of the last failure, or empty after the last success. It is built from the HTTP status,
    /// the server's ResponseMessage or an exception message, depending on where the call failed.
    /// </summary>
    public string LastErrorMessage { get; set; }

    /// <summary>
    /// Passed to the server in GetServerLicense requests and in the activation request built by
    /// PerformFixedLicenseActivationWindow. The client never branches on this value itself.
    /// </summary>
    public bool OfflineMode { get; set; }

    /// <summary>
    /// Starts out targeting the production server in online mode. ActivationKey is left unset, and
    /// Login reads it on the first call.
    /// </summary>
    public LicenseApi()
    {
      UseTestServer = false;
      UseLocalDebugServer = false;

      OfflineMode = false;
    }

    /// <summary>
    /// Returns the local debug URL if UseLocalDebugServer is set, otherwise the test URL if
    /// UseTestServer is set, otherwise the production URL. The result is read only when
    /// RestSharpClient is null, so a change to the flags takes effect once the next Login has
    /// disposed the client.
    /// </summary>
    public string GetBaseAddress()
    {
      string Base;

      if (UseLocalDebugServer)
        Base = "https://localhost:44312/api/LicenseApi/";
      else
        if (UseTestServer)
        Base = "https://productservicestest.selvotix.com/ProductServicesPortal/Api/LicenseApi/";
      else
        Base = "https://productservices.selvotix.com/ProductServicesPortal/Api/LicenseApi/";

      return Base;
    }

    /// <summary>
    /// Posts the activation key to the Login endpoint on a separate client, then stores the token
    /// and its expiry and drops the shared client. It returns SUCCESS, a code from HandleHttpError,
    /// or CLIENT_EXCEPTION. The other calls run it automatically when the token has expired.
    /// </summary>
    public ReturnCode Login()
    {
      try
      {
        RestClient LoginClient = null;

        // Uses the same server priority as GetBaseAddress, but this client exists only for this
        // one request.
        if (UseLocalDebugServer)
          LoginClient = new RestClient("https://localhost:44312/api/LicenseApi/");
        else
          if (UseTestServer)
          LoginClient = new RestClient("https://productservicestest.selvotix.com/ProductServicesPortal/api/LicenseApi");
        else
          LoginClient = new RestClient("https://productservices.selvotix.com/ProductServicesPortal/api/LicenseApi");

        // The request is built as a POST, with the user object below serialized as its JSON body.
        var request = new RestRequest("Login", Method.Post);
        request.AddHeader("cache-control", "no-cache");

        var user = new Users() { Name = ActivationKey, Password = "" };
        request.AddJsonBody(user);

        // Wait blocks the calling thread until the reply arrives. If the task faults, Wait throws
        // an AggregateException, and the catch block below adds its inner message to
        // LastErrorMessage.
        var response = LoginClient.ExecuteAsync<AccessTokenResponse>(request);
        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        // The expiry is based on the client's own clock, and expires is read as seconds. For
        // example, expires = 3600 received at time T makes the token valid until T + 3600 s. Any
        // later call after that time logs in again first.
        LoginExpireTime = DateTime.UtcNow;
        LoginExpireTime = LoginExpireTime.AddSeconds(response.Result.Data.expires);

        TokenData = response.Result.Data;

        // Dropping the shared client forces the next call through VerifyCreateRestSharpClient.
        // That call builds a fresh client and re-reads the server flags.
        if (RestSharpClient != null)
        {
          RestSharpClient.Dispose();
          RestSharpClient = null;
        }

        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        // The inner message is appended because wrapper exceptions often carry the useful text
        // inside. The result reads "outer message Inner exp: inner message".
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }

    /// <summary>
    /// True once the current UTC time is strictly later than LoginExpireTime. Before any login the
    /// expiry holds its default minimum, so this returns true.
    /// </summary>
    private bool IsTokenExpired()
    {
      return DateTime.UtcNow.CompareTo(LoginExpireTime) > 0;
    }

    #region GetLicensePools API call
    /// <summary>
    /// Pattern shared by the authenticated calls: log in again if the token has expired, make sure
    /// the shared client exists, send with the bearer header, then check the HTTP status and the
    /// body ResponseCode in that order. Pools is replaced only on full success, so after any
    /// failure the caller's list is left as it was.
    /// </summary>
    public ReturnCode GetLicensePools(ref List<string> Pools)
    {
      try
      {
        // If the login fails, its code and message are returned directly, so the call is not sent
        // with a stale token.
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetLicensePools", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        // ExecuteGetAsync sends a plain GET with no body. The only input is the bearer token.
        var response = RestSharpClient.ExecuteGetAsync<GetLicensePoolsResponse>(request);
        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        // An OK status means only that the transport worked; the body holds the service-level
        // result. Its integer is cast straight to ReturnCode, so server codes appear to the caller
        // as ReturnCode values.
        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
        Pools = response.Result.Data.Pools;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region GetServerLicense API call

    /// <summary>
    /// Creates the shared client only when none exists, so calls reuse one client until Login
    /// clears it. Any exception from the constructor is rethrown into the calling method's catch
    /// block, which turns it into CLIENT_EXCEPTION.
    /// </summary>
    private void VerifyCreateRestSharpClient()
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
    /// Requests a license file for a pool, version and device. DownloadOnly and the instance's
    /// OfflineMode go in the body, and LicenseFileString is assigned only on success.
    /// </summary>
    public ReturnCode GetServerLicense(string Pool, int Version, string DeviceId, ref string LicenseFileString, bool DownloadOnly = false)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetServerLicense", Method.Get);
        // The request becomes a POST so it can carry the JSON body. ExecutePostAsync below also
        // sends it as a POST.
        request.Method = Method.Post;

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new GetServerLicenseRequest
        {
          Pool = Pool,
          Version = Version,
          DeviceId = DeviceId,
          DownloadOnly = DownloadOnly,
          OfflineMode = OfflineMode
        };

        request.AddJsonBody(Request);

        // The reply is deserialized into GetServerLicenseResponse. If Data is null, the
        // ResponseCode check throws and the call ends in CLIENT_EXCEPTION.
        var response = RestSharpClient.ExecutePostAsync<GetServerLicenseResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
        LicenseFileString = response.Result.Data.LicenseFile;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region ReleaseServerLicense API call
    /// <summary>
    /// Hands back the license held by a device in a pool. The reply has no payload beyond its
    /// result code and message.
    /// </summary>
    public ReturnCode ReleaseServerLicense(string Pool, string DeviceId)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("ReleaseServerLicense", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new ReleaseServerLicenseRequest();
        Request.Pool = Pool;
        Request.DeviceId = DeviceId;

        request.AddJsonBody(Request);

        // Sent with ExecutePostAsync, so the request goes out as a POST with the pool and device
        // in its JSON body.
        var response = RestSharpClient.ExecutePostAsync<ReleaseServerLicenseResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region IsAllowedToStart API call
    /// <summary>
    /// Runs without authentication: there is no expiry check and no bearer header, so it can run
    /// before any login. A non-OK status or any exception returns true, which lets the caller start
    /// when the server cannot answer. Only an OK reply whose IsAllowed is false returns false.
    /// </summary>
    public bool IsAllowedToStart(IsAllowedToStartRequest data)
    {
      try
      {
        VerifyCreateRestSharpClient();

        var request = new RestRequest("IsAllowedToStart", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddJsonBody(data);

        var response = RestSharpClient.ExecutePostAsync<IsAllowedToStartResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          // This path leaves LastErrorMessage as it was, while the catch branch clears it.
          return true;
        }
        LastErrorMessage = string.Empty;
        return response.Result.Data.IsAllowed;
      }
      catch
      {
        LastErrorMessage = string.Empty;
        return true;
      }
    }
    #endregion

    #region GetFixedLicenseProductList API call
    /// <summary>
    /// Fetches the products available for fixed licensing on a device and version, optionally
    /// limited to certain modules. PerformFixedLicenseActivationWindow uses it to fill its dialog.
    /// </summary>
    public ReturnCode GetFixedLicenseProductList(string DeviceId, int Version, List<int> moduleFilter, out GetProductListResponse dataOut)
    {
      // dataOut is set to an empty response first, so the out parameter has a value on every
      // return, including a failed login or an exception. It is replaced by the server's object
      // only on success.
      dataOut = new GetProductListResponse();

      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetProductList", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new GetProductListRequest
        {
          Version = Version,
          DeviceId = DeviceId
        };

        // A null or empty filter leaves ModuleFilter unset, so no filter is sent. A non-empty
        // filter is copied into a new list, so later changes to the caller's list do not affect
        // the request.
        if (moduleFilter != null && moduleFilter.Count > 0)
        {
          Request.ModuleFilter = new List<int>(moduleFilter);
        }

        request.AddJsonBody(Request);

        var response = RestSharpClient.ExecutePostAsync<GetProductListResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        dataOut = response.Result.Data;
        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region ActivateDeactivateFixedLicense API call
    /// <summary>
    /// Sends the caller's request object unchanged and reports only the result code.
    /// PerformFixedLicenseActivationWindow calls it once the user confirms the dialog.
    /// </summary>
    public ReturnCode ActivateDeactivateFixedLicense(ActivateDeactivateFixedLicenseRequest dataIn)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("ActivateDeactivateFixedLicense", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        request.AddJsonBody(dataIn);

        // The reply type carries only the result code and message, which are checked below.
        var response = RestSharpClient.ExecutePostAsync<ActivateDeactivateFixedLicenseResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region ActivateFixedLicense API call
    /// <summary>
    /// Follows the same flow as ActivateDeactivateFixedLicense, but posts to the
    /// ActivateFixedLicense route with its own request and response types.
    /// </summary>
    public ReturnCode ActivateFixedLicense(ActivateFixedLicenseRequest dataIn)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("ActivateFixedLicense", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        request.AddJsonBody(dataIn);

        var response = RestSharpClient.ExecutePostAsync<ActivateFixedLicenseResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region ActivateeShareLicense API call
    /// <summary>
    /// Follows the same flow as the other activation calls, but posts the caller's request to the
    /// ActivateeShareLicense route.
    /// </summary>
    public ReturnCode ActivateeShareLicense(ActivateeShareLicenseRequest dataIn)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("ActivateeShareLicense", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        request.AddJsonBody(dataIn);

        var response = RestSharpClient.ExecutePostAsync<ActivateeShareLicenseResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region GetFixedLicense API call
    /// <summary>
    /// Fetches the fixed license file for a device and version. LicenseFileString keeps its
    /// incoming value on any failure.
    /// </summary>
    public ReturnCode GetFixedLicense(string DeviceId, int Version, ref string LicenseFileString)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetFixedLicense", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new GetFixedLicenseRequest
        {
          Version = Version,
          DeviceId = DeviceId
        };

        request.AddJsonBody(Request);

        var response = RestSharpClient.ExecutePostAsync<GetFixedLicenseResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
        LicenseFileString = response.Result.Data.LicenseFile;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region GeteShareLicense API call
    /// <summary>
    /// Reuses the fixed-license request and response types but targets the GetFixedeShareLicense
    /// route, so it differs from GetFixedLicense only in the route it calls.
    /// </summary>
    public ReturnCode GeteShareLicense(string DeviceId, int Version, ref string LicenseFileString)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetFixedeShareLicense", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new GetFixedLicenseRequest
        {
          Version = Version,
          DeviceId = DeviceId
        };

        request.AddJsonBody(Request);

        var response = RestSharpClient.ExecutePostAsync<GetFixedLicenseResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
        LicenseFileString = response.Result.Data.LicenseFile;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region Handle HTTP error
    /// <summary>
    /// Turns a non-OK HTTP reply into a ReturnCode and message. A 401 becomes
    /// INVALID_ACTIVATION_KEY; 404 and every other status become NO_INTERNET_CONNECTION, so callers
    /// cannot tell a server error from a missing connection by code alone.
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
      else
      {
        // The status is interpolated by its enum name. For example, a 500 reply with no
        // ErrorException and no ErrorMessage gives "Unspecified connection error
        // (InternalServerError)."
        LastErrorMessage = $"Unspecified connection error ({response.StatusCode}).";
        // Exception text and then error text are appended, each only when present. This can put
        // both in one message.
        if (response.ErrorException != null)
          LastErrorMessage = LastErrorMessage + " Exception (" + response.ErrorException.Message + ").";
        if (response.ErrorMessage != null)
          LastErrorMessage = LastErrorMessage + " Error message (" + response.ErrorMessage + ").";

        return ReturnCode.NO_INTERNET_CONNECTION;
      }
    }
    #endregion

    #region GetFixedLicenseUsageReport API call

    /// <summary>
    /// Sends a GET with no body and returns the report string through the ref parameter only on
    /// success.
    /// </summary>
    public ReturnCode GetFixedLicenseUsageReport(ref string LicenseUsageReportString)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetFixedLicenseUsageReport", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var response = RestSharpClient.ExecuteGetAsync<GetFixedLicenseUsageReportResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
        LicenseUsageReportString = response.Result.Data.LicenseUsageReport;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region DownloadProductConfigurationFile API call
    /// <summary>
    /// Requests the product configuration file for a pool and version. The version parameter comes
    /// after the ref string, and ProductConfigurationFileString is written only on success.
    /// </summary>
    public ReturnCode DownloadProductConfigurationFile(string Pool, ref string ProductConfigurationFileString, int version)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetProductConfigurationFile", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new GetProductConfigurationFileRequest
        {
          Version = version,
          Pool = Pool
        };

        request.AddJsonBody(Request);

        var response = RestSharpClient.ExecutePostAsync<GetProductConfigurationFileResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        LastErrorMessage = string.Empty;
        ProductConfigurationFileString = response.Result.Data.ProductConfigurationFile;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region IsUsingOldEacLicensing API call
    /// <summary>
    /// Sends a GET with no body. The flag is written only on success; otherwise the caller's value
    /// stays.
    /// </summary>
    public ReturnCode IsUsingOldEacLicensing(ref bool UsesOldEacLicensing)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("IsUsingOldEacLicensing", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var response = RestSharpClient.ExecuteGetAsync<IsUsingOldEacLicensingResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        UsesOldEacLicensing = response.Result.Data.IsUsingOldEacLicensing;
        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region GetLicenseTargetTypes API call
    /// <summary>
    /// Asks which license kinds exist for a version. Both flags are written together after a
    /// success, and neither changes on failure.
    /// </summary>
    public ReturnCode GetLicenseTargetTypes(int version, ref bool hasNetworkLicenses, ref bool hasFixedLicenses)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetLicenseTargetTypes", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new GetLicenseTargetTypesRequest
        {
          Version = version
        };

        request.AddJsonBody(Request);

        var response = RestSharpClient.ExecutePostAsync<GetLicenseTargetTypesResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        hasNetworkLicenses = response.Result.Data.HasNetworkLicenses;
        hasFixedLicenses = response.Result.Data.HasFixedLicenses;

        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region IsFixedLicenseActivated API call
    /// <summary>
    /// Checks one module on one device for one version. Both flags come straight from the server
    /// and are written only on success.
    /// </summary>
    public ReturnCode IsFixedLicenseActivated(int version, int moduleId, string deviceId, ref bool activated, ref bool activatedForOlderVersion)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("IsFixedLicenseActivated", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new IsFixedLicenseActivatedRequest
        {
          Version = version,
          ModuleId = moduleId,
          DeviceId = deviceId
        };

        request.AddJsonBody(Request);

        var response = RestSharpClient.ExecutePostAsync<IsFixedLicenseActivatedResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        activated = response.Result.Data.Activated;
        activatedForOlderVersion = response.Result.Data.ActivatedForOlderVersion;

        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region PerformFixedLicenseActivationWindow API call
    /// <summary>
    /// Runs the interactive flow: fetch the product list, show it in a modal window owned by
    /// ParentWnd, and if the user confirms, send the edited selection through
    /// ActivateDeactivateFixedLicense. A failure while fetching the list is returned before any
    /// window is created.
    /// </summary>
    public ReturnCode PerformFixedLicenseActivationWindow(IntPtr ParentWnd, int VersionNumber, string DeviceId, string ActivationId, bool allowDeactivation, List<int> moduleFilter)
    {
      try
      {
        var dataOut = new GetProductListResponse();

        // This call handles the login and token refresh, so the later
        // ActivateDeactivateFixedLicense call usually finds a valid token.
        ReturnCode RetVal = GetFixedLicenseProductList(DeviceId, VersionNumber, moduleFilter, out dataOut);
        if (RetVal == ReturnCode.SUCCESS)
        {
          LicenseActivationWindow window = new LicenseActivationWindow(ParentWnd);
          window.SetData(dataOut);
          var DlgResult = window.ShowDialog();
          // A null or false dialog result both count as a cancel. That returns USER_CANCEL and
          // leaves LastErrorMessage as it was.
          if (DlgResult.GetValueOrDefault())
          {
            var data = window.GetModifiedDataEx(allowDeactivation);

            // DeactivateAllLicenses is always false here, and deactivating a module that belongs
            // to a bundle is always allowed. allowDeactivation only affects how the window builds
            // Data.
            var dataIn = new ActivateDeactivateFixedLicenseRequest
            {
              ActivationId = ActivationId,
              DeviceId = DeviceId,
              DeactivateAllLicenses = false,
              Version = VersionNumber,
              AllowDeactivationIfModuleIsPartOfBundle = true,
              OfflineMode = OfflineMode,
              Data = data
            };

            var ServerAnswer = new ActivateDeactivateFixedLicenseResponse();
            return ActivateDeactivateFixedLicense(dataIn);
          }
          else
          {
            return ReturnCode.USER_CANCEL;
          }
        }
        else
        {
          return RetVal;
        }
      }
      catch (Exception Excp)
      {
        // Exceptions thrown by the window end up here along with those from the service calls.
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }
    }
    #endregion

    #region GetModuleVersionInfo API call
    /// <summary>
    /// Looks up the version string and download link for a module. Both ref outputs are set
    /// together, and only on success.
    /// </summary>
    public ReturnCode GetModuleVersionInfo(int Module, ref string VersionNumber, ref string DownloadLink)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetModuleVersionInfo", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new ModuleVersionInfoRequest
        {
          Module = Module
        };

        request.AddJsonBody(Request);

        var response = RestSharpClient.ExecutePostAsync<ModuleVersionInfoResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        VersionNumber = response.Result.Data.Version;
        DownloadLink = response.Result.Data.DownloadLink;

        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region Utilities
    /// <summary>
    /// Encodes the text as UTF-8 bytes and then as Base64, so "abc" becomes "YWJj". Both helpers
    /// are static and use no instance state; a null input makes GetBytes throw.
    /// </summary>
    static public string Base64Encode(string plainText)
    {
      var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
      return Convert.ToBase64String(plainTextBytes);
    }

    /// <summary>
    /// Reverses Base64Encode. Malformed Base64 makes Convert.FromBase64String throw
    /// FormatException, and bytes that are not valid UTF-8 are replaced rather than rejected.
    /// </summary>
    static public string Base64Decode(string base64EncodedData)
    {
      var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
      return Encoding.UTF8.GetString(base64EncodedBytes);
    }
    #endregion

    #region GetAccessKey API call
    /// <summary>
    /// Sends six fields that describe the content, application, version, operating system and
    /// device. The returned key goes into AccessKey only on success.
    /// </summary>
    public ReturnCode GetAccessKey(
      string ContentToAccess,
      string Application,
      int Version,
      string AdditionalVersion,
      string OperatingSystem,
      string DeviceId,
      ref string AccessKey)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetAccessKey", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        // The extra version and operating-system strings are passed through as given. Nothing here
        // validates or normalizes them.
        var Request = new AccessKeyRequest {
          ContentToAccess = ContentToAccess,
          Application = Application,
          Version = Version,
          AdditionalVersion = AdditionalVersion,
          OperatingSystem = OperatingSystem,
          DeviceId = DeviceId
        };

        request.AddJsonBody(Request);

        var response = RestSharpClient.ExecutePostAsync<AccessKeyResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        AccessKey = response.Result.Data.AccessKey;
        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region GetLegacyStartPageContent

    /// <summary>
    /// dataOut starts as an empty response and is replaced only on success. Unlike most calls, this
    /// one returns the code read from dataOut at the end.
    /// </summary>
    public ReturnCode GetLegacyStartPageContent(LegacyStartPageContentRequest dataIn, out LegacyStartPageContentResponse dataOut)
    {
      dataOut = new LegacyStartPageContentResponse();

      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();


        var request = new RestRequest("GetLegacyStartPageContent", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        request.AddJsonBody(dataIn);

        var response = RestSharpClient.ExecutePostAsync<LegacyStartPageContentResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        dataOut = response.Result.Data;
        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      // Any ResponseCode other than success has already returned earlier, so execution only gets
      // here with the server's success code.
      return (ReturnCode)dataOut.ResponseCode;
    }
    #endregion

    #region GetModuleList API call
    /// <summary>
    /// Follows the same shape as GetLegacyStartPageContent: dataOut starts empty, the caller's
    /// request is posted unchanged, and the final return reads dataOut's ResponseCode.
    /// </summary>
    public ReturnCode GetModuleList(GetModuleListRequest dataIn, out GetModuleListResponse dataOut)
    {
      dataOut = new GetModuleListResponse();

      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("GetModuleList", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        request.AddJsonBody(dataIn);

        var response = RestSharpClient.ExecutePostAsync<GetModuleListResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        dataOut = response.Result.Data;
        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      // Execution only gets here after the success checks, so this returns the server's success
      // code.
      return (ReturnCode)dataOut.ResponseCode;
    }
    #endregion

    #region IsUsingSubscriptionLicense API call
    /// <summary>
    /// Asks whether the named application uses a subscription license. The ref flag is written only
    /// on success.
    /// </summary>
    public ReturnCode IsUsingSubscriptionLicense(string Application, ref bool UsesSubscriptionLicense)
    {
      try
      {
        if (IsTokenExpired())
        {
          var ReturnValue = Login();
          if (ReturnValue != ReturnCode.SUCCESS)
            return ReturnValue;
        }

        VerifyCreateRestSharpClient();

        var request = new RestRequest("IsUsingSubscriptionLicense", Method.Get);

        request.AddHeader("cache-control", "no-cache");
        request.AddHeader("authorization", "Bearer " + TokenData.token);

        var Request = new IsUsingSubscriptionLicenseRequest { Application = Application };
        request.AddJsonBody(Request);

        var response = RestSharpClient.ExecutePostAsync<IsUsingSubscriptionLicenseResponse>(request);

        response.Wait();
        if (response.Result.StatusCode != HttpStatusCode.OK)
        {
          return HandleHttpError(response.Result);
        }

        if (response.Result.Data.ResponseCode != (int)ReturnCode.SUCCESS)
        {
          LastErrorMessage = response.Result.Data.ResponseMessage;
          return (ReturnCode)response.Result.Data.ResponseCode;
        }

        UsesSubscriptionLicense = response.Result.Data.IsUsingSubscriptionLicense;
        LastErrorMessage = string.Empty;
      }
      catch (Exception Excp)
      {
        if (Excp.InnerException != null)
          LastErrorMessage = Excp.Message + " Inner exp: " + Excp.InnerException.Message;
        else
          LastErrorMessage = Excp.Message;

        return ReturnCode.CLIENT_EXCEPTION;
      }

      return ReturnCode.SUCCESS;
    }
    #endregion

    #region Private classes
    /// <summary>
    /// JSON body of the Login request. Name carries ActivationKey, and Password is always sent
    /// empty.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Users
    {
      public string Name { get; set; }
      public string Password { get; set; }
    }
    #endregion
  }
}
