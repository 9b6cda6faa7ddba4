using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Xsl;
using AxebrowserX64Lib;

namespace eBrowserStandalone
{
    /// <summary>
    /// Shows the viewer's object details: Navigate turns the xml file into HTML with the xsl file
    /// and shows it. HostWindow shows the same instance again and again, so closing only hides it.
    /// </summary>
    public class DetailsDialog : Window
    {
        private readonly AxeBrowserX64 _ebrowser;
        private readonly WebBrowser _browser = new WebBrowser();
        private readonly List<string> _tempFiles = new List<string>();

        public DetailsDialog(AxeBrowserX64 ebrowser)
        {
            _ebrowser = ebrowser;
            Title = "Details";
            Width = 500;
            Height = 600;
            ShowInTaskbar = false;
            Content = _browser;
        }

        /// <summary>
        /// Writes the transformed page to a new HTML file in the temp folder, which ClearTemp
        /// deletes, and shows it. A transform that fails shows its error instead.
        /// </summary>
        public void Navigate(string xml, string xsl)
        {
            try
            {
                string html = Path.Combine(Path.GetTempPath(), "eBrowserDetails_" + Guid.NewGuid().ToString("N") + ".html");
                XslCompiledTransform transform = new XslCompiledTransform();
                transform.Load(xsl);
                _tempFiles.Add(html);
                transform.Transform(xml, html);
                _browser.Navigate(new Uri(html));
            }
            catch (Exception ex)
            {
                _browser.NavigateToString("<html><body>" + System.Net.WebUtility.HtmlEncode(ex.Message) + "</body></html>");
            }
        }

        public void ClearTemp()
        {
            foreach (string file in _tempFiles)
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                    // A page the browser still holds open stays behind in the temp folder.
                }
            }
            _tempFiles.Clear();
        }

        /// <summary>
        /// Closing hides the dialog and hands the keyboard back to the viewer; when the
        /// application shuts down, WPF closes it for good.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
            _ebrowser.Focus();
            base.OnClosing(e);
        }
    }
}
