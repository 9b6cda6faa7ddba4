using ebrowserX64Lib;
using System;
using System.Runtime.InteropServices;

namespace AxebrowserX64Lib
{
    /// <summary>
    /// Event structure for the 'evtRequestObject' event:
    ///     interface _IeBrowserX64Events_evtRequestObjectEvent
    ///     {
    ///         // menuNr: 1=zoom area, 2=zoom to nearest, 3=view properties, 4=close examine mode
    ///         int menuNr;
    ///         // contains the xdInspectAdapter.properties()
    ///         BSTR requestData;
    ///     };
    /// </summary>
    public class _IeBrowserX64Events_evtRequestObjectEvent
    {
        // menuNr: 1=zoom area, 2=zoom to nearest, 3=view properties, 4=close examine mode
        public int menuNr;
        // contains the xdInspectAdapter.properties()
        public string requestData;

        /// <summary>
        /// A new instance is built for each notification, so a handler that changes these fields
        /// does not affect other events.
        /// </summary>
        public _IeBrowserX64Events_evtRequestObjectEvent(int menuNr, string requestData)
        {
            this.menuNr = menuNr;
            this.requestData = requestData;
        }
    }
    /// <summary>
    /// Event structure for the 'evtRequestStartProcess' event:
    ///     interface _IeBrowserX64Events_evtRequestStartProcessEvent
    ///     {
    ///         // URL-Link
    ///         BSTR uri;
    ///     };
    /// </summary>
    public class _IeBrowserX64Events_evtRequestStartProcessEvent
    {
        // URL-Link
        public string uri;

        public _IeBrowserX64Events_evtRequestStartProcessEvent(string uri)
        {
            this.uri = uri;
        }
    }
    /// <summary>
    /// Event structure for the 'evtRequestOpenViewDetails' event:
    ///     interface _IeBrowserX64Events_evtRequestOpenViewDetailsEvent
    ///     {
    ///         // contains the path to the view details xml file
    ///         BSTR xml;
    ///         // contains the path to the view details xsl file
    ///         BSTR xsl;
    ///     };
    /// </summary>
    public class _IeBrowserX64Events_evtRequestOpenViewDetailsEvent
    {
        // contains the path to the view details xml file
        public string xml;
        // contains the path to the view details xsl file
        public string xsl;

        public _IeBrowserX64Events_evtRequestOpenViewDetailsEvent(string xml, string xsl)
        {
            this.xml = xml;
            this.xsl = xsl;
        }
    }
    /// <summary>
    /// Event structure for the 'evtExtractZipFile' event:
    ///     interface _IeBrowserX64Events_evtExtractZipFileEvent
    ///     {
    ///         // path to the zip file
    ///         BSTR zipfile;
    ///         // path where externally referenced files should be extracted to. 
    ///         //Typically root directory of the viewer executable
    ///         BSTR destinationPath;
    /// };
    /// </summary>
    public class _IeBrowserX64Events_evtExtractZipFileEvent
    {
        // path to the zip file
        public string zipfile;
        // path where externally referenced files should be extracted to.
        // Typically root directory of the viewer executable
        public string destinationPath;

        public _IeBrowserX64Events_evtExtractZipFileEvent(string zipfile, string destinationPath)
        {
            this.zipfile = zipfile;
            this.destinationPath = destinationPath;
        }
    }
    /// <summary>
    /// Event structure for the 'evtCreateZipFile' event:
    ///     interface _IeBrowserX64Events_evtCreateZipFileEvent
    ///     {
    ///         // path to the new zip file
    ///         BSTR zipfilePath;
    /// };
    /// </summary>
    public class _IeBrowserX64Events_evtCreateZipFileEvent
    {
        // path to the new zip file
        public string zipfilePath;

        public _IeBrowserX64Events_evtCreateZipFileEvent(string zipfilePath)
        {
            this.zipfilePath = zipfilePath;
        }
    }
    /// <summary>
    /// Event structure for the 'evtAddToZipFile' event:
    ///     interface _IeBrowserX64Events_evtAddToZipFileEvent
    ///     {
    ///         // parameter: zip file path
    ///         BSTR zipfilePath;
    ///         // parameter: adds this file or directory
    ///         BSTR fileToAddPath;
    /// };
    /// </summary>
    public class _IeBrowserX64Events_evtAddToZipFileEvent
    {
        // parameter: zip file path
        public string zipfilePath;
        // parameter: adds this file or directory
        public string fileToAddPath;

        public _IeBrowserX64Events_evtAddToZipFileEvent(string zipfilePath, string fileToAddPath)
        {
            this.zipfilePath = zipfilePath;
            this.fileToAddPath = fileToAddPath;
        }
    }
    /// <summary>
    /// Event structure for the 'evtReportModelLoadingProgress' event:
    ///     interface _IeBrowserX64Events_evtReportModelLoadingProgressEvent
    ///     {
    ///         // progress report.
    ///         // Example: "5" for embedded objects, "Adding Embedded Objects" for 
    ///         // the progress text.
    ///         BSTR progressReport;
    ///
    ///         int hostHwnd;
    ///     };
    /// </summary>
    public class _IeBrowserX64Events_evtReportModelLoadingProgressEvent
    {
        // progress report. 
        // Example: "5" for embedded objects, "Adding Embedded Objects" for the progress text.
        public string progressReport;

        /// <summary>
        /// Stored as long, so a window handle from a 64-bit process fits without truncation.
        /// </summary>
        public long hostHwnd;

        /// <summary>
        /// Argument objects are plain holders. Fields are public and mutable, and nothing is
        /// validated or copied beyond the reference assignment.
        /// </summary>
        public _IeBrowserX64Events_evtReportModelLoadingProgressEvent(string progressReport, long hostHwnd)
        {
            this.progressReport = progressReport;
            this.hostHwnd = hostHwnd;
        }
    }
    /// <summary>
    /// Event structure for the 'evtUIstateChanged' event:
    ///     interface _IeBrowserX64Events_evtUIstateChangedEvent
    ///     {
    ///           // state = 1 for enabling GUI and startup functions
    ///           // state = 0 for disabling GUI and startup functions
    ///         int state;
    ///     };
    /// </summary>
    public class _IeBrowserX64Events_evtUIstateChangedEvent
    {
        // state = 1 for enabling GUI and startup functions
        // state = 0 for disabling GUI and startup functions
        public int state;

        public _IeBrowserX64Events_evtUIstateChangedEvent(int state)
        {
            this.state = state;
        }
    }

    /// <summary>
    ///  Event structure for the 'evtUpdateViewCubeWidget' event:
    ///     interface _IeBrowserX64Events_evtUpdateViewCubeWidgetEvent
    ///     {
    ///         // HWND 
    ///         int hwnd;
    ///
    ///         // width of the widget
    ///         float width;
    ///
    ///         // height of the widget
    ///         float height;
    ///
    ///         // position of widget beginning below header bar
    ///         float yOffset;
    ///     };
    ///
    /// </summary>
    public class _IeBrowserX64Events_evtUpdateViewCubeWidgetEvent
    {
        // HWND 
        public long hwnd;

        // width of the widget
        public float width;

        // height of the widget
        public float height;

        // position of widget beginning below header bar
        public float yOffset;

        /// <summary>
        /// hwnd is a long for the same reason as hostHwnd: it carries a native window handle.
        /// </summary>
        public _IeBrowserX64Events_evtUpdateViewCubeWidgetEvent(long hwnd, float width, float height, float yOffset)
        {
            this.hwnd = hwnd;
            this.width = width;
            this.height = height;
            this.yOffset = yOffset;
        }
    }

    //======================================
    // AxeBrowserX64 EventMulticaster
    //======================================

    [ClassInterface(ClassInterfaceType.None)]
    public class AxeBrowserX64EventMulticaster : _IeBrowserX64Events
    {
        /// <summary>
        /// The wrapper that owns this sink. It is set once in the constructor and used for every
        /// forwarded notification, so it must not be null when the control starts firing events.
        /// </summary>
        private AxeBrowserX64 parent;

        /// <summary>
        /// One multicaster serves one wrapper instance. The control's connection point calls into
        /// this object, and each call is forwarded to the wrapper that was passed in here.
        /// </summary>
        public AxeBrowserX64EventMulticaster(AxeBrowserX64 parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// menuNr and requestData are passed through unchecked, so a value outside 1 to 4 or a null
        /// string reaches the handlers as is. The wrapper is passed as sender rather than this
        /// sink, so handlers see the control wrapper they subscribed on.
        /// </summary>
        virtual public void evtRequestObject(int menuNr, string requestData)
        {
            _IeBrowserX64Events_evtRequestObjectEvent e = new _IeBrowserX64Events_evtRequestObjectEvent(menuNr, requestData);
            parent.RaiseOnevtRequestObject(parent, e);
        }

        /// <summary>
        /// Events with no payload get a fresh EventArgs, matching the standard EventHandler
        /// signature the wrapper raises them with.
        /// </summary>
        virtual public void evtModelLoaded()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnevtModelLoaded(parent, e);
        }

        virtual public void evtModelTitleNameChanged()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnevtModelTitleNameChanged(parent, e);
        }

        virtual public void evtModelLoadingInterrupted()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnevtModelLoadingInterrupted(parent, e);
        }

        /// <summary>
        /// The uri is forwarded without any validation or opening here. Whether and how a process
        /// is started is left entirely to the handler.
        /// </summary>
        virtual public void evtRequestStartProcess(string uri)
        {
            _IeBrowserX64Events_evtRequestStartProcessEvent e = new _IeBrowserX64Events_evtRequestStartProcessEvent(uri);
            parent.RaiseOnevtRequestStartProcess(parent, e);
        }

        virtual public void evtRequestOpenViewDetails(string xml, string xsl)
        {
            _IeBrowserX64Events_evtRequestOpenViewDetailsEvent e = new _IeBrowserX64Events_evtRequestOpenViewDetailsEvent(xml, xsl);
            parent.RaiseOnevtRequestOpenViewDetails(parent, e);
        }

        virtual public void evtRequestCloseViewDetails()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnevtRequestCloseViewDetails(parent, e);
        }

        virtual public void evtExamineModeExited()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnevtExamineModeExited(parent, e);
        }

        /// <summary>
        /// Extraction is not done in this layer. Only the two paths are handed on, and a handler
        /// that does nothing leaves the request unserved.
        /// </summary>
        virtual public void evtExtractZipFile(string zipfile, string destinationPath)
        {
            _IeBrowserX64Events_evtExtractZipFileEvent e = new _IeBrowserX64Events_evtExtractZipFileEvent(zipfile, destinationPath);
            parent.RaiseOnevtExtractZipFile(parent, e);

        }

        /// <summary>
        /// Only the target path is forwarded. Creating the archive is up to the handler.
        /// </summary>
        virtual public void evtCreateZipFile(string zipfilePath)
        {
            _IeBrowserX64Events_evtCreateZipFileEvent e = new _IeBrowserX64Events_evtCreateZipFileEvent(zipfilePath);
            parent.RaiseOnevtCreateZipFile(parent, e);
        }

        /// <summary>
        /// fileToAddPath may name a file or a directory, so a handler has to deal with both.
        /// </summary>
        virtual public void evtAddToZipFile(string zipfilePath, string fileToAddPath)
        {
            _IeBrowserX64Events_evtAddToZipFileEvent e = new _IeBrowserX64Events_evtAddToZipFileEvent(zipfilePath, fileToAddPath);
            parent.RaiseOnevtAddToZipFile(parent, e);
        }

        /// <summary>
        /// progressReport is forwarded as raw text. Any split into a count such as "5" and a
        /// caption such as "Adding Embedded Objects" is up to the handler.
        /// </summary>
        virtual public void evtReportModelLoadingProgress(string progressReport, long hostHwnd)
        {
            _IeBrowserX64Events_evtReportModelLoadingProgressEvent e = new _IeBrowserX64Events_evtReportModelLoadingProgressEvent(progressReport, hostHwnd);
            parent.RaiseOnevtReportModelLoadingProgress(parent, e);
        }

        /// <summary>
        /// state is forwarded as received. Only 1 (enable) and 0 (disable) are described, and other
        /// values are not filtered out.
        /// </summary>
        virtual public void evtUIstateChanged(int state)
        {
            _IeBrowserX64Events_evtUIstateChangedEvent e = new _IeBrowserX64Events_evtUIstateChangedEvent(state);
            parent.RaiseOnevtUIstateChanged(parent, e);
        }

        /// <summary>
        /// The sizes and offset are forwarded as floats without rounding. Converting them to pixel
        /// positions for the widget is up to the handler.
        /// </summary>
        virtual public void evtUpdateViewCubeWidget(long hwnd, float width, float height, float yOffset)
        {
            _IeBrowserX64Events_evtUpdateViewCubeWidgetEvent e = new _IeBrowserX64Events_evtUpdateViewCubeWidgetEvent(hwnd, width, height, yOffset);
            parent.RaiseOnevtUpdateViewCubeWidget(parent, e);
        }
    }

}
