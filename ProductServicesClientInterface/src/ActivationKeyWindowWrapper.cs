/*
 * Shows the activation key dialog on its own thread and blocks the caller until the dialog closes.
 * ShowModal passes ActivationKey into the window, runs it modally and returns true only when OK
 * was chosen. The caller then reads the entered key through wnd.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;

namespace ProductServices.ClientInterface
{
    public class ActivationKeyWindowWrapper
    {
        public ActivationKeyWindow wnd;
        nint ParentWindow;
        public string ActivationKey;

        public ActivationKeyWindowWrapper(nint parent)
        {
            ParentWindow = parent;
        }

        public bool ShowModal()
        {
            bool retVal = false;

            #region  0.7.0.4

            Thread newWindowThread = new Thread(new ThreadStart(() =>
            {
                wnd = new ActivationKeyWindow(ParentWindow);
                wnd.ActivationKey = ActivationKey;
                wnd.ShowDialog();

                if (wnd.DialogResult == true)
                    retVal = true;
                else
                    retVal = false;
            }));

            // WPF windows need a single-threaded apartment. Join makes ShowModal wait, so retVal
            // is read only after the lambda has set it.
            newWindowThread.SetApartmentState(ApartmentState.STA);
            newWindowThread.Priority = ThreadPriority.Normal;
            newWindowThread.IsBackground = false;
            newWindowThread.Start();
            newWindowThread.Join();

            #endregion

            return retVal;
        }
    }
}
