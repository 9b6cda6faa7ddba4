/*
 * Declares the managed side of a COM component: a dual interface of properties and methods, a
 * creatable class with its own small interface, an outgoing dispatch interface of events, and the
 * delegates and event interface that turn those callbacks into .NET events. None of the interface
 * or class members has a managed body. The runtime routes every call to the COM object, either
 * through the interface's vtable or through IDispatch by DispId. A caller creates an eBrowserX64,
 * subscribes to its events with +=, then reads properties and calls methods, while the component
 * raises events back through the connection the event provider sets up. Member order, DispIds,
 * GUIDs and marshaling attributes must all match the component's type library exactly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ebrowserX64Lib
{
    /// <summary>
    /// With no InterfaceType attribute the runtime treats this interface as dual. Early-bound calls
    /// use vtable slots that follow IDispatch's seven, one slot per accessor or method in
    /// declaration order, while late-bound callers use the DispIds. Inserting, removing or
    /// reordering any member here shifts every later slot. Calls then land on the wrong native
    /// function even though the DispIds still look correct. The GUID is the IID used for
    /// QueryInterface, and the coclass interface eBrowserX64 shares it.
    /// </summary>
    [ComImport]
    [Guid("FF27BC86-BD67-4430-8E64-F46B07688325")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IeBrowserX64
    {
        /// <summary>
        /// Properties, in the order the AxeBrowserX64 wrapper exposes them. Read-only and
        /// write-only ones declare only the accessor that the control has.
        /// </summary>
        [DispId(1)]
        int ptyStepSize
        {
            // InternalCall with MethodCodeType.Runtime means the accessor has no IL body, and the
            // runtime generates the code that marshals the int and calls the COM getter. Every
            // accessor and method below carries the same pair of settings for the same reason.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            // The setter takes its own vtable slot right after the getter, matching the
            // get-then-set order of the component's accessors. Writing the property calls that
            // slot with the new value as a 32-bit integer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Unlike the other numeric properties this one is a double, so it crosses the boundary as
        /// an 8-byte floating-point value. Changing its type to int or float would no longer match
        /// the native accessor.
        /// </summary>
        [DispId(5)]
        double ptySlopeSize
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Typed as int rather than bool, so any 32-bit value is passed through unchanged. This
        /// declaration does no mapping to true or false.
        /// </summary>
        [DispId(10)]
        int ptyViewObjectDetails
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(11)]
        int ptySingleStep
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Declares only a setter, so reading the property is a compile-time error in C#, and the
        /// interface reserves a single vtable slot for it. Adding a getter here that the component
        /// does not have would shift every later slot by one.
        /// </summary>
        [DispId(13)]
        int ptyRotateCamera
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Write-only like ptyRotateCamera: one slot, one int argument, and no way to read the
        /// current value back through this interface.
        /// </summary>
        [DispId(16)]
        int ptyFixedStep
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Both accessors marshal the string as a BSTR. The getter converts the returned BSTR into
        /// a managed string, and the setter builds a BSTR from the argument for the duration of the
        /// call.
        /// </summary>
        [DispId(21)]
        string ptyModelFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Write-only, so the value set here cannot be read back through this interface. A caller
        /// that needs it later must keep its own copy.
        /// </summary>
        [DispId(25)]
        string ptyStyleSheet
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Write-only int; the property has no getter here, so its current state is not visible to
        /// callers.
        /// </summary>
        [DispId(27)]
        int ptyCheckForModelUpdate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(28)]
        int ptyAutoInit
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Write-only string that is separate from ptyStartupPositionType at DispId 76. The two
        /// values are set through two independent calls, and the interface offers no way to read
        /// either back.
        /// </summary>
        [DispId(31)]
        string ptyStartupPosition
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// bool properties on this interface marshal as VARIANT_BOOL, the COM interop default. True
        /// is therefore sent as -1 and false as 0 in a 2-byte value, and the runtime converts in
        /// both directions.
        /// </summary>
        [DispId(34)]
        bool ptyAutoRefresh
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Read and written as a plain int; no flags type or enumeration is declared for it.
        /// </summary>
        [DispId(35)]
        int ptyKeyboardEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// The counts at DispIds 40, 41, 46, 49 and 58 are all read-only ints. Each has an
        /// enumeration method in this interface (mthEnumSets, mthEnumPositions, mthEnumModelCache,
        /// mthEnumMaterials, mthEnumPipelines) that takes an int count next to a ref VARIANT.
        /// </summary>
        [DispId(40)]
        int ptySetCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(41)]
        int ptyPositionCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(46)]
        int ptyModelCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// The colour travels as a plain 32-bit integer. No conversion to or from a managed colour
        /// type happens here, so callers build and read the integer themselves.
        /// </summary>
        [DispId(48)]
        int ptySelectionColor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(49)]
        int ptyMaterialCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(58)]
        int ptyPipelineCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Int property with both accessors, so reading and writing each cost one COM call through
        /// their own vtable slots.
        /// </summary>
        [DispId(62)]
        int ptyTransparencyDepth
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(72)]
        int ptyIncludeMarkupsInImages
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Returns a VARIANT rather than a bool, so the getter yields a boxed object whose runtime
        /// type depends on what the component stores. Test it with a type check or Convert instead
        /// of casting straight to bool. mthIsModelDataLoaded at DispId 71 delivers the same kind of
        /// value through a ref VARIANT parameter.
        /// </summary>
        [DispId(75)]
        object ptyIsModelDataLoaded
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)] get;
        }

        /// <summary>
        /// Write-only int set independently of the string ptyStartupPosition; each setter is a
        /// separate COM call.
        /// </summary>
        [DispId(76)]
        int ptyStartupPositionType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(77)]
        string ptyLicenseServer
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Read-only BSTR getter; assigning to it is a compile-time error.
        /// </summary>
        [DispId(78)]
        string ptyVersionString
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(83)]
        string ptyModelName
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// The DispIds stop rising with declaration order here: 277 sits between 91 and 94. Only
        /// the vtable depends on order, so this entry must stay in this position even if someone
        /// sorts the list by DispId. Late-bound callers are unaffected either way.
        /// </summary>
        [DispId(91)]
        bool ptyShowMap
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(277)]
        bool ptyShowMapLevels
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(94)]
        bool ptyMarkupEditorMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(96)]
        bool ptyReadOnlyMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// The timestamp arrives as a BSTR, not a DateTime, so its format comes from the component
        /// and callers must parse it themselves.
        /// </summary>
        [DispId(104)]
        string ptyModelTimeStamp
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(125)]
        string ptyModelTitleName
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(176)]
        string ptyGetDllLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        /// <summary>
        /// The three clip box flags at DispIds 184, 303 and 410 are independent bool properties.
        /// Setting one does nothing to the others in this declaration.
        /// </summary>
        [DispId(184)]
        bool ptyClipBoxEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(303)]
        bool ptyClipBoxControlEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(410)]
        bool ptyClipBoxWireframe
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(140)]
        int ptyInsulationMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(136)]
        bool ptyShowWelds
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(263)]
        bool ptyShowNodes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(411)]
        bool ptyShowCableRoutes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(261)]
        bool ptyEnableObjectLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(302)]
        bool ptyShowScannerPois
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(365)]
        bool ptyShowGridLines
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(135)]
        bool ptyModelFlippedDown
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(373)]
        bool ptyIsPerspectiveProjection
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Read-only bool, so the interface has only a getter slot for it.
        /// </summary>
        [DispId(414)]
        bool ptyHasPointClouds
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(415)]
        bool ptyPointCloudDistanceSizeScaling
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(436)]
        bool ptyPointCloudIdleAccumulation
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(442)]
        bool ptyIsBubbleViewActive
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(443)]
        bool ptyIsPanoramaImageActive
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(416)]
        bool ptyPointCloudDiff
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(417)]
        bool ptyCoordinateTracking
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(419)]
        bool ptyHasActiveReferenceCoordinates
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(437)]
        bool ptyHasSelectableGridZPlanes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// A read-write string whose type matches the string returned by mthGetMapTypes at DispId
        /// 196. Both accessors marshal as BSTR.
        /// </summary>
        [DispId(197)]
        string ptyCurrentMapType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// This is the last property declaration. The methods that follow take slots after every
        /// property accessor, so a property added above shifts every method slot as well.
        /// </summary>
        [DispId(393)]
        bool ptyIsRTCoreEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Methods here are declared void without PreserveSig, so the runtime checks the HRESULT
        /// each COM method returns. When the HRESULT signals failure the runtime throws an
        /// exception, so callers catch COMException or a mapped exception rather than test a return
        /// code.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthInitializeAndDraw();

        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthLocateByPosition([MarshalAs(UnmanagedType.BStr)] string pos, int typ);

        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthEnableObjectEvents(
            [MarshalAs(UnmanagedType.BStr), In] string MenuItems,
            [MarshalAs(UnmanagedType.BStr), In] string RequestDataFormat);

        /// <summary>
        /// id_nbr is optional with a default of 0, so a C# call that gives only the tag and colour
        /// passes 0 for it. The In attribute only fixes the marshaling direction.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetObjectColor([MarshalAs(UnmanagedType.BStr)] string Tag, int color, [Optional, DefaultParameterValue(0), In] int id_nbr);

        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetObjectVisibility([MarshalAs(UnmanagedType.BStr)] string Tag, int Visible, [Optional, DefaultParameterValue(0), In] int id_nbr);

        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetSetColor([MarshalAs(UnmanagedType.BStr)] string SetFileName, int Color_id);

        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetSetVisibility([MarshalAs(UnmanagedType.BStr)] string SetFileName, int Visible);

        /// <summary>
        /// sets is a ref VARIANT. The caller passes an object (null becomes an empty VARIANT) and
        /// afterwards receives whatever the component wrote back, boxed as a scalar or array
        /// according to the VARIANT type.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthEnumSets([MarshalAs(UnmanagedType.Struct)] ref object sets, int count);

        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthEnableModel(bool Enable);

        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthEnumPositions([MarshalAs(UnmanagedType.Struct)] ref object positions, int count);

        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetBackColor(int red, int green, int blue);

        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthEnumModelCache([MarshalAs(UnmanagedType.Struct)] ref object models, int count);

        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthEnumMaterials([MarshalAs(UnmanagedType.Struct)] ref object materials, int count);

        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetScene([MarshalAs(UnmanagedType.Struct)] object scene);

        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthViewObjectData([MarshalAs(UnmanagedType.BStr)] string id);

        /// <summary>
        /// Integer form of the camera setter. mthSetCameraLocationD at DispId 92 takes the same
        /// five values as doubles, so fractional positions or angles need that method instead.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetCameraLocation(int x, int y, int z, int rot_ang, int slope_ang, int refresh);

        /// <summary>
        /// Each of the five outputs is a ref VARIANT. Pass variables (null is fine) and read them
        /// after the call. Their boxed types are set by the component, not by this declaration, so
        /// they are not guaranteed to be int.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthGetCameraLocation([MarshalAs(UnmanagedType.Struct)] ref object x, [MarshalAs(UnmanagedType.Struct)] ref object y, [MarshalAs(UnmanagedType.Struct)] ref object z, [MarshalAs(UnmanagedType.Struct)] ref object rot_ang, [MarshalAs(UnmanagedType.Struct)] ref object slope_ang);

        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSaveToClpb(int width, int height);

        /// <summary>
        /// Both colours are passed by reference, so the native method receives pointers to the
        /// caller's integers. Any value it stores there becomes visible in those variables after
        /// the call.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetBackGradientColor(ref int col1, ref int col2);

        /// <summary>
        /// Same shape as the other enumeration methods: a ref VARIANT receiving the results and an
        /// int count.
        /// </summary>
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthEnumPipelines([MarshalAs(UnmanagedType.Struct)] ref object positions, int count);

        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthAddScene([MarshalAs(UnmanagedType.BStr)] string scene_name);

        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthDeleteScene([MarshalAs(UnmanagedType.BStr)] string scene_name);

        /// <summary>
        /// on_off marshals as VARIANT_BOOL and has no default, while id_nbr again defaults to 0
        /// when omitted.
        /// </summary>
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetObjectTransparency([MarshalAs(UnmanagedType.BStr)] string Tag, bool on_off, [Optional, DefaultParameterValue(0), In] int id_nbr);

        /// <summary>
        /// on_off defaults to true, so a C# call that names only the set file passes true. The
        /// object-level method at DispId 63 has no default for its flag.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetSetTransparency([MarshalAs(UnmanagedType.BStr)] string setfile, [Optional, DefaultParameterValue(true), In] bool on_off);

        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthRemoveAnimationSet([In] int scene_id, [In] int set);

        /// <summary>
        /// The four float arguments travel as 4-byte singles, so a double value needs an explicit
        /// cast in C#. redraw is an int, not a bool.
        /// </summary>
        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthRotateAnimationSet([In] int scene_id, [In] int set_id, [In] float angle, [In] float xa, [In] float ya, [In] float za, [In] int redraw);

        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthTranslateAnimationSet([In] int scene_id, [In] int set_id, [In] float tx, [In] float ty, [In] float tz, [In] int redraw);

        /// <summary>
        /// The set_id written back here is a ref VARIANT, while the remove, rotate and translate
        /// methods take their set argument as a plain int. Convert the returned object before
        /// passing it on. positions is an input-only VARIANT.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthCreateAnimationSetByPositionIds([In] int scene_id, [MarshalAs(UnmanagedType.Struct)] ref object set_id, [MarshalAs(UnmanagedType.Struct), In] object positions);

        /// <summary>
        /// quality_percent is optional with a default of 100, so omitting it in C# passes 100.
        /// </summary>
        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSaveImage([MarshalAs(UnmanagedType.BStr), In] string OutputFile, [MarshalAs(UnmanagedType.BStr), In] string ImageType, [In] int width, [In] int height, [Optional, DefaultParameterValue(100), In] int quality_percent);

        [DispId(70)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthShowSidebar(bool Show);

        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthIsModelDataLoaded([MarshalAs(UnmanagedType.Struct)] ref object isLoaded);

        [DispId(73)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthExitExamineMode();

        /// <summary>
        /// The BSTR result becomes a managed string. If the HRESULT signals failure, an exception
        /// is thrown and nothing is returned.
        /// </summary>
        [DispId(74)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string mthGetObjectsData([MarshalAs(UnmanagedType.BStr)] string positionId);

        /// <summary>
        /// Returns a VARIANT as a boxed object. Its runtime type, whether a scalar, an array or a
        /// COM object wrapper, depends on what the component supplies.
        /// </summary>
        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object mthGetHierarchies();

        /// <summary>
        /// The current hierarchy is declared as two plain methods sharing DispId 80 instead of a C#
        /// property, with the setter first. That order fixes their two vtable slots, so swapping
        /// them would swap the native calls. The setter's ref is marked In, so the string is passed
        /// by pointer and not copied back.
        /// </summary>
        [DispId(80)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_ptyCurrentHierarchy([In, MarshalAs(UnmanagedType.BStr)] ref string pVal);

        [DispId(80)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ptyCurrentHierarchy();

        [DispId(81)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetExamineOption([MarshalAs(UnmanagedType.BStr)] string option, [MarshalAs(UnmanagedType.BStr)] string value);

        [DispId(88)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthLoadModel([MarshalAs(UnmanagedType.BStr)] string filename);

        [DispId(89)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSaveModel([MarshalAs(UnmanagedType.BStr)] string filename);

        [DispId(92)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetCameraLocationD(double x, double y, double z, double rot_ang, double slope_ang, int refresh);

        [DispId(93)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthGetCameraLocationD([MarshalAs(UnmanagedType.Struct)] ref object x, [MarshalAs(UnmanagedType.Struct)] ref object y, [MarshalAs(UnmanagedType.Struct)] ref object z, [MarshalAs(UnmanagedType.Struct)] ref object rot_ang, [MarshalAs(UnmanagedType.Struct)] ref object slope_ang);

        /// <summary>
        /// mergeWithExistingMarkups is an int, not a bool, so the value is passed through without
        /// VARIANT_BOOL conversion.
        /// </summary>
        [DispId(95)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthLoadMarkups([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int mergeWithExistingMarkups);

        [DispId(97)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthLoadComparisonModel([In, MarshalAs(UnmanagedType.BStr)] string filename);

        [DispId(98)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthExamineDiff([MarshalAs(UnmanagedType.BStr)] string name);

        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthReloadModel();

        /// <summary>
        /// Arrays on this interface marshal as SAFEARRAYs by default. filenames goes in as a
        /// SAFEARRAY of BSTR. supported comes back by reference as a SAFEARRAY of VARIANT_BOOL, so
        /// the runtime gives the caller a new managed array after the call. supportedCount is a
        /// 64-bit unsigned value written back through a pointer.
        /// </summary>
        [DispId(291)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthAreModelFilesAllowedThroughTerminal(string[] filenames, ref bool[] supported, ref ulong supportedCount);

        [DispId(215)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthAutoUpdateModel();

        [DispId(216)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthInitializeAndConvertAndDraw();

        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthResetEbrowser();

        [DispId(394)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthResolveObjectLink([MarshalAs(UnmanagedType.BStr), In] string link);

        /// <summary>
        /// viewDirection is a plain int; no enumeration is declared for it here.
        /// </summary>
        [DispId(413)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetToFixedView([In] int viewDirection);

        [DispId(418)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthStartAreaZoom();

        [DispId(420)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthShowGridLineSettings();

        [DispId(196)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string mthGetMapTypes();

        [DispId(432)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string mthGetRootNodeContentJson();

        /// <summary>
        /// nodeId is a 32-bit unsigned value, so an int variable needs an explicit cast. Under an
        /// unchecked cast a negative value wraps, for example -1 becomes 4294967295.
        /// </summary>
        [DispId(433)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string mthGetNodeContentJson([In] uint nodeId);

        /// <summary>
        /// Takes the rotation alone as a float. mthSetCameraSlope below sets the slope alone in the
        /// same way, unlike the camera setters above that take every value at once.
        /// </summary>
        [DispId(440)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetCameraRotation([In] float rot_ang);

        [DispId(441)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthSetCameraSlope([In] float slope_ang);

        /// <summary>
        /// DispId 32 is declared last even though its number is low. As the final member it holds
        /// the last vtable slot, so new members belong after it, not next to DispId 33.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void mthLocateById([MarshalAs(UnmanagedType.BStr)] string id);
    }

    /// <summary>
    /// ClassInterfaceType.None means the runtime generates no class interface. The virtual extern
    /// methods are reached through the implemented interface IeBWebBrowseX64, and FCanCreate marks
    /// the class creatable, which is what new WebBrowseX64() relies on. The GUID here is the class
    /// identifier used to create the COM object.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D2236B82-B586-4BD9-86BC-8EEF380775B3")]
    [ComConversionLoss]
    public class WebBrowseX64Class : IeBWebBrowseX64, WebBrowseX64
    {
        /// <summary>
        /// DispIds in this class belong to IeBWebBrowseX64, a separate interface. DispId 1 here is
        /// mthRun and has nothing to do with ptyStepSize at DispId 1 on IeBrowserX64.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void mthRun();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void mthNavigate();

        /// <summary>
        /// Returns the window handle as a pointer-sized IntPtr. ComAliasName only records the type
        /// library's type name and changes nothing at run time.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: ComAliasName("ebrowserX64Lib.wireHWND")]
        public virtual extern IntPtr mthGetHwnd();

        /// <summary>
        /// The component writes an IDispatch pointer into pEbrowser, and the runtime wraps it in a
        /// runtime callable wrapper. Casting that object to an interface such as IeBrowserX64
        /// performs a QueryInterface, which throws InvalidCastException if the object does not
        /// support the interface.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void mthGetEbInstance([MarshalAs(UnmanagedType.IDispatch)] ref object pEbrowser);

        /// <summary>
        /// h is passed by reference, so the native method receives a pointer to the caller's
        /// integer.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void mthSetModHandle(ref int h);

        /// <summary>
        /// All three arguments are ints. put_on_top is not a bool, so no VARIANT_BOOL conversion
        /// happens.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void mthRun2(int w, int h, int put_on_top);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void mthClose();
    }

    /// <summary>
    /// InterfaceIsIDispatch means the component calls these members only through IDispatch::Invoke,
    /// so DispIds, not declaration order, decide which handler runs. For example, a call with
    /// DispId 3 reaches evtModelLoaded wherever it is declared. Changing a DispId here would send
    /// that callback to another member or to none.
    /// </summary>
    [ComImport]
    [Guid("73F5B48D-02CA-4E85-934F-48EC8A3AA238")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IeBrowserX64Events
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtRequestObject([In] int MenuNr, [In, MarshalAs(UnmanagedType.BStr)] string RequestData);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtModelLoaded();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtModelTitleNameChanged();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtModelLoadingInterrupted();

        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtRequestStartProcess([In, MarshalAs(UnmanagedType.BStr)] string uri);

        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtRequestOpenViewDetails([In, MarshalAs(UnmanagedType.BStr)] string xml, [In, MarshalAs(UnmanagedType.BStr)] string xsl);

        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtRequestCloseViewDetails();

        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtExamineModeExited();

        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtExtractZipFile([In, MarshalAs(UnmanagedType.BStr)] string zipfile, [In, MarshalAs(UnmanagedType.BStr)] string destinationPath);

        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtCreateZipFile([In, MarshalAs(UnmanagedType.BStr)] string zipfilePath);

        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtAddToZipFile([In, MarshalAs(UnmanagedType.BStr)] string zipfilePath, [In, MarshalAs(UnmanagedType.BStr)] string fileToAddPath);

        /// <summary>
        /// hostHwnd is a C# long, a 64-bit integer. The value fits an IntPtr in a 64-bit process,
        /// for example through new IntPtr(hostHwnd).
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtReportModelLoadingProgress([In, MarshalAs(UnmanagedType.BStr)] string progressReport, [In] long hostHwnd);

        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtUIstateChanged([In] int state);

        /// <summary>
        /// The width, height and offset arrive as 4-byte floats, and hwnd as a 64-bit long, as in
        /// evtReportModelLoadingProgress.
        /// </summary>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void evtUpdateViewCubeWidget([In] long hwnd, [In] float width, [In] float height, [In] float yOffset);
    }

    /// <summary>
    /// Each delegate mirrors one event's parameters with the same marshaling attributes, so the
    /// sink can pass the dispatched arguments straight to the handlers. ComVisible(false) keeps
    /// these managed-only types out of COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtAddToZipFileEventHandler([In, MarshalAs(UnmanagedType.BStr)] string zipfilePath, [In, MarshalAs(UnmanagedType.BStr)] string fileToAddPath);
    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtCreateZipFileEventHandler([In, MarshalAs(UnmanagedType.BStr)] string zipfilePath);
    /// <summary>
    /// Parameterless handlers like this one only signal that the event fired; the event itself
    /// carries no data.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtExamineModeExitedEventHandler();
    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtExtractZipFileEventHandler([In, MarshalAs(UnmanagedType.BStr)] string zipfile, [In, MarshalAs(UnmanagedType.BStr)] string destinationPath);
    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtModelLoadedEventHandler();
    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtModelLoadingInterruptedEventHandler();
    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtModelTitleNameChangedEventHandler();
    /// <summary>
    /// Keeps hostHwnd as long so the handler signature matches the 64-bit value the event member
    /// declares.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtReportModelLoadingProgressEventHandler([In, MarshalAs(UnmanagedType.BStr)] string progressReport, [In] long hostHwnd);
    [ComVisible(false)]
    public delegate void _IeBrowserX64Events_evtRequestCloseViewDetailsEventHandler();

    /// <summary>
    /// Coclass interface of eBrowserX64Class: its default interface IeBrowserX64 together with the
    /// events of _IeBrowserX64Events, so that "new eBrowserX64()" creates the COM class.
    /// </summary>
    [ComImport]
    [Guid("FF27BC86-BD67-4430-8E64-F46B07688325")]
    [CoClass(typeof(eBrowserX64Class))]
    public interface eBrowserX64 : IeBrowserX64, _IeBrowserX64Events_Event
    {
    }

    /// <summary>
    /// Coclass interface of WebBrowseX64Class, with the GUID of its default interface
    /// IeBWebBrowseX64.
    /// </summary>
    [ComImport]
    [Guid("C430CF1C-A24B-481F-866E-73E89058DDD7")]
    [CoClass(typeof(WebBrowseX64Class))]
    public interface WebBrowseX64 : IeBWebBrowseX64
    {
    }

    /// <summary>
    /// Managed events of _IeBrowserX64Events. The runtime subscribes them through
    /// _IeBrowserX64Events_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(_IeBrowserX64Events), typeof(_IeBrowserX64Events_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IeBrowserX64Events_Event
    {
        /// <summary>
        /// Each event's delegate type must keep the signature of the same-named member of
        /// _IeBrowserX64Events, because the sink hands the arguments it receives by DispId directly
        /// to the subscribed delegates.
        /// </summary>
        event _IeBrowserX64Events_evtRequestObjectEventHandler evtRequestObject;
        event _IeBrowserX64Events_evtModelLoadedEventHandler evtModelLoaded;
        event _IeBrowserX64Events_evtModelTitleNameChangedEventHandler evtModelTitleNameChanged;
        event _IeBrowserX64Events_evtModelLoadingInterruptedEventHandler evtModelLoadingInterrupted;
        event _IeBrowserX64Events_evtRequestStartProcessEventHandler evtRequestStartProcess;
        event _IeBrowserX64Events_evtRequestOpenViewDetailsEventHandler evtRequestOpenViewDetails;
        event _IeBrowserX64Events_evtRequestCloseViewDetailsEventHandler evtRequestCloseViewDetails;
        event _IeBrowserX64Events_evtExamineModeExitedEventHandler evtExamineModeExited;
        event _IeBrowserX64Events_evtExtractZipFileEventHandler evtExtractZipFile;
        event _IeBrowserX64Events_evtCreateZipFileEventHandler evtCreateZipFile;
        event _IeBrowserX64Events_evtAddToZipFileEventHandler evtAddToZipFile;
        event _IeBrowserX64Events_evtReportModelLoadingProgressEventHandler evtReportModelLoadingProgress;
        event _IeBrowserX64Events_evtUIstateChangedEventHandler evtUIstateChanged;
        /// <summary>
        /// The final event. Its delegate carries the same hwnd and three float parameters as the
        /// dispatch member at DispId 62.
        /// </summary>
        event _IeBrowserX64Events_evtUpdateViewCubeWidgetEventHandler evtUpdateViewCubeWidget;
    }
}
