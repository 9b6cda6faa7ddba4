/*
 * Hosts the eBrowser ActiveX control inside a WPF window and drives it from the command line.
 * Arguments are parsed once, by whichever of Initialized, Loaded or ContentRendered runs first.
 * Loaded embeds the control through a WindowsFormsHost and subscribes to its events.
 * ContentRendered sorts the input files into model and markup lists, asks the control which models
 * it accepts, and then loads the models, an optional comparison and the markups, in that order.
 * Control events drive two widget hosts, a progress bar and a view cube; each is rebuilt when the
 * control reports a different host handle and is repositioned when this window moves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using CommandLine;
using eBrowser.Widget;
using eGo.Helpers;

namespace eBrowserStandalone
{
    public partial class HostWindow : WhiteWpfWindow
    {
        /// <summary>
        /// Created once in the constructor and reused for every details request from the control.
        /// </summary>
        private DetailsDialog _detailsDialog;
        /// <summary>
        /// Both widget hosts stay null until their first control event, and are replaced when the
        /// control reports a different native host handle.
        /// </summary>
        private EbWidgetHost _viewCubeWidget;
        private EbWidgetHost _progressWidgetHost;
        /// <summary>
        /// Lets ParseCommandLineArguments run only once, although three window events call it.
        /// </summary>
        private bool cmdLineArgumentsHandled;

        /// <summary>
        /// Win32 value that makes AttachConsole use the console of the parent process, so output
        /// reaches the terminal that started the app.
        /// </summary>
        private const uint ATTACH_PARENT_PROCESS = 0xFFFFFFFF;

        [DllImport("kernel32.dll", EntryPoint = "AttachConsole", SetLastError = true)]
        private static extern bool AttachConsole(uint dwProcessId);

        /// <summary>
        /// Created as a field initializer so that it already exists when the constructor passes it
        /// to DetailsDialog.
        /// </summary>
        private readonly AxebrowserX64Lib.AxeBrowserX64 _ebrowser = new AxebrowserX64Lib.AxeBrowserX64();
        /// <summary>
        /// Keeps its default values if parsing fails or has not happened yet.
        /// </summary>
        private CommandLineOptions _options = new CommandLineOptions();
        /// <summary>
        /// Both lists are filled in WhiteWpfWindow_ContentRendered, and their entries have spaces
        /// replaced by %20 before the control sees them.
        /// </summary>
        private readonly List<string> _modelFiles = new List<string>();
        private readonly List<string> _markupFiles = new List<string>();

        public HostWindow()
        {
            _detailsDialog = new DetailsDialog(_ebrowser);
            InitializeComponent();
            SetPreviousWindowSize();
        }

        /// <summary>
        /// Parses the arguments into _options with CommandLineParser. On failure it asks for
        /// shutdown with code 1 through the dispatcher, so the event handler that called it still
        /// finishes first.
        /// </summary>
        private void ParseCommandLineArguments()
        {
            if (cmdLineArgumentsHandled)
                return;
            cmdLineArgumentsHandled = true;

            // Skip(1) drops the executable path, which GetCommandLineArgs returns as the first
            // element.
            string[] args = Environment.GetCommandLineArgs().Skip(1).ToArray();
            // A GUI process has no console of its own. Attaching when arguments exist lets help
            // text and errors print to the terminal that launched the app.
            if (args.Any())
                AttachConsole(ATTACH_PARENT_PROCESS);

            Parser parser = new Parser(settings =>
            {
                settings.AutoHelp = true;
                settings.AutoVersion = true;
                settings.CaseSensitive = false;
                settings.CaseInsensitiveEnumValues = true;
                settings.HelpWriter = Console.Error;
                // Unknown options are skipped instead of making the whole parse fail.
                settings.IgnoreUnknownArguments = true;
            });

            bool parsed = parser.ParseArguments<CommandLineOptions>(args).MapResult(
                options =>
                {
                    _options = options;
                    return true;
                },
                _ => false);

            // Help and version requests also end as not parsed. The failure message is left out
            // when any argument contains -h or --help, but the exit code is 1 in every not-parsed
            // case.
            if (!parsed)
            {
                if (!args.Any(x => x.ToLower().Contains("-h") || x.ToLower().Contains("--help")))
                    Console.WriteLine("Failed to load command line parameters.");
                EnvironmentHelper.InitiateShutDown(1);
            }
        }

        /// <summary>
        /// Applies the saved bounds, skipping any setting that holds infinity so the window keeps
        /// its current value for it. CheckInitialPosition then moves the window if it would be
        /// off-screen.
        /// </summary>
        private void SetPreviousWindowSize()
        {
            if (!double.IsInfinity(Properties.Settings.Default.Top))
                Top = Properties.Settings.Default.Top;
            if (!double.IsInfinity(Properties.Settings.Default.Left))
                Left = Properties.Settings.Default.Left;
            if (!double.IsInfinity(Properties.Settings.Default.Height))
                Height = Properties.Settings.Default.Height;
            if (!double.IsInfinity(Properties.Settings.Default.Width))
                Width = Properties.Settings.Default.Width;
            if (Properties.Settings.Default.Maximized)
                WindowState = WindowState.Maximized;

            CheckInitialPosition();
        }

        /// <summary>
        /// The hook can only be added here, once the HWND exists.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            HwndSource source = (HwndSource)PresentationSource.FromVisual(this);
            source.AddHook(WndProc);
        }

        /// <summary>
        /// Copies the enabled state of the top-level window onto the view cube widget; a nonzero
        /// wParam means enabled. Because it returns zero and leaves handled untouched, WPF still
        /// processes the message normally.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            const int WM_ENABLE = 0x000A;
            if (msg == WM_ENABLE && _viewCubeWidget != null)
                _viewCubeWidget.IsEnabled = wParam != IntPtr.Zero;
            return IntPtr.Zero;
        }

        /// <summary>
        /// Sizes the control to the grid, embeds it and subscribes to its events. If the control is
        /// not registered, is registered in another location, or adding the host throws,
        /// registration is requested and the method returns before any event is wired up.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ParseCommandLineArguments();
            MakeBackgroundWhite();

            WindowsFormsHost host = new WindowsFormsHost();
            // The size is taken from the grid's rendered size, which is known once Loaded fires.
            _ebrowser.Width = (int)ActiveXHostGrid.ActualWidth;
            _ebrowser.Height = (int)ActiveXHostGrid.ActualHeight;
            host.Child = _ebrowser;
            _ebrowser.PreviewKeyDown += _ebrowser_PreviewKeyDown;

            if (!ActiveXHelper.IsEBrowserRegistered() || !ActiveXHelper.IseBrowserRegisteredInCorrectLocation())
            {
                // Passes an empty string here, whereas the catch below passes the exception type
                // name.
                ActiveXHelper.regeBrowserActiveX("");
                return;
            }

            try
            {
                ActiveXHostGrid.Children.Add(host);
            }
            catch (Exception ex)
            {
                ActiveXHelper.regeBrowserActiveX(ex.GetType().ToString());
                return;
            }

            _ebrowser.evtModelTitleNameChanged += _eBrowser_ModelTitleChanged;
            _ebrowser.evtRequestStartProcess += _eBrowser_ReqStartProcess;
            _ebrowser.evtRequestOpenViewDetails += _eBrowser_ReqViewDetails;
            _ebrowser.evtRequestCloseViewDetails += _eBrowser_ReqCloseViewDetails;
            // Zip requests from the control are handed to FileCompressionHelper; CreateZipFile is
            // always called with false.
            _ebrowser.evtExtractZipFile += (obj, args) => FileCompressionHelper.ExtractZipFile(args.zipfile, args.destinationPath);
            _ebrowser.evtAddToZipFile += (obj, args) => FileCompressionHelper.AddToZipFile(args.zipfilePath, args.fileToAddPath);
            _ebrowser.evtCreateZipFile += (obj, args) => FileCompressionHelper.CreateZipFile(args.zipfilePath, false);
            _ebrowser.evtReportModelLoadingProgress += _eBrowser_ReportModelLoadingProgress;
            _ebrowser.evtModelLoaded += _eBrowser_ModelLoaded;
            _ebrowser.evtModelLoadingInterrupted += _eBrowser_ModelLoadingInterrupted;
            _ebrowser.evtUIstateChanged += _eBrowser_UIStateChanged;
            _ebrowser.evtUpdateViewCubeWidget += _eBrowser_UpdateViewCubeWidget;
        }

        /// <summary>
        /// Makes the arrow keys input keys, so the control receives them instead of WinForms using
        /// them to move focus.
        /// </summary>
        private void _ebrowser_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Right:
                case System.Windows.Forms.Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// When maximized, saves RestoreBounds so the next run gets back the normal-size rectangle
        /// and maximizes again. It then closes both widgets, disposes the control, clears the
        /// dialog's temporary data and ends the application.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (WindowState == WindowState.Maximized)
            {
                Properties.Settings.Default.Top = RestoreBounds.Top;
                Properties.Settings.Default.Left = RestoreBounds.Left;
                Properties.Settings.Default.Height = RestoreBounds.Height;
                Properties.Settings.Default.Width = RestoreBounds.Width;
                Properties.Settings.Default.Maximized = true;
            }
            else
            {
                Properties.Settings.Default.Top = Top;
                Properties.Settings.Default.Left = Left;
                Properties.Settings.Default.Height = Height;
                Properties.Settings.Default.Width = Width;
                Properties.Settings.Default.Maximized = false;
            }
            Properties.Settings.Default.Save();

            _progressWidgetHost?.Close();
            _viewCubeWidget?.Close();
            _ebrowser.Dispose();
            _detailsDialog.ClearTemp();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Compares the control's DLL folder with the entry assembly's folder, ignoring case.
        /// exeFolder ends in a backslash, so dllLocation must also end in one to match. Any
        /// exception counts as a mismatch.
        /// </summary>
        private bool isDllLocationCorrect()
        {
            try
            {
                string dllLocation = _ebrowser.ptyGetDllLocation;
                string exeFolder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\";
                if (dllLocation.ToLower() != exeFolder.ToLower())
                {
                    MessageBox.Show("eBrowser.dll is registered to elsewhere than the eBrowser.exe folder." + Environment.NewLine +
                                    " Exe: " + exeFolder + Environment.NewLine +
                                    "Dll: " + dllLocation, "Inconsistent Dll location");
                }
                return dllLocation.ToLower() == exeFolder.ToLower();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs after the first render, when the control is already embedded, and exits with code 1
        /// on a DLL location mismatch. The first accepted model initializes the control; later
        /// models are added with mthLoadModel, followed by the comparison and then the markups.
        /// </summary>
        private void WhiteWpfWindow_ContentRendered(object sender, EventArgs e)
        {
            ParseCommandLineArguments();
            if (!isDllLocationCorrect())
            {
                Application.Current.Shutdown(1);
                return;
            }

            List<string> candidates = new List<string>();
            if (!string.IsNullOrEmpty(_options.ModelFile))
                candidates.Add(_options.ModelFile);
            if (!string.IsNullOrEmpty(_options.MarkupFile))
                _markupFiles.Add(_options.MarkupFile);

            // Files ending in .ebx, in any case, are markups; the rest of InputFiles and ModelFile
            // become model candidates. Except also removes duplicates, so a file given twice is
            // checked only once.
            _markupFiles.AddRange(_options.InputFiles.Where(fn => fn.ToLower().EndsWith(".ebx")));
            candidates.AddRange(_options.InputFiles.Except(_markupFiles));

            if (candidates.Count > 0)
            {
                bool[] supported = new bool[candidates.Count];
                ulong result = 0;
                // The control fills supported in step with candidates, and the indexed Where keeps
                // each candidate whose flag is true.
                _ebrowser.mthAreModelFilesAllowedThroughTerminal(candidates.ToArray(), ref supported, ref result);
                _modelFiles.AddRange(candidates.Where((_, i) => supported[i]));

                // Example: candidates a.ebm and c.dat with flags true and false leave _modelFiles
                // = [a.ebm] and print "The following file is not supported:" followed by c.dat.
                if (_modelFiles.Count != candidates.Count)
                {
                    IEnumerable<string> unsupported = candidates.Except(_modelFiles);
                    string wording = unsupported.Count() > 1 ? "files are" : "file is";
                    Console.WriteLine("The following " + wording + " not supported:\n" + string.Join("\n", unsupported));
                }
            }

            // With nothing to open, the control still initializes and draws an empty view.
            if (_modelFiles.Count == 0 && _markupFiles.Count == 0)
            {
                _ebrowser.mthInitializeAndDraw();
                return;
            }

            // Encodes spaces as %20 in every model and markup path.
            for (int i = 0; i < _modelFiles.Count; i++)
                _modelFiles[i] = _modelFiles[i].Replace(" ", "%20");
            for (int i = 0; i < _markupFiles.Count; i++)
                _markupFiles[i] = _markupFiles[i].Replace(" ", "%20");

            // Only the first model sets ptyModelFileName and receives the editor, read-only and
            // update options. Names ending in .ebm or .ebmx load directly; any other accepted
            // format goes through the convert-and-draw path.
            bool first = true;
            foreach (string modelFile in _modelFiles)
            {
                if (first)
                {
                    first = false;
                    bool isNativeModel = modelFile.ToLower().EndsWith(".ebm") || modelFile.ToLower().EndsWith(".ebmx");
                    _ebrowser.ptyModelFileName = modelFile;
                    if (_options.EditorMode)
                        _ebrowser.ptyMarkupEditorMode = true;
                    if (_options.ReadOnly)
                        _ebrowser.ptyReadOnlyMode = true;
                    if (_options.Update)
                        _ebrowser.mthAutoUpdateModel();

                    if (!isNativeModel)
                        _ebrowser.mthInitializeAndConvertAndDraw();
                    else
                        _ebrowser.mthInitializeAndDraw();
                }
                else
                {
                    // Each model after the first is added to the view that is already initialized.
                    _ebrowser.mthLoadModel(modelFile);
                }
            }

            // When there are only markups, the first markup becomes the model file name, so the
            // control opens it as the main document.
            if (_modelFiles.Count == 0 && _markupFiles.Count > 0)
            {
                _ebrowser.ptyModelFileName = _markupFiles[0];
                if (_options.EditorMode)
                    _ebrowser.ptyMarkupEditorMode = true;
                if (_options.ReadOnly)
                    _ebrowser.ptyReadOnlyMode = true;
                _ebrowser.mthInitializeAndDraw();
            }

            // The comparison is loaded after the main model is initialized, and _options.Node is
            // passed to mthExamineDiff.
            if (!string.IsNullOrEmpty(_options.ComparisonFile))
            {
                _ebrowser.mthLoadComparisonModel(_options.ComparisonFile);
                _ebrowser.mthExamineDiff(_options.Node);
            }

            // With no models, the first markup was already opened above, and it only sets the
            // title when it is the only markup. Every other markup goes to mthLoadMarkups with 0
            // for the first one loaded and 1 after that. Example: with models present, markups m1
            // and m2 get 0 and 1; with no models, m1 is skipped and m2 gets 1.
            first = true;
            foreach (string markupFile in _markupFiles)
            {
                if (first && _modelFiles.Count == 0)
                {
                    first = false;
                    if (_markupFiles.Count == 1)
                        Title = Path.GetFileName(markupFile) + " - Selvotix eBrowser";
                }
                else
                {
                    _ebrowser.mthLoadMarkups(markupFile, first ? 0 : 1);
                    first = false;
                }
            }
        }

        private void _eBrowser_ModelTitleChanged(object sender, EventArgs e)
        {
            Title = string.Format("{0}", _ebrowser.ptyModelTitleName);
        }

        private bool OpenBrowser(string url)
        {
            try
            {
                if (url.Contains(' ') || url.Contains("%20"))
                {
                    if (!url.StartsWith('"') && !url.EndsWith("\"") && url.StartsWith("file://", StringComparison.InvariantCultureIgnoreCase))
                    {
                        using Process process = new Process();
                        string path = url;
                        try
                        {
                            Uri uri = new Uri(path);
                            path = uri.LocalPath;
                        }
                        catch (Exception)
                        {
                            path = url.Replace("file://localhost/", string.Empty)
                                      .Replace("file:///", string.Empty)
                                      .Replace("file://", string.Empty)
                                      .Replace('/', '\\');
                        }
                        process.StartInfo = new ProcessStartInfo(path) { UseShellExecute = true };
                        return process.Start();
                    }
                }

                if (url.Contains(' ') || url.Contains("%20"))
                {
                    if (!url.StartsWith('"') && !url.EndsWith("\"") && url.StartsWith("http", StringComparison.InvariantCultureIgnoreCase))
                    {
                        using Process process = new Process
                        {
                            StartInfo = new ProcessStartInfo(url.Replace("%20", " ")) { UseShellExecute = true }
                        };
                        return process.Start();
                    }
                }

                // Process.Start returns null when no new process is started, hence the
                // null-conditional Dispose.
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true })?.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void _eBrowser_ReqStartProcess(object sender, AxebrowserX64Lib._IeBrowserX64Events_evtRequestStartProcessEvent args)
        {
            try
            {
                Uri uri = new UriBuilder(args.uri).Uri;
                OpenBrowser(uri.ToString());
            }
            catch (UriFormatException)
            {
                OpenBrowser("http://" + args.uri);
            }
        }

        /// <summary>
        /// Owner is set before Show so the dialog stays above this window, and the content is
        /// loaded only after the dialog is shown and activated.
        /// </summary>
        private void _eBrowser_ReqViewDetails(object sender, AxebrowserX64Lib._IeBrowserX64Events_evtRequestOpenViewDetailsEvent args)
        {
            _detailsDialog.Owner = this;
            _detailsDialog.Show();
            _detailsDialog.Activate();
            _detailsDialog.Navigate(args.xml, args.xsl);
        }

        /// <summary>
        /// The IsLoaded check skips closing when the dialog is not currently shown.
        /// </summary>
        private void _eBrowser_ReqCloseViewDetails(object sender, EventArgs args)
        {
            if (_detailsDialog != null && _detailsDialog.IsLoaded)
                _detailsDialog.Close();
        }

        /// <summary>
        /// Builds a 450 by 40 bar 8 units below the top of the native host. x is minus half the
        /// width, so with the 0.5 horizontal anchor the bar is centred. The main window's device
        /// transform is passed along with the position.
        /// </summary>
        private void CreateProgressWidget(IntPtr host)
        {
            Matrix transform = PresentationSource.FromVisual(Application.Current.MainWindow).CompositionTarget.TransformToDevice;
            EbWidgetHost.WidgetPosition position = new EbWidgetHost.WidgetPosition
            {
                x = -225,
                y = 8,
                width = 450,
                height = 40,
                xAnchor = 0.5f,
                yAnchor = 0f
            };
            _progressWidgetHost = new EbWidgetHost(host, position, transform);
            _progressWidgetHost.Owner = this;
            _progressWidgetHost.Widget = new EbProgressWidget();
        }

        /// <summary>
        /// Rebuilds the widget when the control reports a different host handle, then updates the
        /// text, shows the widget and repositions it. The empty Invoke at Render priority waits for
        /// pending rendering, so the text appears while the control is still loading.
        /// </summary>
        private void _eBrowser_ReportModelLoadingProgress(object sender, AxebrowserX64Lib._IeBrowserX64Events_evtReportModelLoadingProgressEvent e)
        {
            if (_progressWidgetHost != null && _progressWidgetHost.HostHwnd != e.hostHwnd)
            {
                _progressWidgetHost.Close();
                _progressWidgetHost = null;
            }

            if (_progressWidgetHost == null)
                CreateProgressWidget(new IntPtr(e.hostHwnd));

            EbProgressWidget progressWidget = _progressWidgetHost.Widget as EbProgressWidget;
            if (progressWidget != null)
                progressWidget.UpdateText(e.progressReport);

            _progressWidgetHost.IsEnabled = true;
            _progressWidgetHost.Visibility = Visibility.Visible;
            _progressWidgetHost.RefreshPosition();

            Dispatcher.Invoke(new Action(() => { }), DispatcherPriority.Render);
        }

        /// <summary>
        /// Hides the progress bar and has the view cube reload its map types for the newly loaded
        /// model.
        /// </summary>
        private void _eBrowser_ModelLoaded(object sender, EventArgs e)
        {
            if (_progressWidgetHost != null)
                _progressWidgetHost.Visibility = Visibility.Collapsed;

            EbViewCubeMenuWidget viewCube = _viewCubeWidget?.Widget as EbViewCubeMenuWidget;
            if (viewCube != null)
                viewCube.RefreshMapTypes();
        }

        private void _eBrowser_ModelLoadingInterrupted(object sender, EventArgs e)
        {
            if (_progressWidgetHost != null)
                _progressWidgetHost.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Casts the control's numeric state to the widget's UIState. DISABLEALL, WITHOUT_MODEL and
        /// RTCORE_FULLSCREEN hide and disable the view cube, and every other state shows it; the
        /// widget is told the state in all cases.
        /// </summary>
        private void _eBrowser_UIStateChanged(object sender, AxebrowserX64Lib._IeBrowserX64Events_evtUIstateChangedEvent e)
        {
            if (_viewCubeWidget == null)
                return;

            EbViewCubeMenuWidget.UIState state = (EbViewCubeMenuWidget.UIState)e.state;
            bool hidden = state == EbViewCubeMenuWidget.UIState.DISABLEALL
                       || state == EbViewCubeMenuWidget.UIState.WITHOUT_MODEL
                       || state == EbViewCubeMenuWidget.UIState.RTCORE_FULLSCREEN;

            _viewCubeWidget.IsEnabled = !hidden;
            _viewCubeWidget.Visibility = hidden ? Visibility.Hidden : Visibility.Visible;
            (_viewCubeWidget.Widget as EbViewCubeMenuWidget).HandleUIstateChanged(state);
        }

        /// <summary>
        /// e.width and e.height are fractions of the grid's size. With anchor 1 and x = -width, the
        /// widget's right edge sits at the right anchor; for example, 0.2 of an 800-wide grid gives
        /// width 160 and x = -160. A new widget starts hidden until a UI state event shows it.
        /// </summary>
        private void _eBrowser_UpdateViewCubeWidget(object sender, AxebrowserX64Lib._IeBrowserX64Events_evtUpdateViewCubeWidgetEvent e)
        {
            if (_viewCubeWidget != null && _viewCubeWidget.HostHwnd != e.hwnd)
            {
                _viewCubeWidget.Close();
                _viewCubeWidget = null;
            }

            if (_viewCubeWidget == null)
            {
                Matrix transform = PresentationSource.FromVisual(Application.Current.MainWindow).CompositionTarget.TransformToDevice;
                int width = (int)(e.width * ActiveXHostGrid.ActualWidth);
                EbWidgetHost.WidgetPosition position = new EbWidgetHost.WidgetPosition
                {
                    x = -width,
                    y = 0,
                    width = width,
                    height = (int)(e.height * ActiveXHostGrid.ActualHeight),
                    xAnchor = 1f,
                    yAnchor = 0f
                };
                _viewCubeWidget = new EbWidgetHost(new IntPtr(e.hwnd), position, transform);
                _viewCubeWidget.Owner = this;
                _viewCubeWidget.Widget = new EbViewCubeMenuWidget { EBrowser = _ebrowser };
                _viewCubeWidget.Visibility = Visibility.Hidden;
            }

            _viewCubeWidget.RefreshPosition();
            // The progress bar is repositioned too, but only while it is visible.
            if (_progressWidgetHost != null && _progressWidgetHost.IsVisible)
                _progressWidgetHost.RefreshPosition();
        }

        /// <summary>
        /// Accepts the window if the virtual screen or any monitor's working area fully contains
        /// it; otherwise it moves the window to (2, 30) and keeps its size. Example: Left 3000 on a
        /// single 1920-wide screen fails both checks.
        /// </summary>
        private void CheckInitialPosition()
        {
            System.Drawing.Rectangle windowBounds = new System.Drawing.Rectangle((int)Left, (int)Top, (int)Width, (int)Height);
            System.Drawing.Rectangle virtualScreen = new System.Drawing.Rectangle(
                (int)SystemParameters.VirtualScreenLeft,
                (int)SystemParameters.VirtualScreenTop,
                (int)SystemParameters.VirtualScreenWidth,
                (int)SystemParameters.VirtualScreenHeight);

            if (virtualScreen.Contains(windowBounds))
                return;

            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                if (screen.WorkingArea.Contains(windowBounds))
                    return;
            }

            Left = 2d;
            Top = 30d;
        }

        private void HostWindow_OnInitialized(object sender, EventArgs e)
        {
            ParseCommandLineArguments();
        }

        /// <summary>
        /// Keeps both widgets aligned with the control after the window moves; either widget may
        /// still be null.
        /// </summary>
        private void OnLocationChanged(object sender, EventArgs e)
        {
            _viewCubeWidget?.RefreshPosition();
            _progressWidgetHost?.RefreshPosition();
        }
    }
}
