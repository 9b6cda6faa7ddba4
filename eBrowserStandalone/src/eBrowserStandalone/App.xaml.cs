using System.Windows;

namespace eBrowserStandalone
{
    /// <summary>
    /// The viewer program: its start-up creates and shows the HostWindow.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            HostWindow window = new HostWindow();
            MainWindow = window;
            window.Show();
        }
    }
}
