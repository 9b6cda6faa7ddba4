/*
 * Runs the license activation window as a modal dialog on its own STA thread and blocks the caller
 * until the window closes. The caller sets getProductListResponse before ShowModal and can read
 * the results through wnd afterwards.
 */
using System;
using System.Threading;

namespace ProductServices.ClientInterface
{
    public class LicenseActivationWindowWrapper
    {
        public LicenseActivationWindow? wnd;
        public GetProductListResponse? getProductListResponse;

        private IntPtr ParentWindow;
        private bool UseIncreasedUiSize;

        public LicenseActivationWindowWrapper(IntPtr parent, bool useIncreasedUiSize)
        {
            ParentWindow = parent;
            UseIncreasedUiSize = useIncreasedUiSize;
        }

        /// <summary>
        /// WPF windows need an STA thread. Join makes this call synchronous. The captured retval
        /// becomes true only if the dialog closed with OK.
        /// </summary>
        public bool ShowModal()
        {
            bool retval = false;
            Thread t = new Thread(() =>
            {
                wnd = new LicenseActivationWindow(ParentWindow);
                wnd.IncreasedUiSize = UseIncreasedUiSize;
                wnd.SetData(getProductListResponse);
                wnd.ShowDialog();

                if(wnd.DialogResult == true)
                    retval = true;

            })
            {
                Priority = ThreadPriority.Normal,
                IsBackground = false
            };

            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            return retval;
        }

    }
}
