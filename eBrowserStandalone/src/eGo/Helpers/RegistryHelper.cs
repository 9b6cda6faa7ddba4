/*
 * Reads and writes per-product settings, license, registration and activation values in the
 * Windows registry, using a per-user path under HKEY_CURRENT_USER and a machine path under
 * HKEY_LOCAL_MACHINE. On a 64-bit OS most methods search the 64-bit registry view before the
 * 32-bit one, and only the 32-bit view otherwise, usually acting on the first view where the key
 * exists. IsAllUsersInstallation chooses between the two scopes by looking for the CreatedByMsix64
 * marker set to "1" under the machine path, and the license and activation methods call it anew on
 * each use. Most exceptions are swallowed and reported as false, an empty string, an empty list or
 * zero.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;


namespace eGo.Helpers
{
    public class RegistryHelper
    {
        /// <summary>
        /// Where this class opens these paths, the AllUsers ones go under HKEY_LOCAL_MACHINE and
        /// the others under HKEY_CURRENT_USER.
        /// </summary>
        public static readonly string _eGoRegistryPath = @"Software\AppDataLow\Software\Selvotix\eGo";
        public static readonly string _eGoAllUsersRegistryPath = @"Software\Selvotix\eGo";

        public static readonly string _eShareAppRegistryPath = @"Software\AppDataLow\Software\Selvotix\eShareApp";
        public static readonly string _eShareAppAllUsersRegistryPath = @"Software\Selvotix\eShareApp";

        public static readonly string _eBrowserRegistryPath = @"Software\AppDataLow\Software\Selvotix\eBrowser";
        public static readonly string _eBrowseAllUsersRegistryPath = @"Software\Selvotix\eBrowser";
        /// <summary>
        /// Used instead of _eBrowserRegistryPath whenever ActiveXHelper.IsWindowsStoreApp() returns
        /// true.
        /// </summary>
        public static readonly string _eBrowserMicrosoftStoreRegistryPath = @"Software\AppDataLow\Software\Selvotix\eBrowserStore";

        public static readonly string ActiveXRegisterationDoneKey = "ActiveXProgrammaticRegisterationDone";

        /// <summary>
        /// Name of the machine-path value that marks an all-users installation; only its string
        /// form "1" counts. IsAllUsersInstallation checks it, and it is checked again in each view
        /// before machine-path writes and deletes of license, registration and activation values.
        /// </summary>
        public static readonly string AllUsersRegistryKey = "CreatedByMsix64";
        /// <summary>
        /// Value name of the initial server address that InitialEshareServer reads and writes under
        /// the eGo paths.
        /// </summary>
        public static readonly string EShareServerAddressKey = "InitialSrv";

        /// <summary>
        /// License holds the license code and Register holds the registration id;
        /// RemoveRegistrationKey clears both.
        /// </summary>
        public static readonly string _LicenseRegistryKey = "License";
        public static readonly string _ActivationKey = "LicenseActivationKey";
        public static readonly string _eGoAutoInstallRegKey = "AutoInstVersion";
        public static readonly string _RegisterRegistryKey = "Register";

        /// <summary>
        /// Evaluated on every access, so the IsWindowsStoreApp check runs each time the path is
        /// requested.
        /// </summary>
        public static string EBrowserRegistryPath
        {
            get
            {
                if (ActiveXHelper.IsWindowsStoreApp())
                {
                    return _eBrowserMicrosoftStoreRegistryPath;
                }
                else
                {
                    return _eBrowserRegistryPath;
                }
            }
        }
        /// <summary>
        /// Product parameter will be used as a reference on the registry path
        /// 1. If this is an all users installation the path will determined based on the product parameter
        /// 2. If this is a single user installation the path will be differ
        /// Note: it is possible to target e.g. eBrowser at a e.g. eGo path
        /// </summary>
        /// <param name="product"> product to determined the Registry path to look at</param>
        /// <param name="allUserInstallation">if true; the machine (all users) path of the product is returned,
        /// else the user path</param>
        /// <returns></returns>
        public static string GetProductRegistryPath(IMProducts product, bool allUserInstallation)
        {
            // Stays null for any IMProducts value without a case below, so callers get null rather
            // than a default path.
            string path = null;
            switch (product)
            {
                case IMProducts.eBrowser:
                    if (!allUserInstallation)
                        path = EBrowserRegistryPath;
                    else
                        path = _eBrowseAllUsersRegistryPath;
                    break;

                case IMProducts.eShareApp:
                    if (!allUserInstallation)
                        path = _eShareAppRegistryPath;
                    else
                        path = _eShareAppAllUsersRegistryPath;
                    break;

                case IMProducts.eGo:
                    if (!allUserInstallation)
                        path = _eGoRegistryPath;
                    else
                        path = _eGoAllUsersRegistryPath;
                    break;

                // eShare3D shares the eShareApp locations rather than having its own.
                case IMProducts.eShare3D:
                    if (!allUserInstallation)
                        path = _eShareAppRegistryPath;
                    else
                        path = _eShareAppAllUsersRegistryPath;
                    break;
            }
            return path;
        }

        public static string GetProductRegistryPath(IMProducts product)
        {
            // Picks the scope by checking the machine marker first. IsAllUsersInstallation calls
            // the two-argument overload with true, so the two methods do not recurse into each
            // other.
            return GetProductRegistryPath(product, IsAllUsersInstallation(product));
        }

        /// <summary>
        /// Get Cache folder for eBrowser.
        /// </summary>
        /// <returns></returns>
        internal static string GetCacheFolder()
        {
            // Reads LocalPath from the per-user eGo path only, taking the first view that holds
            // it. A missing key or value, or any exception, gives the fixed default folder
            // instead.
            try
            {
                // On a 64-bit OS the 64-bit view is tried before the 32-bit one, so a value
                // present in both is read from the 64-bit view; a 32-bit OS has only one view.
                // Most methods below build the same array.
                RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
                    ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
                    : new RegistryView[] { RegistryView.Registry32 };

                foreach (var view in RegistryViewToSearch)
                {
                    using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, view))
                    {
                        using (RegistryKey key = localKey.OpenSubKey(_eGoRegistryPath))
                        {
                            if (key != null && key.GetValue("LocalPath") != null)
                            {
                                return key.GetValue("LocalPath").ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return @"c:\temp\eGo";
        }

        internal static string GetDefaultEShareServer()
        {
            string srv = null;
            // The machine-wide DefaultEshareSrv under the eShareApp paths wins; the user value is
            // read only when the machine one is missing or empty. ReadRegistryStringValue reports
            // absence as an empty string, so the result is empty when neither value exists.
            srv = ReadRegistryStringValue(RegistryHive.LocalMachine, _eShareAppAllUsersRegistryPath, "DefaultEshareSrv");
            if (string.IsNullOrEmpty(srv))
            {
                srv = ReadRegistryStringValue(RegistryHive.CurrentUser, _eShareAppRegistryPath, "DefaultEshareSrv");
            }

            return srv;
        }

        internal static bool IsAllUsersInstallation(IMProducts product)
        {
            // Looks only under HKEY_LOCAL_MACHINE at the product's machine path. The marker is
            // compared through ToString, so a string "1" and a DWORD 1 both count. Each view has
            // its own try, so an access error in the 64-bit view still lets the 32-bit view be
            // checked. For example, with the marker only in the 32-bit view of a 64-bit OS, the
            // first pass finds nothing and the second returns true.
            var patch = GetProductRegistryPath(product, true);
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
                  ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
                  : new RegistryView[] { RegistryView.Registry32 };

            foreach (var view in RegistryViewToSearch)
            {
                try
                {
                    using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                    {
                        using (RegistryKey key = localKey.OpenSubKey(patch, false))
                        {
                            if (key != null &&
                                key.GetValue(AllUsersRegistryKey) != null &&
                                key.GetValue(AllUsersRegistryKey).ToString() == "1")
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception) { continue; }
            }
            return false;
        }

        internal static string GetHostIdFromRegisterationCode(string code)
        {
            var hostID = string.Empty;
            // Drops up to six leading '-'-separated segments, stopping early when no dash is left,
            // then takes the next six characters. For example, "A-B-C-D-E-F-123456XY" keeps
            // "123456XY" and yields "123456", while "AB-CDEFGHIJ" stops after one cut and yields
            // "CDEFGH". A remainder shorter than six characters, or a null or empty code, yields
            // an empty string.
            for (uint i = 0; i < 6; i++)
            {
                if (string.IsNullOrEmpty(code) || !code.Contains("-")) break;
                code = code.Substring(code.IndexOf('-') + 1);
            }
            if (!string.IsNullOrEmpty(code) && code.Length >= 6)
            {
                hostID = code.Substring(0, 6);
            }
            return hostID;
        }
        /// <summary>
        /// Note this code is only writes to user based registry path to target eGo not For eBrowser!
        /// </summary>
        /// <param name="settingKey">setting name/key to store the eGo settings</param>
        /// <param name="settingValue">settings value for the keys</param>
        /// <returns></returns>
        internal static bool WriteSetting(string settingKey, int settingValue)
        {
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
                   ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
                   : new RegistryView[] { RegistryView.Registry32 };

            foreach (var view in RegistryViewToSearch)
            {
                try
                {
                    using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, view))
                    {
                        // The key is opened writable but never created, so if the per-user path is
                        // absent in every view, nothing is written and false is returned. The
                        // first view that opens wins, and an exception ends the search with false
                        // instead of trying the next view.
                        RegistryKey key = localKey.OpenSubKey(_eGoRegistryPath, true);
                        if (key != null)
                        {
                            // Stored as REG_DWORD, which GetIntSetting converts back without
                            // parsing.
                            key.SetValue(settingKey, settingValue, RegistryValueKind.DWord);
                            key.Close();
                            return true;
                        }

                    }

                }
                catch (Exception) { return false; }
            }

            return false;
        }
        /// <summary>
        /// Note this code is only writes to user based registry path to target eGo not For eBrowser!
        /// </summary>
        /// <param name="settingKey">setting name/key to store the eGo settings</param>
        /// <param name="settingValue">settings value for the keys</param>
        /// <returns></returns>
        internal static bool WriteSetting(string settingKey, string settingValue)
        {
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
                   ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
                   : new RegistryView[] { RegistryView.Registry32 };

            foreach (var view in RegistryViewToSearch)
            {
                try
                {
                    using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, view))
                    {
                        // Same search as the int overload, but the value is stored as REG_SZ.
                        // GetIntSetting can still read it if the text is a number, with or without
                        // leading '#' characters.
                        RegistryKey key = localKey.OpenSubKey(_eGoRegistryPath, true);
                        if (key != null)
                        {
                            key.SetValue(settingKey, settingValue, RegistryValueKind.String);
                            key.Close();
                            return true;

                        }

                    }

                }
                catch (Exception) { return false; }
            }

            return false;
        }

        internal static string ReadRegistryStringValue(RegistryHive hive, string subkey, string keyName)
        {
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
                   ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
                   : new RegistryView[] { RegistryView.Registry32 };

            // One try covers both views, so an exception in the first view ends the search and
            // returns an empty string without trying the second. Non-string values come back
            // through ToString, so a DWORD 5 is returned as "5".
            try
            {
                foreach (var view in RegistryViewToSearch)
                {
                    using (var localKey = RegistryKey.OpenBaseKey(hive, view))
                    {
                        using (RegistryKey key = localKey.OpenSubKey(subkey))
                        {
                            if (key != null && key.GetValue(keyName) != null)
                            {
                                return key.GetValue(keyName).ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return string.Empty;
        }

        internal static string GetSetting(string settingKey)
        {
            try
            {
                var RegistryViewToSearch = Environment.Is64BitOperatingSystem
                    ? new[] { RegistryView.Registry64, RegistryView.Registry32 }
                    : new[] { RegistryView.Registry32 };

                // 1) CURRENT_USER
                foreach (var view in RegistryViewToSearch)
                {
                    // The per-user value overrides the machine one: the machine path is read only
                    // when no view of the user path holds the setting. The using declarations
                    // dispose both keys at the end of each loop pass.
                    using var localKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, view);
                    using var key = localKey.OpenSubKey(_eGoRegistryPath);
                    if (key?.GetValue(settingKey) != null)
                        return key.GetValue(settingKey).ToString();
                }

                // 2) LOCAL_MACHINE
                foreach (var view in RegistryViewToSearch)
                {
                    using var localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view);
                    using var key = localKey.OpenSubKey(_eGoAllUsersRegistryPath);
                    if (key?.GetValue(settingKey) != null)
                        return key.GetValue(settingKey).ToString();
                }
            }
            catch (Exception) { }

            return string.Empty;
        }

        internal static int GetIntSetting(string settingKey)
        {
            try
            {
                var RegistryViewToSearch = Environment.Is64BitOperatingSystem
                    ? new[] { RegistryView.Registry64, RegistryView.Registry32 }
                    : new[] { RegistryView.Registry32 };

                // 1) CURRENT_USER first
                foreach (var view in RegistryViewToSearch)
                {
                    using var localKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, view);
                    using var key = localKey.OpenSubKey(_eGoRegistryPath);
                    if (key != null)
                    {
                        var value = key.GetValue(settingKey);
                        if (value != null)
                        {
                            string stringVal = value.ToString();
                            // A "#"-prefixed string has all its leading '#' characters removed and
                            // the rest parsed, so "#42" gives 42 and "##7" gives 7.
                            if (stringVal.StartsWith("#", StringComparison.Ordinal))
                            {
                                return Convert.ToInt32(
                                    stringVal.TrimStart('#'),
                                    CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                // Other values go straight to Convert.ToInt32, so a DWORD is
                                // returned unchanged and a numeric string such as "15" is parsed.
                                // Non-numeric text, or a QWORD beyond the int range, throws; the
                                // outer catch turns that into 0 without trying the machine path.
                                return Convert.ToInt32(
                                    key.GetValue(settingKey, 0),
                                    CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }

                // 2) LOCAL_MACHINE
                foreach (var view in RegistryViewToSearch)
                {
                    using var localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view);
                    using var key = localKey.OpenSubKey(_eGoAllUsersRegistryPath);
                    if (key != null)
                    {
                        var value = key.GetValue(settingKey);
                        if (value != null)
                        {
                            string stringVal = value.ToString();
                            if (stringVal.StartsWith("#", StringComparison.Ordinal))
                            {
                                return Convert.ToInt32(
                                    stringVal.TrimStart('#'),
                                    CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                return Convert.ToInt32(
                                    key.GetValue(settingKey, 0),
                                    CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Returned when the setting is absent from both paths or any read or conversion fails,
            // as well as when the stored value is 0.
            return 0;
        }

        internal static string ReadRegisterationCode()
        {
            var isAllUser = IsAllUsersInstallation(IMProducts.eGo);
            string value = string.Empty;
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
                  ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
                  : new RegistryView[] { RegistryView.Registry32 };

            // Each branch leaves the loop after its first successful call, because the helpers it
            // calls search both views themselves.
            foreach (var view in RegistryViewToSearch)
            {
                if (isAllUser)
                {
                    try
                    {
                        // A machine installation reads the license only from the machine path;
                        // otherwise GetSetting reads the user path and then the machine path.
                        value = ReadRegistryStringValue(RegistryHive.LocalMachine, _eGoAllUsersRegistryPath, _LicenseRegistryKey);
                    }
                    catch (Exception)
                    {
                        value = string.Empty;
                    }
                    break;
                }
                else
                {
                    try
                    {
                        value = GetSetting(_LicenseRegistryKey);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    break;
                }
            }

            return value;
        }
        /// <summary>
        /// Note this code is only reads user based registry path to target eGo not eBrowser!
        /// </summary>
        /// <returns></returns>
        internal static string ReadActivationKey()
        {
            var isAllUser = IsAllUsersInstallation(IMProducts.eGo);
            string value;
            // An all-users installation reads only the machine path; otherwise GetSetting checks
            // the per-user path first and falls back to the machine path.
            if (isAllUser)
            {
                try
                {
                    value = ReadRegistryStringValue(RegistryHive.LocalMachine, _eGoAllUsersRegistryPath, _ActivationKey);
                }
                catch (Exception)
                {
                    value = string.Empty;
                }
            }
            else
            {
                try
                {
                    value = GetSetting(_ActivationKey) ?? string.Empty;
                }
                catch (Exception)
                {
                    value = string.Empty;
                }
            }

            return value;
        }

        internal static bool WriteActivationKey(string activationKey)
        {
            // Dashes are removed before storing, so "AB-CD-EF" is written as "ABCDEF". This runs
            // outside any try, so activationKey must not be null.
            activationKey = activationKey.Replace("-", string.Empty);
            var isAllUser = IsAllUsersInstallation(IMProducts.eGo);
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
                  ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
                  : new RegistryView[] { RegistryView.Registry32 };

            foreach (var view in RegistryViewToSearch)
            {
                if (isAllUser)
                {
                    try
                    {
                        using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                        {
                            // The marker is checked again in each view, so the value goes to the
                            // first view whose machine path carries it; if neither view does,
                            // false is returned. Opening HKEY_LOCAL_MACHINE writable can throw
                            // without sufficient rights, which returns false at once.
                            RegistryKey key = localKey.OpenSubKey(_eGoAllUsersRegistryPath, true);
                            if (key != null &&
                                key.GetValue(AllUsersRegistryKey) != null &&
                                key.GetValue(AllUsersRegistryKey).ToString() == "1")
                            {
                                key.SetValue(_ActivationKey, activationKey, RegistryValueKind.String);
                                key.Close();
                                return true;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, view))
                        {
                            // The per-user key is not created. An exception here moves on to the
                            // next view instead of failing.
                            RegistryKey key = localKey.OpenSubKey(_eGoRegistryPath, true);
                            if (key != null)
                            {
                                key.SetValue(_ActivationKey, activationKey, RegistryValueKind.String);
                                key.Close();
                                return true;
                            }

                        }

                    }
                    catch (Exception) { continue; }
                }
            }
            return false;
        }

        internal static void RemoveActivationKey()
        {
            RemoveRegistrySetting(_ActivationKey);
        }
        internal static void RemoveRegistrationKey()
        {
            // Removes both the license code and the registration id, in whichever scope
            // IsAllUsersInstallation picks on each call.
            RemoveRegistrySetting(_LicenseRegistryKey);
            RemoveRegistrySetting(_RegisterRegistryKey);
        }

        internal static void RemoveRegistrySetting(string settingName)
        {
            var isAllUser = IsAllUsersInstallation(IMProducts.eGo);
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
                  ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
  : new RegistryView[] { RegistryView.Registry32 };

            foreach (var view in RegistryViewToSearch)
            {
                if (isAllUser)
                {
                    try
                    {
                        using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                        {
                            // The machine branch does not stop after a delete, so the value is
                            // removed from every view whose machine path carries the marker; an
                            // exception ends the loop.
                            RegistryKey key = localKey.OpenSubKey(_eGoAllUsersRegistryPath, true);
                            if (key != null &&
                                key.GetValue(AllUsersRegistryKey) != null &&
                                key.GetValue(AllUsersRegistryKey).ToString() == "1")
                            {
                                // Passing false turns a missing value into a no-op rather than an
                                // error.
                                key.DeleteValue(settingName, false);
                                key.Close();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        break;
                    }
                }
                else
                {
                    try
                    {
                        using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, view))
                        {
                            // The per-user branch stops at the first view where the key opens.
                            RegistryKey key = localKey.OpenSubKey(_eGoRegistryPath, true);
                            if (key != null)
                            {
                                key.DeleteValue(settingName, false);
                                key.Close();
                                break;
                            }

                        }

                    }
                    catch (Exception) { continue; }
                }
            }
        }

        internal static bool WriteRegisterationCode(string egoLicenseCode, string registerationId)
        {
            //Check if this is a machine installation
            var isAllUser = IsAllUsersInstallation(IMProducts.eGo);
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
                  ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
                  : new RegistryView[] { RegistryView.Registry32 };

            foreach (var view in RegistryViewToSearch)
            {

                if (isAllUser)
                {

                    try
                    {
                        using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                        {
                            // As in WriteActivationKey, the values go to the first view whose
                            // machine path carries the marker, and an exception returns false.
                            RegistryKey key = localKey.OpenSubKey(_eGoAllUsersRegistryPath, true);
                            if (key != null &&
                                key.GetValue(AllUsersRegistryKey) != null &&
                                key.GetValue(AllUsersRegistryKey).ToString() == "1"
                                )
                            {
                                // A machine installation stores both the license code and the
                                // registration id.
                                key.SetValue(_LicenseRegistryKey, egoLicenseCode, RegistryValueKind.String);
                                key.SetValue(_RegisterRegistryKey, registerationId, RegistryValueKind.String);
                                key.Close();
                                return true;
                            }
                        }

                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, view))
                        {
                            RegistryKey key = localKey.OpenSubKey(_eGoRegistryPath, true);
                            if (key != null)
                            {
                                // A per-user installation stores only the license code;
                                // registerationId is not written in this branch.
                                key.SetValue(_LicenseRegistryKey, egoLicenseCode, RegistryValueKind.String);
                                key.Close();
                                return true;
                            }

                        }

                    }
                    catch (Exception) { continue; }
                }
            }

            return false;
        }

        internal static bool WriteStringToRegistry(RegistryHive hive, string key, string value = "")
        {
            // Writes to the unnamed default value of the subkey given by key, since an empty value
            // name addresses the default value.
            return WriteStringToRegistry(hive, key, string.Empty, value);
        }

        internal static bool WriteStringToRegistry(RegistryHive hive, string subKey, string[] keys, string[] values)
        {
            var status = true;
            // Mismatched lengths return false before anything is written; equal empty arrays write
            // nothing and return true.
            if (keys.Length != values.Length) return false;

            for (int i = 0; i < values.Length; i++)
            {
                // A failed pair does not stop the loop, so the remaining pairs are still written,
                // and the overall result is false if any pair failed. For example, with three
                // pairs where the second fails, all three are attempted and false is returned.
                var op = WriteStringToRegistry(hive, subKey, keys[i], values[i]); ;
                if (!op)
                {
                    status = op;
                }
            }

            return status;
        }

        internal static bool DoesRegistryKeyExist(RegistryHive hive, string key)
        {
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
             ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
             : new RegistryView[] { RegistryView.Registry32 };

            try
            {
                // An exception in the first view returns false without checking the second view.
                foreach (var view in RegistryViewToSearch)
                {
                    using (var localKey = RegistryKey.OpenBaseKey(hive, view))
                    {
                        // Each view is checked in turn; the key exists if either view holds it.
                        using (var subKey = localKey.OpenSubKey(key, false))
                        {
                            if (subKey != null) return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        internal static bool WriteStringToRegistry(RegistryHive hive, string subkey, string key, string value)
        {
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
            ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
            : new RegistryView[] { RegistryView.Registry32 };

            try
            {
                foreach (var view in RegistryViewToSearch)
                {
                    using (var localKey = RegistryKey.OpenBaseKey(hive, view))
                    {
                        // The subkey is opened writable, or created along with any missing parent
                        // keys. Only the first view that yields a key is written, so on a 64-bit
                        // OS the 32-bit view is left untouched. Writes under HKEY_LOCAL_MACHINE
                        // can throw for lack of rights, giving false.
                        RegistryKey mainKey = localKey.OpenSubKey(subkey, true);
                        if (mainKey == null) mainKey = localKey.CreateSubKey(subkey);
                        // A null or empty value is stored as an empty string, which clears it.
                        if (mainKey != null)
                        {
                            mainKey.SetValue(key, value ?? string.Empty, RegistryValueKind.String);
                            mainKey.Close();
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        internal static List<string> GetSubKeyNames(RegistryHive hive, string subkeyPath)
        {
            RegistryView[] RegistryViewToSearch = Environment.Is64BitOperatingSystem
             ? new RegistryView[] { RegistryView.Registry64, RegistryView.Registry32 }
             : new RegistryView[] { RegistryView.Registry32 };
            foreach (var view in RegistryViewToSearch)
            {
                // Each view has its own try, so an error in one view still lets the other be
                // searched. The result holds the direct children of the path in the first view
                // where it exists. An empty list means the path was in neither view or had no
                // subkeys.
                try
                {
                    using (var localKey = RegistryKey.OpenBaseKey(hive, view))
                    {
                        using (RegistryKey mainKey = localKey.OpenSubKey(subkeyPath, false))
                        {
                            if (mainKey != null) return mainKey.GetSubKeyNames().ToList();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return [];
        }


        internal static string InitialEshareServer
        {
            get
            {
                // Reads the machine value first and falls back to the per-user one when the
                // machine value is empty or whitespace.
                var initialSrv = ReadRegistryStringValue(RegistryHive.LocalMachine, _eGoAllUsersRegistryPath, EShareServerAddressKey);
                if (string.IsNullOrWhiteSpace(initialSrv)) initialSrv = ReadRegistryStringValue(RegistryHive.CurrentUser, _eGoRegistryPath, EShareServerAddressKey);
                return initialSrv;
            }
            set
            {
                // The setter writes both scopes and ignores each result, so a failed machine write
                // still leaves the per-user value updated. The getter reaches that per-user value
                // only while the machine value is blank.
                WriteStringToRegistry(RegistryHive.LocalMachine, _eGoAllUsersRegistryPath, EShareServerAddressKey, value);
                WriteStringToRegistry(RegistryHive.CurrentUser, _eGoRegistryPath, EShareServerAddressKey, value);
            }
        }
    }
}
