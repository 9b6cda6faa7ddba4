/*
 * Makes sure only the first shutdown request is queued. Each request goes through the WPF
 * dispatcher, so the current handler finishes before the application exits with that request's
 * return code.
 */
using System.Windows;

namespace eBrowserStandalone
{
    internal static class EnvironmentHelper
    {
        private static bool shutDownRequested;

        public delegate void ShutDownDelegate(int returnCode);

        public static void InitiateShutDown(int returnCode = 0)
        {
            if (!shutDownRequested)
            {
                ShutDownDelegate shutDown = ShutDown;
                Application.Current.Dispatcher.BeginInvoke(shutDown, returnCode);
            }
            // Set even when the request is ignored, so later calls can never replace the first
            // return code.
            shutDownRequested = true;
        }

        private static void ShutDown(int returnCode = 0)
        {
            Application.Current.Shutdown(returnCode);
        }
    }
}
