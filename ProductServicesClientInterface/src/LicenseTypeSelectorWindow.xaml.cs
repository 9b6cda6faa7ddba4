/*
 * Shows a WPF dialog in which the user picks a network license with a server address or a fixed
 * license. The constructor fills the labels from localized resources. Window_Loaded copies a
 * preset address, disables Help when no help file is given, and attaches the window to a native
 * owner handle if one exists. OK checks the address before closing with DialogResult true.
 * LicenseTypeSelectorWindowWrapper runs the dialog on its own STA thread and blocks the caller
 * until it closes.
 */
using Microsoft.Win32;
using System.Windows;

namespace ProductServices.ClientInterface
{
    /// <summary>
    /// Interaction logic for LicenseTypeSelectorWindow.xaml
    /// </summary>
    public partial class LicenseTypeSelectorWindow : Window
    {
        /// <summary>
        /// Native handle of the owner window; 0 means there is no owner.
        /// </summary>
        nint ParentWindow;

        public bool UseNetworkLicense { get; set; } = true;

        public string ServerAddress { get; set; }

        public string HelpFile { get; set;}

        public LicenseTypeSelectorWindow(nint parentWindow)
        {
            // Without an owner, Topmost keeps the dialog above other windows so it is not lost
            // behind them.
            if (parentWindow == 0)
            {
                this.Topmost = true;
            }

            InitializeComponent();
            // Lets the markup bind to this window's own properties.
            this.DataContext = this;

            ParentWindow = parentWindow;

            btnCancel.Content = ProductServices.ClientInterfaceEx.Resources.ButtonCancel;
            btnHelp.Content = ProductServices.ClientInterfaceEx.Resources.ButtonHelp;

            Title = ProductServices.ClientInterfaceEx.Resources.TitleLicenseSelection;
            RadioServer.Content = ProductServices.ClientInterfaceEx.Resources.NetworkLicense;

            RadioFixed.Content = ProductServices.ClientInterfaceEx.Resources.FixedLicence;

            ServerAddressLabel.Content = ProductServices.ClientInterfaceEx.Resources.ServerAddress;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A preset ServerAddress is copied only when it is non-empty; otherwise the text box
            // keeps the text from the markup.
            if(ServerAddress != null && ServerAddress.Length > 0)
            {
                textBoxServerAddress.Text = ServerAddress;
            }

            if(HelpFile == null)
            {
                btnHelp.IsEnabled = false;
            }

            // The window is attached to an owner only when a handle was given. Without one it is
            // shown in the taskbar so the user can still reach it.
            if (ParentWindow != 0)
            {
                ProductServiceWindowUtils.SetParentWindow(this, ParentWindow);
            }
            else
            {
                ShowInTaskbar = true;
            }



        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // The address check applies only to the network choice. For example, "" or "x" shows
            // an error and the dialog stays open. With a fixed license the check is skipped, but
            // the text box content is still copied into ServerAddress.
            if (UseNetworkLicense && textBoxServerAddress.Text.Length < 2)
            {
                MessageBox.Show(ProductServices.ClientInterfaceEx.Resources.InvalidServerAddress, ProductServices.ClientInterfaceEx.Resources.TitleError, MessageBoxButton.OK);
            }
            else
            {
                ServerAddress = textBoxServerAddress.Text;

                // Focus goes back to the owner first; setting DialogResult then closes the dialog
                // and ShowDialog returns.
                ProductServiceWindowUtils.SetFocusToParentWindow(ParentWindow);
                DialogResult = true;
            }


        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            ProductServiceWindowUtils.SetFocusToParentWindow(ParentWindow);
            DialogResult = false;
        }

        private void BtnHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A missing HelpFile throws so that it reaches the same catch as a failed launch,
                // and both cases show one message. UseShellExecute lets the file open in the
                // program associated with it.
                if (HelpFile != null)
                {
                                         
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(HelpFile) {UseShellExecute = true});
                }
                else
                {
                    throw new System.Exception("");
                }
            }
            catch
            {
                System.Windows.MessageBox.Show(ProductServices.ClientInterfaceEx.Resources.HelpNotAvailable, ProductServices.ClientInterfaceEx.Resources.TitleError);
            }

        }

        private void RadioServer_Checked(object sender, RoutedEventArgs e)
        {
            // The address box is editable only while the server option is checked.
            textBoxServerAddress.IsEnabled = true;
        }

        private void RadioFixed_Checked(object sender, RoutedEventArgs e)
        {
            textBoxServerAddress.IsEnabled = false;
        }
    }



    public class LicenseTypeSelectorWindowWrapper
    {
        /// <summary>
        /// Public so the caller can read ServerAddress and UseNetworkLicense from the closed window
        /// after ShowModal returns.
        /// </summary>
        public LicenseTypeSelectorWindow wnd;
        private nint ParentWindow;

        public LicenseTypeSelectorWindowWrapper(nint parent)
        {
            ParentWindow = parent;
        }
        public bool ShowModal()
        {
            bool retval = false;

            // WPF windows need an STA thread, so the dialog gets a dedicated one. Join blocks the
            // caller until the dialog closes, which is why retval, written inside the thread, can
            // be read safely afterwards.
            System.Threading.Thread t_LrLeft = new System.Threading.Thread(() => {
                wnd = new LicenseTypeSelectorWindow(ParentWindow);
                wnd.ShowDialog();
                // DialogResult is a nullable bool; closing through the title bar leaves it null,
                // so ShowModal returns false.
                if (wnd.DialogResult == true)
                {
                    retval = true;
                }
            }) {Priority = System.Threading.ThreadPriority.Normal, IsBackground = false};

            t_LrLeft.SetApartmentState(System.Threading.ApartmentState.STA);
            t_LrLeft.Start();            
            t_LrLeft.Join();

            return retval;
        }
    }

 
}
