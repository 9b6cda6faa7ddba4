/*
 * Shows a WPF dialog that asks for a server address and can be owned by a native window given as a
 * handle. ServerAddressWindowWrapper.ShowModal runs the dialog on a new STA thread and blocks
 * until it closes. It returns true only when OK was accepted, with the entered text left in
 * wnd.ServerAddress. ProductServiceWindowUtils links the dialog to the parent handle through
 * user32 once the dialog has its own handle. It also brings the parent to the foreground when the
 * dialog closes through OK or Cancel.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using static System.Net.Mime.MediaTypeNames;
using ProductServices.ClientInterfaceEx;

namespace ProductServices.ClientInterface
{
    // class for setting correct window as parent
    internal static class ProductServiceWindowUtils
    {
        [DllImport("user32.dll", SetLastError = true)]
        static extern int SetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll", SetLastError = true)]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);


        [DllImport("user32.dll")]
        static extern int SetForegroundWindow(IntPtr hWnd);

        //----------------------------------------------------------------------
        internal static void SetParentWindow(Window window, IntPtr parentHwnd)
        {
#pragma warning disable CS0675 // Bitwise-or operator used on a sign-extended operand

            // A zero handle means there is no owner, so nothing is changed.
            if (parentHwnd == IntPtr.Zero)
            {
                return;
            }

            // Index -8 is the Win32 GWLP_HWNDPARENT slot, which sets the window's owner rather
            // than making it a child. A 32-bit user32 exports no SetWindowLongPtr, so
            // SetWindowLong is used there.
            if (IntPtr.Size == 4)
            {
                SetWindowLong(new System.Windows.Interop.WindowInteropHelper(window).Handle, -8, parentHwnd.ToInt32());
            }
            else
            {
                SetWindowLongPtr(new System.Windows.Interop.WindowInteropHelper(window).Handle, -8, parentHwnd);
            }
#pragma warning restore CS0675
        }

        //----------------------------------------------------------------------
        internal static void SetFocusToParentWindow(IntPtr parentHwnd)
        {
            if (parentHwnd == IntPtr.Zero)
            {
                return;
            }

            SetForegroundWindow(parentHwnd);
        }

    }

    //-----------------------------------------------------------------------
    // windows class
    public partial class ServerAddressWindow : Window
    {
        //------------------------------------------------------------------
        public string ServerAddress { get; set; }
        public string HelpFile { get; set; }
        /// <summary>
        /// Zero when there is no owner; used both to set the owner and to hand focus back on close.
        /// </summary>
        private IntPtr ParentWindow = 0;

        //------------------------------------------------------------------
        public ServerAddressWindow(IntPtr parentWindow)
        {
            // Without an owner the dialog stays topmost so it cannot hide behind other windows,
            // and Window_Loaded also shows it in the taskbar.
            if (parentWindow == 0)
            {
                Topmost = true;
            }

            // InitializeComponent creates the buttons and label, so it must run before their texts
            // are set below.
            InitializeComponent();

            ParentWindow = parentWindow;

            btnCancel.Content = ClientInterfaceEx.Resources.ButtonCancel;
            btnHelp.Content = ClientInterfaceEx.Resources.ButtonHelp;

            Title = ClientInterfaceEx.Resources.TitleServerAddress;
            ServerAddressLabel.Content = ClientInterfaceEx.Resources.ServerAddress;
        }

        // after loaded wait for
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Prefills the text box only for a non-empty address; otherwise the XAML default
            // stays.
            if (ServerAddress != null && ServerAddress.Length > 0)
            {
                textBoxServerAddress.Text = ServerAddress;
            }

            // With no help file the Help button is disabled, although BtnHelp_Click also handles a
            // null HelpFile.
            if (HelpFile == null)
            {
                btnHelp.IsEnabled = false;
            }

            // The owner is set at Loaded because WindowInteropHelper has a native handle by then.
            if (ParentWindow != IntPtr.Zero)
            {
                ProductServiceWindowUtils.SetParentWindow(this, ParentWindow);
            }
            else
            {
                ShowInTaskbar = true;
            }
        }

        // ok button
        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // Addresses shorter than two characters are rejected with a message, and the dialog
            // stays open.
            if (textBoxServerAddress.Text.Length < 2)
            {
                MessageBox.Show(ClientInterfaceEx.Resources.InvalidServerAddress, ClientInterfaceEx.Resources.TitleError, MessageBoxButton.OK);
                return;
            }

            ServerAddress = textBoxServerAddress.Text;

            // restore parent window focus ( needed)
            ProductServiceWindowUtils.SetFocusToParentWindow(ParentWindow);
            // Setting DialogResult closes the dialog and makes ShowDialog return.
            DialogResult = true;
        }

        // cancel button
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // restore parent window
            ProductServiceWindowUtils.SetFocusToParentWindow(ParentWindow);
            DialogResult = false;
        }

        // help button
        private void BtnHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (HelpFile != null)
                {
                    // Opens the help file with the shell's associated program. A start failure, or
                    // a null HelpFile through the thrown exception, shows the help-not-available
                    // message instead.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(HelpFile)
                    {
                        UseShellExecute = true
                    });
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                MessageBox.Show(ClientInterfaceEx.Resources.HelpNotAvailable, ClientInterfaceEx.Resources.TitleError);
            }
        }
    }

    //----------------------------------------------------------------------
    public class ServerAddressWindowWrapper
    {
        public ServerAddressWindow wnd;

        IntPtr ParentWindow;

        public string ServerAddress;
        public ServerAddressWindowWrapper(IntPtr parent)
        {
            ParentWindow = parent;
            ServerAddress = string.Empty;
        }

        public bool ShowModal()
        {
            bool retval = false;
            // The dialog gets its own thread because WPF windows need an STA thread, which the
            // caller may not be on. The thread writes retval, and the caller reads it only after
            // Join.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                wnd = new ServerAddressWindow(ParentWindow);
                wnd.ServerAddress = ServerAddress;

                wnd.ShowDialog();

                if (wnd.DialogResult == true)
                {
                    retval = true;
                }
            });

            thread.Priority = System.Threading.ThreadPriority.Normal;
            thread.IsBackground = false;

            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // Join blocks the caller until the dialog closes, so ShowModal behaves synchronously.
            thread.Join();
            return retval;
        }

    }
}
