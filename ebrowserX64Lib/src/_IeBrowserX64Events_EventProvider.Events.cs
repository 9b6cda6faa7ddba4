/*
 * Implements every event of _IeBrowserX64Events_Event explicitly, so a handler can be attached
 * only through a reference of that interface type, never through the provider's own type. No
 * accessor keeps any storage: each passes the handler straight to the provider's add_ or remove_
 * method of the same event name. So attaching a handler and removing it behave exactly as those
 * methods do.
 */
namespace ebrowserX64Lib
{
	/// <summary>
	/// The events of _IeBrowserX64Events_Event, each one carried out by the provider's matching
	/// add_ and remove_ method.
	/// </summary>
	internal sealed partial class _IeBrowserX64Events_EventProvider
	{
		/// <summary>
		/// Explicit implementation: a += on a variable typed as the provider does not compile; cast
		/// to _IeBrowserX64Events_Event first.
		/// </summary>
		event _IeBrowserX64Events_evtRequestObjectEventHandler _IeBrowserX64Events_Event.evtRequestObject
		{
			// The handler is handed on unchanged, including a null one; what happens with null
			// depends on add_evtRequestObject.
			add { add_evtRequestObject(value); }
			// Removal forwards the same value; whether a different delegate with the same target
			// and method is matched depends on remove_evtRequestObject.
			remove { remove_evtRequestObject(value); }
		}

		event _IeBrowserX64Events_evtModelLoadedEventHandler _IeBrowserX64Events_Event.evtModelLoaded
		{
			add { add_evtModelLoaded(value); }
			remove { remove_evtModelLoaded(value); }
		}

		event _IeBrowserX64Events_evtModelTitleNameChangedEventHandler _IeBrowserX64Events_Event.evtModelTitleNameChanged
		{
			add { add_evtModelTitleNameChanged(value); }
			remove { remove_evtModelTitleNameChanged(value); }
		}

		event _IeBrowserX64Events_evtModelLoadingInterruptedEventHandler _IeBrowserX64Events_Event.evtModelLoadingInterrupted
		{
			add { add_evtModelLoadingInterrupted(value); }
			remove { remove_evtModelLoadingInterrupted(value); }
		}

		event _IeBrowserX64Events_evtRequestStartProcessEventHandler _IeBrowserX64Events_Event.evtRequestStartProcess
		{
			add { add_evtRequestStartProcess(value); }
			remove { remove_evtRequestStartProcess(value); }
		}

		event _IeBrowserX64Events_evtRequestOpenViewDetailsEventHandler _IeBrowserX64Events_Event.evtRequestOpenViewDetails
		{
			add { add_evtRequestOpenViewDetails(value); }
			remove { remove_evtRequestOpenViewDetails(value); }
		}

		event _IeBrowserX64Events_evtRequestCloseViewDetailsEventHandler _IeBrowserX64Events_Event.evtRequestCloseViewDetails
		{
			add { add_evtRequestCloseViewDetails(value); }
			remove { remove_evtRequestCloseViewDetails(value); }
		}

		event _IeBrowserX64Events_evtExamineModeExitedEventHandler _IeBrowserX64Events_Event.evtExamineModeExited
		{
			add { add_evtExamineModeExited(value); }
			remove { remove_evtExamineModeExited(value); }
		}

		/// <summary>
		/// The three zip events follow the same forwarding; each has its own handler type, so one
		/// handler method cannot be shared unless its signature fits each of them.
		/// </summary>
		event _IeBrowserX64Events_evtExtractZipFileEventHandler _IeBrowserX64Events_Event.evtExtractZipFile
		{
			add { add_evtExtractZipFile(value); }
			remove { remove_evtExtractZipFile(value); }
		}

		event _IeBrowserX64Events_evtCreateZipFileEventHandler _IeBrowserX64Events_Event.evtCreateZipFile
		{
			add { add_evtCreateZipFile(value); }
			remove { remove_evtCreateZipFile(value); }
		}

		event _IeBrowserX64Events_evtAddToZipFileEventHandler _IeBrowserX64Events_Event.evtAddToZipFile
		{
			add { add_evtAddToZipFile(value); }
			remove { remove_evtAddToZipFile(value); }
		}

		event _IeBrowserX64Events_evtReportModelLoadingProgressEventHandler _IeBrowserX64Events_Event.evtReportModelLoadingProgress
		{
			add { add_evtReportModelLoadingProgress(value); }
			remove { remove_evtReportModelLoadingProgress(value); }
		}

		event _IeBrowserX64Events_evtUIstateChangedEventHandler _IeBrowserX64Events_Event.evtUIstateChanged
		{
			add { add_evtUIstateChanged(value); }
			remove { remove_evtUIstateChanged(value); }
		}

		event _IeBrowserX64Events_evtUpdateViewCubeWidgetEventHandler _IeBrowserX64Events_Event.evtUpdateViewCubeWidget
		{
			add { add_evtUpdateViewCubeWidget(value); }
			// The last event of the interface: an event added to the interface needs a block like
			// these, or the class no longer implements the interface and fails to compile.
			remove { remove_evtUpdateViewCubeWidget(value); }
		}
	}
}
