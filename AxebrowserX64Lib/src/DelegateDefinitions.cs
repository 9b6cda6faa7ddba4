/*
 * Declares handler signatures that take a sender and one payload object from the event classes,
 * for COM events that carry arguments; the multicaster passes its parent control as the sender and
 * a new payload for each call, while argument-free events use plain EventArgs.
 */
namespace AxebrowserX64Lib
{
    /// <summary>
    /// The payload's menuNr selects the action, from 1 to 4, and requestData carries the inspected
    /// properties.
    /// </summary>
    public delegate void _IeBrowserX64Events_evtRequestObjectEventHandler(object sender, _IeBrowserX64Events_evtRequestObjectEvent e);

    public delegate void _IeBrowserX64Events_evtRequestStartProcessEventHandler(object sender, _IeBrowserX64Events_evtRequestStartProcessEvent e);

    public delegate void _IeBrowserX64Events_evtRequestOpenViewDetailsEventHandler(object sender, _IeBrowserX64Events_evtRequestOpenViewDetailsEvent e);

    public delegate void _IeBrowserX64Events_evtExtractZipFileEventHandler(object sender, _IeBrowserX64Events_evtExtractZipFileEvent e);

    public delegate void _IeBrowserX64Events_evtCreateZipFileEventHandler(object sender, _IeBrowserX64Events_evtCreateZipFileEvent e);

    public delegate void _IeBrowserX64Events_evtAddToZipFileEventHandler(object sender, _IeBrowserX64Events_evtAddToZipFileEvent e);

    public delegate void _IeBrowserX64Events_evtReportModelLoadingProgressEventHandler(object sender, _IeBrowserX64Events_evtReportModelLoadingProgressEvent e);

    public delegate void _IeBrowserX64Events_evtUIstateChangedEventHandler(object sender, _IeBrowserX64Events_evtUIstateChangedEvent e);

    /// <summary>
    /// The payload's hwnd is a long, though the COM structure declares it as int.
    /// </summary>
    public delegate void _IeBrowserX64Events_evtUpdateViewCubeWidgetEventHandler(object sender, _IeBrowserX64Events_evtUpdateViewCubeWidgetEvent e);
}
