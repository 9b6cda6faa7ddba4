/*
 * Receives event calls through the _IeBrowserX64Events interface and relays each one to its own
 * public delegate field, one field per event. Each event method reads its field when called and,
 * if a handler is set, invokes it with the same arguments in the same order. With no handler set,
 * the call returns without doing anything. All delegates and the cookie start empty, and handlers
 * take effect only once they are assigned to these fields.
 */
namespace ebrowserX64Lib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	// Helper that implements the _IeBrowserX64Events interface
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	
	
	public sealed class _IeBrowserX64Events_SinkHelper : _IeBrowserX64Events
	{
		// Delegate for the interface's event
		public _IeBrowserX64Events_evtRequestObjectEventHandler m_evtRequestObjectDelegate;
		/// <summary>
		/// These fields are public and can be replaced at any time. Each event method reads its
		/// field at call time, so a handler assigned later still receives the calls that follow.
		/// </summary>
		public _IeBrowserX64Events_evtModelLoadedEventHandler m_evtModelLoadedDelegate;
		public _IeBrowserX64Events_evtModelTitleNameChangedEventHandler m_evtModelTitleNameChangedDelegate;
		public _IeBrowserX64Events_evtModelLoadingInterruptedEventHandler m_evtModelLoadingInterruptedDelegate;
		public _IeBrowserX64Events_evtRequestStartProcessEventHandler m_evtRequestStartProcessDelegate;
		public _IeBrowserX64Events_evtRequestOpenViewDetailsEventHandler m_evtRequestOpenViewDetailsDelegate;
		public _IeBrowserX64Events_evtRequestCloseViewDetailsEventHandler m_evtRequestCloseViewDetailsDelegate;
		public _IeBrowserX64Events_evtExamineModeExitedEventHandler m_evtExamineModeExitedDelegate;
		public _IeBrowserX64Events_evtExtractZipFileEventHandler m_evtExtractZipFileDelegate;
		public _IeBrowserX64Events_evtCreateZipFileEventHandler m_evtCreateZipFileDelegate;
		public _IeBrowserX64Events_evtAddToZipFileEventHandler m_evtAddToZipFileDelegate;
		public _IeBrowserX64Events_evtReportModelLoadingProgressEventHandler m_evtReportModelLoadingProgressDelegate;
		public _IeBrowserX64Events_evtUIstateChangedEventHandler m_evtUIstateChangedDelegate;
		public _IeBrowserX64Events_evtUpdateViewCubeWidgetEventHandler m_evtUpdateViewCubeWidgetDelegate;

		// Cookie for connection point
		public int m_dwCookie;

		/// <summary>
		/// The null check comes first because invoking a null delegate throws. An event whose
		/// handler is unset is therefore dropped without any error reaching the caller.
		/// </summary>
		public void evtRequestObject(int requestType, string requestData)
		{
			if (null != m_evtRequestObjectDelegate)
				m_evtRequestObjectDelegate(requestType,requestData);
		}

		public void evtModelLoaded()
		{
			if (null != m_evtModelLoadedDelegate)
				m_evtModelLoadedDelegate();
		}

		public void evtModelTitleNameChanged()
		{
			if (null != m_evtModelTitleNameChangedDelegate)
				m_evtModelTitleNameChangedDelegate();
		}

		public void evtModelLoadingInterrupted()
		{
			if (null != m_evtModelLoadingInterruptedDelegate)
				m_evtModelLoadingInterruptedDelegate();
		}

		/// <summary>
		/// The path string is only handed on to the delegate; this method starts nothing itself.
		/// </summary>
		public void evtRequestStartProcess(string processPath)
		{
			if (null != m_evtRequestStartProcessDelegate)
				m_evtRequestStartProcessDelegate(processPath);
		}

		public void evtRequestOpenViewDetails(string viewName, string details)
		{
			if (null != m_evtRequestOpenViewDetailsDelegate)
				m_evtRequestOpenViewDetailsDelegate(viewName,details);
		}

		public void evtRequestCloseViewDetails()
		{
			if (null != m_evtRequestCloseViewDetailsDelegate)
				m_evtRequestCloseViewDetailsDelegate();
		}

		public void evtExamineModeExited()
		{
			if (null != m_evtExamineModeExitedDelegate)
				m_evtExamineModeExitedDelegate();
		}

		public void evtExtractZipFile(string zipFile, string targetFolder)
		{
			if (null != m_evtExtractZipFileDelegate)
				m_evtExtractZipFileDelegate(zipFile,targetFolder);
		}

		public void evtCreateZipFile(string zipFile)
		{
			if (null != m_evtCreateZipFileDelegate)
				m_evtCreateZipFileDelegate(zipFile);
		}

		public void evtAddToZipFile(string zipFile, string fileName)
		{
			if (null != m_evtAddToZipFileDelegate)
				m_evtAddToZipFileDelegate(zipFile,fileName);
		}

		/// <summary>
		/// The 64-bit progress value passes through unchanged, with no scaling or range check
		/// applied here.
		/// </summary>
		public void evtReportModelLoadingProgress(string message, long progress)
		{
			if (null != m_evtReportModelLoadingProgressDelegate)
				m_evtReportModelLoadingProgressDelegate(message,progress);
		}

		public void evtUIstateChanged(int state)
		{
			if (null != m_evtUIstateChangedDelegate)
				m_evtUIstateChangedDelegate(state);
		}

		/// <summary>
		/// The handle and the three float values reach the delegate exactly as received. For
		/// example, (7, 1.0, 0.0, 0.5) arrives as those same four values, in the same order.
		/// </summary>
		public void evtUpdateViewCubeWidget(long handle, float x, float y, float z)
		{
			if (null != m_evtUpdateViewCubeWidgetDelegate)
				m_evtUpdateViewCubeWidgetDelegate(handle,x,y,z);
		}


		// Constructor
		internal _IeBrowserX64Events_SinkHelper()
		{
			// A cookie of zero means no value has been assigned yet. The null assignments that
			// follow match the defaults C# already gives fields, so a new sink forwards nothing
			// until its handlers are assigned.
			m_dwCookie = 0;
			m_evtRequestObjectDelegate = null;
			m_evtModelLoadedDelegate = null;
			m_evtModelTitleNameChangedDelegate = null;
			m_evtModelLoadingInterruptedDelegate = null;
			m_evtRequestStartProcessDelegate = null;
			m_evtRequestOpenViewDetailsDelegate = null;
			m_evtRequestCloseViewDetailsDelegate = null;
			m_evtExamineModeExitedDelegate = null;
			m_evtExtractZipFileDelegate = null;
			m_evtCreateZipFileDelegate = null;
			m_evtAddToZipFileDelegate = null;
			m_evtReportModelLoadingProgressDelegate = null;
			m_evtUIstateChangedDelegate = null;
			m_evtUpdateViewCubeWidgetDelegate = null;
		}
	}
}
