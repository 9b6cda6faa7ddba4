/*
 * A dialog that collects a twenty-character activation key entered across four five-character text
 * boxes. The constructor records the owner handle and sets the localized texts. On load, any
 * preset ActivationKey is split to fill the boxes, a paste handler is added to the first box, and
 * the window is either attached to the owner or given its own taskbar button. OK joins the trimmed
 * boxes back into ActivationKey and returns DialogResult true, and Cancel returns false; both hand
 * focus back to the owner first. Help opens HelpFile through the shell.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Diagnostics;
using System.Windows.Automation;
using System.Windows.Interop;

using RestSharp.Serializers;
using RestSharp.Serializers.Json;
using ProductServices.ClientInterfaceEx;

namespace ProductServices.ClientInterface
{
    /// <summary>
    /// Interaction logic for ActivationKeyWindow.xaml
    /// </summary>
    public partial class ActivationKeyWindow : Window
    {
        /// <summary>
        /// Native handle of the owner window, where zero means none. It is read on load to attach
        /// the dialog and on closing to return focus.
        /// </summary>
        nint ParentWindow;

        public ActivationKeyWindow(nint parentWindow)
        {
            // A zero handle means the dialog has no owner, so it is kept topmost instead.
            if (parentWindow == 0)
            {
                this.Topmost = true;
            }

            InitializeComponent();

            ParentWindow = parentWindow;

            btnCancel.Content = ClientInterfaceEx.Resources.ButtonCancel;
            btnHelp.Content = ClientInterfaceEx.Resources.ButtonHelp;
            this.Title = ClientInterfaceEx.Resources.TitleActivationKey;
            ActivationKeyLabel.Content = ClientInterfaceEx.Resources.ActivationKey;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if ((ActivationKey != null) && (ActivationKey.Length > 0))
            {
                // A 20-character key gives four chunks of five. The code relies on at least 16
                // characters so that chunks[3] exists, and anything past the twentieth character
                // falls into later chunks that are not shown.
                List<String> chunks = GetChunks(ActivationKey, 5);
                textBoxActivationKey1.Text = chunks[0];
                textBoxActivationKey2.Text = chunks[1];
                textBoxActivationKey3.Text = chunks[2];
                textBoxActivationKey4.Text = chunks[3];
            }

            // Only the first box gets the paste handler, so a whole key pasted there can fill all
            // four boxes.
            DataObject.AddPastingHandler(textBoxActivationKey1, OnPaste);

            // Help stays enabled for any non-null path, so a missing file only shows up when the
            // button is clicked.
            if (HelpFile == null)
            {
                btnHelp.IsEnabled = false;
            }

            // With an owner, the helper attaches the dialog to it; without one, the dialog gets
            // its own taskbar button.
            if (ParentWindow != 0)
            {
                ProductServiceWindowUtils.SetParentWindow(this, ParentWindow);
            }
            else
            {
                this.ShowInTaskbar = true;
            }
        }

        public string ActivationKey { get; set; }
        public string HelpFile { get; set; }

        /// <summary>
        /// Splits value into consecutive pieces of chunkSize characters, with a shorter last piece
        /// for the remainder. For example, "ABCDEFGHIJKL" with 5 gives "ABCDE", "FGHIJ" and "KL".
        /// value must not be null, and a chunkSize of zero never ends the loop.
        /// </summary>
        public static List<string> GetChunks(string value, int chunkSize)
        {
            List<string> parts = new List<string>();

            while (value.Length > chunkSize)
            {
                parts.Add(value.Substring(0, chunkSize));
                value = value.Substring(chunkSize);
            }

            // The loop stops while value still holds up to chunkSize characters, so this adds the
            // last piece; it is empty only when the input was empty, which then yields an empty
            // list.
            if (value != string.Empty)
            {
                parts.Add(value);
            }

            return parts;
        }

        private void OnPaste(Object sender, DataObjectPastingEventArgs e)
        {
            // Any failure while reading the pasted data is swallowed, and the default paste goes
            // ahead.
            try
            {
                if (e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
                {
                    String text = e.SourceDataObject.GetData(DataFormats.UnicodeText) as String;
                    if (!String.IsNullOrEmpty(text))
                    {
                        // Dashes are removed before the length test, so "ABCDE-FGHIJ-KLMNO-PQRST"
                        // counts as 20 characters and fills all four boxes.
                        text = text.Replace("-", "");
                        text = text.Trim();
                        // Any other length falls through to the normal paste into the first box.
                        if (text.Length == 20)
                        {
                            textBoxActivationKey1.Text = text.Substring(0, 5);
                            textBoxActivationKey2.Text = text.Substring(5, 5);
                            textBoxActivationKey3.Text = text.Substring(10, 5);
                            // Here Length - 5 is 15, the same offset the fourth fixed chunk would
                            // use.
                            textBoxActivationKey4.Text = text.Substring(text.Length - 5, 5);
                            // Cancelling the command stops the pasted text from also being
                            // inserted into the first box.
                            e.CancelCommand();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // Each box is trimmed before joining, so stray spaces are dropped; the length of the
            // result is not checked here.
            ActivationKey = textBoxActivationKey1.Text.Trim() + textBoxActivationKey2.Text.Trim() + textBoxActivationKey3.Text.Trim() + textBoxActivationKey4.Text.Trim();

            // Focus goes back to the owner before DialogResult is set, because setting it closes
            // the dialog.
            ProductServiceWindowUtils.SetFocusToParentWindow(ParentWindow);

            this.DialogResult = true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            ProductServiceWindowUtils.SetFocusToParentWindow(ParentWindow);

            this.DialogResult = false;
        }

        private void BtnHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (HelpFile != null)
                {
                    ProcessStartInfo start = new ProcessStartInfo(HelpFile) { UseShellExecute = true };

                    Process.Start(start);
                }
                else
                {
                    // A null path ends in the same catch as a failed launch, so both show the same
                    // message.
                    throw new Exception();
                }
            }
            catch
            {
                MessageBox.Show(ClientInterfaceEx.Resources.HelpNotAvailable, ClientInterfaceEx.Resources.TitleError);
            }

        }
    }
}
