/*
 * Shows EndUserMessageWindow on a new foreground STA thread, as WPF windows require, handing it
 * the response before it loads. In modal mode the caller waits for the thread and gets true only
 * when the window closed with DialogResult true. Otherwise it returns true at once.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Threading;

namespace ProductServices.ClientInterface
{
    public class EndUserMessageWindowWrapper
    {
        public EndUserMessageWindow wnd;
        nint ParentWindow;
        public EndUserMessageResponse endUserMessageResponse = new();

        public EndUserMessageWindowWrapper(nint parent)
        {
            ParentWindow = parent; 
        }

        public bool ShowModal(bool bModal = true)
        {
            bool retval = false;

            Thread thread = new(() =>
            {
                wnd = new EndUserMessageWindow(ParentWindow);
                wnd.Data = endUserMessageResponse;
                wnd.ShowDialog();
                if (wnd.DialogResult == true)
                {
                    retval = true;
                }
            });

            thread.Priority = ThreadPriority.Normal;
            thread.IsBackground = false;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            if (bModal)
            {
                // Join also makes the thread's write to retval visible before it is returned.
                thread.Join();
            }
            else
            {
                retval = true;
            }
            return retval;
        }   
    }
}
