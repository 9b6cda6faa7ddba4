/*
 * WPF window that displays one end-user message. On load it attaches to a native parent or shows
 * in the taskbar, decodes the Base64 image into the background, averages its pixels to choose
 * white or black text, and wires up the link. Data must be assigned before the window loads,
 * because Window_Loaded reads every field from it. A failure while filling the window sets
 * DialogResult to false and closes it, while a bad image only leaves no background and black text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using System.Diagnostics;

namespace ProductServices.ClientInterface
{
    public partial class EndUserMessageWindow : Window
    {
        /// <summary>
        /// Native parent handle; zero means no parent, which makes the window topmost and shown in
        /// the taskbar.
        /// </summary>
        nint ParentWindow;
        public EndUserMessageResponse Data = new();

        public EndUserMessageWindow(nint parentWindow)
        {
            if (parentWindow == 0)
            {
                Topmost = true;
            }

            InitializeComponent();
            ParentWindow = parentWindow;
        }

        /// <summary>
        /// Reads the whole file and returns it as Base64, the same encoding Window_Loaded expects
        /// in Data.Image.
        /// </summary>
        public string GetBase64StringForImage(string imgPath)
        {
            byte[] imageBytes = System.IO.File.ReadAllBytes(imgPath);
            string base64String = Convert.ToBase64String(imageBytes);
            return base64String;
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ParentWindow != 0)
                {
                    ProductServiceWindowUtils.SetParentWindow(this, ParentWindow);
                }
                else
                {
                    base.ShowInTaskbar = true;
                }

                // A null or empty title leaves the caption blank.
                if (!String.IsNullOrEmpty(Data.Title))
                {
                    Title = Data.Title;
                }
                else
                {
                    Title = String.Empty;
                }

                bool IsImageDarkHot = false;
                System.Drawing.Bitmap bitmap = null;

                // Image errors are swallowed here, so a missing or invalid Base64 image leaves no
                // background and IsImageDarkHot false, which means black text.
                try
                {
                    using (MemoryStream msImage = new MemoryStream(Convert.FromBase64String(Data.Image)))
                    {
                        BitmapImage bitmapHot = new BitmapImage();
                        bitmapHot.BeginInit();
                        bitmapHot.StreamSource = msImage;
                        // OnLoad decodes the whole stream during EndInit, so the image stays
                        // usable after the using block disposes the MemoryStream.
                        bitmapHot.CacheOption = BitmapCacheOption.OnLoad;
                        bitmapHot.EndInit();

                        // Assign to Image control
                        BackgroundImage.Source = bitmapHot;

                        // Convert to Bitmap
                        bitmap = BitmapImage2Bitmap(bitmapHot);

                        if (bitmap != null)
                        {
                            // Check color
                            IsImageDarkHot = IsImageDark(bitmap);
                        }

                        bitmap.Dispose();


                    }
                }
                catch (Exception) { }
                finally
                {
                    if (bitmap != null)
                    {
                        bitmap.Dispose();
                    }
                }

                // new Uri throws on a null or relative LinkUrl, and that lands in the outer catch,
                // which closes the window with DialogResult false.
                Link.NavigateUri = new Uri(Data.LinkUrl);
                Link.Inlines.Add(Data.LinkText);
                Link.ToolTip = Data.LinkUrl;

                Link.Foreground = new SolidColorBrush(Colors.Orange);

                // A null Message throws at Replace and closes the window through the outer catch.
                string textToFormat = Data.Message;

                // Replace the string "\\n" with a newline (\n)
                MainText.Text = textToFormat.Replace("\\n", "\n");

                // Contrast choice: white text over a dark image, black text otherwise.
                if (IsImageDarkHot)
                {
                    MainText.Foreground = new SolidColorBrush(Colors.White);
                }
                else
                {
                    MainText.Foreground = new SolidColorBrush(Colors.Black);
                }
            }

            catch (Exception)
            {
                DialogResult = false;
                Close();
            }
        }

        /// <summary>
        /// Round-trips the WPF image through an in-memory BMP into a System.Drawing bitmap. The
        /// copy made with new Bitmap(bitmap) no longer depends on the stream disposed at the end of
        /// the using block. Returns null on any failure.
        /// </summary>
        public Bitmap BitmapImage2Bitmap(BitmapImage bitmapImage)
        {
            try
            {
                using (Stream outStream = new MemoryStream())
                {
                    BmpBitmapEncoder enc = new BmpBitmapEncoder();
                    enc.Frames.Add(BitmapFrame.Create(bitmapImage));
                    enc.Save(outStream);
                    using (Bitmap bitmap = new Bitmap(outStream)) return new Bitmap(bitmap);
                }
            }
            catch
            {
                return null;
            }

        }

        // The max value for the image brightness to show screen in Dark mode
        const int DarkValue = 128 * 3;

        /// <summary>
        /// Sums R+G+B over every pixel and divides by the pixel count, giving an average from 0 to
        /// 765 that counts as dark below 384. E.g. a grey of 100 per channel averages 300, which is
        /// dark. A zero-sized bitmap divides by zero and falls into the catch, returning false.
        /// </summary>
        public bool IsImageDark(Bitmap bitmap)
        {
            try
            {
                long darkMeasure = 0;

                int width = bitmap.Width;
                int height = bitmap.Height;

                for (int x = 0; x < width; x++)
                {
                    for (int y = 0; y < height; y++)
                    {
                        System.Drawing.Color pixelColor = bitmap.GetPixel(x, y);
                        darkMeasure += pixelColor.R + pixelColor.G + pixelColor.B;
                    }
                }

                long avarage = darkMeasure / (width * height);
                return (avarage < DarkValue);
            }
            catch { return false; }
        }

        //Create end user message window closing event. Closes EndUserMessage Window.
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // On a window opened with ShowDialog, this makes ShowDialog return true, which the
            // wrapper reports as its result.
            DialogResult = true;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Only absolute http and https URIs are opened, and the event is marked handled in
            // every case, so no navigation happens inside the window.
            if (e.Uri != null && e.Uri.IsAbsoluteUri &&
                (e.Uri.Scheme == Uri.UriSchemeHttp || e.Uri.Scheme == Uri.UriSchemeHttps))
            {
                OpenUrl(e.Uri.AbsoluteUri);
            }
            e.Handled = true;
        }

        private static void OpenUrl(string url)
        {
            try
            {
                // UseShellExecute lets the shell open the address in the default browser; launch
                // errors are ignored.
                Process.Start(new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true
                });
            }
            catch (Exception) { }
        }
    }
}
