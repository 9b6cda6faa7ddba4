using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using Microsoft.Win32;

namespace eGo.Helpers
{
    /// <summary>
    /// Helper class to deal with ActiveX module registration.
    /// Detects if the activex module class Id are registered correctly.
    /// Registers the ActiveX modules programmatically, overriding of the need of the registration of activex modules during installation process.
    /// </summary>
    internal static class ActiveXHelper
    {
        #region Private Static Members

        private static readonly string CurrentUserClsIdPath = @"Software\Classes\CLSID\";
        private static readonly string CurrentUserClsIdX86Path = @"Software\Classes\WOW6432Node\CLSID\";

        // Class id for the ax module that need to be registered
        private static readonly string eGoX64CLSID = "{2A839F02-3F19-465C-90F4-8500C257614F}";
        private static readonly string eBX64CLSID = "{9E92BBB8-C50E-41F4-B27B-0B5423E3C1DA}";
        private static readonly string eShareAppCLSID = "{DA589C5E-2D20-4CEF-8514-76629D49056E}";
        private static readonly int maxTrials = 3;

        #endregion

        #region Private Static Methods

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint DllRegUnRegAPI();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint DllInstallAPI([MarshalAs(UnmanagedType.Bool)] bool install, [MarshalAs(UnmanagedType.LPWStr)] string s);
        #endregion

        #region Dll method calls to native kernel

        // LoadLibrary imported from kernel native code
        [DllImport("Kernel32.dll", EntryPoint = "LoadLibrary", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        extern static IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)]string strLibraryName);

        // FreeLibrary imported from kernel native code
        [DllImport("Kernel32.dll", EntryPoint = "FreeLibrary", CallingConvention = CallingConvention.StdCall)]
        extern static int FreeLibrary(IntPtr hModule);

        // GetProcAddress imported from kernel native code
        [DllImport("Kernel32.dll", EntryPoint = "GetProcAddress", CallingConvention = CallingConvention.StdCall)]
        extern static IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)]string lpProcName);

        #endregion

        #region Private methods

        /// <summary>
        /// Unitility method to get the current user class registration location in the registry.
        /// </summary>
        /// <returns></returns>
        private static string GetCurrentUserCLSIDPath()
        {
            // When running from 32-bit eBrowser app in a 64-bit operating system
            if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess)
                return CurrentUserClsIdX86Path;

            return CurrentUserClsIdPath;
        }

        /// <summary>
        /// Registering ActiveX component programmatically allowing eShare and others eBrowser programs
        /// to register the ActiveX component without helping of the installation package to do the same.
        /// </summary>
        /// <param name="dllPath">path to the dll to register</param>
        /// <param name="unregister">unregister or register</param>
        /// <returns></returns>
        public static int RegisterActiveXComponent(string dllPath, bool unregister = false, bool allUsers = false)
        {

            // Negative codes come from this method: -2 when the file is missing, -3 when loading
            // fails, -1 when the export is missing; any other value is the HRESULT from the
            // module, where 0 means success.
            if (!File.Exists(dllPath))
                return -2;

            IntPtr libraryHandle = LoadLibrary(dllPath);
            // Read right after the call, before another interop call can overwrite it.
            int lastWinError = Marshal.GetLastWin32Error();
            if (libraryHandle == IntPtr.Zero)
                return -3;

            uint returnValue = 0;
            IntPtr procPointer;

            if (allUsers)
            {
                // Machine-wide registration uses the standard self-registration exports, which
                // write to the machine classes and usually need elevation.
                if (!unregister)
                    procPointer = GetProcAddress(libraryHandle, "DllRegisterServer");
                else
                    procPointer = GetProcAddress(libraryHandle, "DllUnregisterServer");
            }
            else
            {
                // Per-user registration goes through DllInstall, so the module must export it;
                // otherwise -1 is returned.
                procPointer = GetProcAddress(libraryHandle, "DllInstall");
            }

            if (procPointer == IntPtr.Zero)
            {
                lastWinError = Marshal.GetLastWin32Error();
                FreeLibrary(libraryHandle);
                return -1;
            }

            if (allUsers)
            {
                DllRegUnRegAPI dllRegunRegister = (DllRegUnRegAPI)Marshal.GetDelegateForFunctionPointer(procPointer, typeof(DllRegUnRegAPI));
                returnValue = dllRegunRegister();
            }
            else
            {
                // User registration for all dependency DLLs, set the user directory.
                DllInstallAPI dllInstall = (DllInstallAPI)Marshal.GetDelegateForFunctionPointer(procPointer, typeof(DllInstallAPI));
                // DllInstall receives true to register and false to unregister; "user" is passed
                // as the command line so the module writes its keys for the current user.
                returnValue = dllInstall(!unregister, "user");
            }

            FreeLibrary(libraryHandle);
            libraryHandle = IntPtr.Zero;
            // The unsigned HRESULT is cast to int, so failure codes with the high bit set come
            // back negative.
            return (int)returnValue;
        }

        /// <summary>
        /// Detects if the eShare3D module is registered successfully or not.
        /// This check looks for eSHare app activex module registration in both HKCU and HKLM hives of registry.
        /// </summary>
        /// <returns>True if ActiveX module of eShare app is registered</returns>
        public static bool IsEShareAppDllRegistered()
        {
            return IsActiveXDLLRegistered(eShareAppCLSID);
        }

        internal static bool IsWindowsStoreApp()
        {
            string appLocation = Assembly.GetExecutingAssembly().Location.ToLowerInvariant();
            // Both strings are lowered so that the prefix test below ignores case.
            string packageRoot = RegistryHelper.ReadRegistryStringValue(RegistryHive.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Appx", "PackageRoot").ToLowerInvariant();

            return appLocation.StartsWith(packageRoot, StringComparison.Ordinal);
        }

        private static bool IsEbrowserActiveXRegisterationTriedAlready()
        {
            // Starts as true so that any failure reading the counter ends in the "tried enough"
            // answer and no restart happens.
            bool activeXRegistrationTriedMaxTimes = true;
            int count = 0;

            try
            {
                var regCountStr = RegistryHelper.ReadRegistryStringValue(RegistryHive.CurrentUser, RegistryHelper.EBrowserRegistryPath, RegistryHelper.ActiveXRegisterationDoneKey);
                if (!string.IsNullOrWhiteSpace(regCountStr))
                {
                    count = Convert.ToInt32(regCountStr, CultureInfo.InvariantCulture);
                    // With maxTrials of 3, stored values 0, 1 and 2 allow a retry and 3 or more
                    // stops it; the counter is then reset so the next run starts a fresh cycle.
                    activeXRegistrationTriedMaxTimes = (count >= maxTrials);

                    if (activeXRegistrationTriedMaxTimes)
                        count = 0;
                }
                else activeXRegistrationTriedMaxTimes = false;
            }
            catch (Exception)
            {
                // A counter that cannot be read or parsed is treated as exhausted and is not
                // rewritten.
                return true;
            }


            // The incremented count is always stored, so after hitting the limit the value written
            // is 1, and a missing value becomes 1 as well.
            RegistryHelper.WriteStringToRegistry(RegistryHive.CurrentUser, RegistryHelper.EBrowserRegistryPath,
                                                 RegistryHelper.ActiveXRegisterationDoneKey,
                                                 (++count).ToString(CultureInfo.InvariantCulture));

            return activeXRegistrationTriedMaxTimes;
        }

        #endregion

        /// <summary>
        /// Detects if the eBrowser ActiveX module is registered successfully or not.
        /// This check looks for eBrowser ActiveX module registration in both HKCU and HKLM hives of registry.
        /// </summary>
        /// <returns>True if ActiveX module of eBrowser app is registered</returns>
        public static bool IsEBrowserRegistered()
        {
            return IsActiveXDLLRegistered(eBX64CLSID);
        }

        /// <summary>
        /// Detects if the eGo ActiveX module is registered successfully or not.
        /// This check looks for eGo ActiveX module registration in both HKCU and HKLM hives of registry.
        /// </summary>
        /// <returns>True if ActiveX module of eGo is registered</returns>
        public static bool IseGoDllRegistered()
        {
            return IsActiveXDLLRegistered(eGoX64CLSID);
        }

        /// <summary>
        /// CheckS if the ax module (identified by the supplier CLSID) is registered to the available registration location.
        /// Also checks the HKCU registration if not found in HKLM. If our ActiveX module is registered to a proper location that is returned.
        /// </summary>
        /// <param name="dllPath">expected path of the ax module dll</param>
        /// <param name="clsId">class Id of the ax module</param>
        /// <returns>true if the ax module is registered to correct location in HKLM or HKCU</returns>
        public static bool IsActiveXDLLRegisteredInCorrectLocation(string dllPath, string clsId)
        {
            string regKeyPath = string.Format(@"CLSID\{0}\InprocServer32", clsId);
            // An empty value name reads the key's default value, which holds the server path for
            // InprocServer32.
            string hklmValue = RegistryHelper.ReadRegistryStringValue(RegistryHive.ClassesRoot, regKeyPath, string.Empty);
            // The per-user path follows the WOW6432Node redirection chosen by the process bitness.
            string hkcuValue = RegistryHelper.ReadRegistryStringValue(RegistryHive.CurrentUser, GetCurrentUserCLSIDPath() + clsId + @"\InprocServer32", string.Empty);

            // Comparison is case-insensitive but exact otherwise, so a path written with different
            // separators or a short name does not match.
            return (hklmValue.ToLowerInvariant() == (dllPath).ToLowerInvariant() || hkcuValue.ToLowerInvariant() == (dllPath).ToLowerInvariant());
        }

        /// <summary>
        /// CheckS if the ax module (identified by the supplier CLSID) is registered to any location.
        /// Also checks the HKCU registration if not found in HKLM.
        /// </summary>
        /// <param name="clsId">class Id of the ax module</param>
        /// <returns>true if the ax module is registered in HKLM or HKCU</returns>
        public static bool IsActiveXDLLRegistered(string clsId)
        {
            bool result = false;
            /*Detect whether it is Windows Store app context or not
             *IsActiveXDLLRegistered should return false because in HKCR whatever the
             *values are returned is coming from HKCU and we do not want that
             */
            if (!IsWindowsStoreApp())
                result = RegistryHelper.DoesRegistryKeyExist(RegistryHive.ClassesRoot, @"CLSID\" + clsId);

            // Combined with OR, so registration in either hive is enough.
            result |= RegistryHelper.DoesRegistryKeyExist(RegistryHive.CurrentUser, GetCurrentUserCLSIDPath() + clsId);

            return result;
        }

        /// <summary>
        /// CheckS if the eShare3D ax module is registered to the eShare App location.
        /// Also checks the HKCU registration if not found in HKLM. If our eShare3D is registered to a proper location that is returned.
        /// </summary>
        /// <returns>true if the ax module is registered to correct location in HKLM or HKCU</returns>
        public static bool IsEshareAppRegisteredInCorrectLocation()
        {
            return IsActiveXDLLRegisteredInCorrectLocation(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "eShare3DX64.dll"), eShareAppCLSID);
        }

        /// <summary>
        /// CheckS if the eBrowser ax module is registered to the eBrowser app location.
        /// Also checks the HKCU registration if not found in HKLM. If our eBrowser is registered to a proper location that is returned.
        /// </summary>
        /// <returns>true if the ax module is registered to correct location in HKLM or HKCU</returns>
        public static bool IseBrowserRegisteredInCorrectLocation()
        {
            return IsActiveXDLLRegisteredInCorrectLocation(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "eBrowser64.dll"), eBX64CLSID);
        }

        /// <summary>
        /// CheckS if the eGo ax module is registered to the given location.
        /// Also checks the HKCU registration if not found in HKLM. If our eGo is registered to a proper location that is returned.
        /// </summary>
        /// <returns>true if the ax module is registered to correct location in HKLM or HKCU</returns>
        public static bool IseGoDLLRegisteredInCorrectLocation(string dllPath)
        {
            return IsActiveXDLLRegisteredInCorrectLocation(dllPath, eGoX64CLSID);
        }

        /// <summary>
        /// Detects and registers the eBrowser ax module.
        /// This will register the ax module for 64/32 bit depending on the eBrowser app installation
        /// during the installation process.
        /// This will invoke the current eBrowser app with elevated privileges for registration and
        /// terminate the current running instance.
        /// </summary>
        internal static void regeBrowserActiveX(string exceptionType = "")
        {
            String dllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\eBrowser64.dll";
            if (!File.Exists(dllPath))
            {
                // Falls back to the 32-bit module when the 64-bit one is not beside the
                // executable.
                dllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\eBrowser32.dll";
            }

            // Registration is attempted on every call; the restart only happens while the per-user
            // trial counter is below the limit, so a registration that keeps reporting success
            // without taking effect cannot restart the app forever.
            if (RegisterActiveXComponent(dllPath, false, false) == 0 && !IsEbrowserActiveXRegisterationTriedAlready())
            {
                // Waits before relaunching so the new registration is in place before the next
                // instance checks it.
                Thread.Sleep(5000);
                // Started again the app, so that the ActiveX module will be detected properly.
                // Running from IDE creates an infinite loop here.
                Process.Start(Path.ChangeExtension(Application.ResourceAssembly.Location, "exe"));

                // Once restart register and kill the running instance.
                Application.Current.Shutdown(0);
                return;
            }

            // Reached when registration fails or the retry limit has been reached.
            MessageBox.Show("Selvotix eBrowser is not flawlessy installed. The DLL registeration has not succeeded. Please try to uninstall & reinstall product. If the problem persists, please contact Selvotix Support. Details:  Exception Type: " + exceptionType);
        }
    }
}
