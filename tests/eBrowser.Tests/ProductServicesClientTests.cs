/*
 * Runs each client against the local portal its debug setting points to. That portal answers 401
 * to every call except IsAllowedToStart, which it answers with IsAllowed false. Each test checks
 * the ReturnCode the client gives for that answer and the text it leaves in LastErrorMessage. It
 * also checks that ref arguments still hold what the caller passed in.
 */
using System.Collections.Generic;
using ProductServices.ClientInterface;
using Xunit;

namespace eBrowser.Tests
{
    /// <summary>
    /// The clients as a caller uses them, against the refusing stand-in portal that the README's
    /// test command starts on https://localhost:44312.
    /// </summary>
    public class ProductServicesClientTests
    {
        /// <summary>
        /// The portal refuses whatever key it gets, so the value of this key does not matter to the
        /// results.
        /// </summary>
        private const string Key = "AAAAABBBBBCCCCCDDDDD";

        [Fact]
        public void LicenseApiIsRefusedAtLoginAndLeavesTheCallersDataAlone()
        {
            var api = new LicenseApi { ActivationKey = Key, UseLocalDebugServer = true };
            var pools = new List<string> { "kept" };
            bool activated = true;
            bool activatedForOlderVersion = true;

            // A 401 at login comes back as INVALID_ACTIVATION_KEY.
            Assert.Equal(ReturnCode.INVALID_ACTIVATION_KEY, api.GetLicensePools(ref pools));
            Assert.Equal("Invalid activation key", api.LastErrorMessage);
            Assert.Equal(new[] { "kept" }, pools);
            // The failed login leaves no token behind.
            Assert.Null(api.TokenData);

            Assert.Equal(ReturnCode.INVALID_ACTIVATION_KEY, api.IsFixedLicenseActivated(25, (int)ModuleId.eBrowser, "device", ref activated, ref activatedForOlderVersion));
            Assert.True(activated);
            // Both flags still hold the true the caller set, so a caller must check the ReturnCode
            // before trusting them.
            Assert.True(activatedForOlderVersion);
        }

        [Fact]
        public void LicenseApiIsNotAllowedToStart()
        {
            var api = new LicenseApi { ActivationKey = Key, UseLocalDebugServer = true };

            // This call needs no login; the portal answers it with 200 and IsAllowed false.
            bool allowed = api.IsAllowedToStart(new IsAllowedToStartRequest { ActivationKey = Key, ClientDeviceId = "device", ModuleId = (int)ModuleId.eBrowser, Version = 25 });

            Assert.False(allowed);
            // The refusal arrives as an answer, not an error, so LastErrorMessage stays empty.
            Assert.Equal(string.Empty, api.LastErrorMessage);
        }

        [Fact]
        public void LicenseUsageApiUploadIsRefused()
        {
            var api = new LicenseUsageApi { ActivationKey = Key, UseLocalDebugServer = true };

            // The upload is refused at login, before any log content is sent.
            Assert.Equal(ReturnCode.INVALID_ACTIVATION_KEY, api.UploadColUsageLog("bG9n", "usage.log", "pool", "25"));
            Assert.Equal("Invalid activation key", api.LastErrorMessage);
        }

        [Fact]
        public void ErrorReportIsRefusedAndTheUploadLinkKept()
        {
            var api = new ErrorReportApi { ActivationKey = Key, UseLocalDebugServer = true };
            string link = "given";

            Assert.Equal(ReturnCode.INVALID_ACTIVATION_KEY, api.SendErrorReport(new SendErrorReportRequest { UserDescription = "crash" }, ref link));
            // The ref link keeps the caller's value when the report is refused.
            Assert.Equal("given", link);
            Assert.Equal("Invalid activation key", api.LastErrorMessage);
        }

        [Fact]
        public void EndUserMessageIsRefusedWithoutAWindow()
        {
            var api = new EndUserMessageSystemApi { ActivationKey = Key, UseLocalDebugServer = true };

            // Refused at login, so the call returns before any message could be shown.
            Assert.Equal(ReturnCode.INVALID_ACTIVATION_KEY, api.ShowEndUserMessage(0, 25, "device", "activation", false, new List<int> { (int)ModuleId.eBrowser }));
            Assert.Equal("Invalid activation key", api.LastErrorMessage);
        }
    }
}
