/*
 * Declares a managed proxy through which .NET code drives a registered native COM component.
 * Creating an eBrowserX64Class with new makes the runtime create the COM object registered under
 * the class GUID, and every extern property, method and event is forwarded to that object. Text
 * crosses the boundary as BSTRs and loosely typed data as VARIANTs held in object parameters, and
 * several methods hand results back through ref arguments instead of return values. Events are
 * wired through the _IeBrowserX64Events source interface named in ComSourceInterfaces, so adding a
 * handler connects to the native object's connection point. No state is kept on the managed side,
 * so every read returns whatever the native object reports at that moment.
 */
namespace ebrowserX64Lib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport means every method body lives in the registered COM class with this GUID;
    /// signatures and DispIds here must match its type library exactly.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("9E92BBB8-C50E-41F4-B27B-0B5423E3C1DA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("ebrowserX64Lib._IeBrowserX64Events\0\0")]
    public class eBrowserX64Class : IeBrowserX64, eBrowserX64, _IeBrowserX64Events_Event
    {
        // Properties
        [DispId(1)]
        public virtual extern int ptyStepSize
        {
            // Each accessor carries its own InternalCall attribute because it has no managed body;
            // the runtime turns the call into the property get of DispId 1 on the COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter goes to the property put of the same DispId, and nothing is cached in
            // managed code, so a later get returns whatever the native object kept, which need not
            // equal the value passed here.
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// ptySlopeSize is a double, an 8-byte floating value, unlike the int ptyStepSize above, so
        /// fractional values survive the call unchanged.
        /// </summary>
        [DispId(5)]
        public virtual extern double ptySlopeSize
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(10)]
        public virtual extern int ptyViewObjectDetails
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(11)]
        public virtual extern int ptySingleStep
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// ptyRotateCamera has only a setter, so C# code that tries to read it does not compile;
        /// ptyFixedStep, ptyStyleSheet, ptyAutoInit and the other set-only properties below behave
        /// the same way.
        /// </summary>
        [DispId(13)]
        public virtual extern int ptyRotateCamera
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(16)]
        public virtual extern int ptyFixedStep
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// The getter's BSTR is copied into a managed string and released by the marshaller, and
        /// the setter's string is turned into a BSTR just for the length of the call.
        /// </summary>
        [DispId(21)]
        public virtual extern string ptyModelFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(25)]
        public virtual extern string ptyStyleSheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(27)]
        public virtual extern int ptyCheckForModelUpdate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(28)]
        public virtual extern int ptyAutoInit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// ptyStartupPosition is a write-only string, and its companion ptyStartupPositionType at
        /// DispId 76 is write-only as well, so neither value can be read back through this wrapper.
        /// </summary>
        [DispId(31)]
        public virtual extern string ptyStartupPosition
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }
        /// <summary>
        /// In COM interop a bool is marshalled as VARIANT_BOOL by default, so the native side
        /// receives -1 for true and 0 for false, not 1 and 0.
        /// </summary>
        [DispId(34)]
        public virtual extern bool ptyAutoRefresh
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(35)]
        public virtual extern int ptyKeyboardEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// This count has only a getter, so it always comes from the native object and cannot be
        /// changed through this wrapper.
        /// </summary>
        [DispId(40)]
        public virtual extern int ptySetCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(41)]
        public virtual extern int ptyPositionCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(46)]
        public virtual extern int ptyModelCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(48)]
        public virtual extern int ptySelectionColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(49)]
        public virtual extern int ptyMaterialCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(58)]
        public virtual extern int ptyPipelineCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(62)]
        public virtual extern int ptyTransparencyDepth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(72)]
        public virtual extern int ptyIncludeMarkupsInImages
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// The getter returns object marshalled as a VARIANT, so despite the name a caller has to
        /// test or cast the boxed value. mthIsModelDataLoaded offers a similarly named check at
        /// DispId 0x47, which is 71, while this property uses 75.
        /// </summary>
        [DispId(75)]
        public virtual extern object ptyIsModelDataLoaded
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)] get;
        }
        [DispId(76)]
        public virtual extern int ptyStartupPositionType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(77)]
        public virtual extern string ptyLicenseServer
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(78)]
        public virtual extern string ptyVersionString
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }
        [DispId(83)]
        public virtual extern string ptyModelName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(91)]
        public virtual extern bool ptyShowMap
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// DispIds are not in ascending order here, since 277 sits between 91 and 94. Each value
        /// has to match its type library entry, wherever it appears in the list.
        /// </summary>
        [DispId(277)]
        public virtual extern bool ptyShowMapLevels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(94)]
        public virtual extern bool ptyMarkupEditorMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(96)]
        public virtual extern bool ptyReadOnlyMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(104)]
        public virtual extern string ptyModelTimeStamp
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }
        [DispId(125)]
        public virtual extern string ptyModelTitleName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }
        [DispId(176)]
        public virtual extern string ptyGetDllLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }
        [DispId(184)]
        public virtual extern bool ptyClipBoxEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(303)]
        public virtual extern bool ptyClipBoxControlEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(410)]
        public virtual extern bool ptyClipBoxWireframe
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(140)]
        public virtual extern int ptyInsulationMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(136)]
        public virtual extern bool ptyShowWelds
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(263)]
        public virtual extern bool ptyShowNodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(411)]
        public virtual extern bool ptyShowCableRoutes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(261)]
        public virtual extern bool ptyEnableObjectLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(302)]
        public virtual extern bool ptyShowScannerPois
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(365)]
        public virtual extern bool ptyShowGridLines
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(135)]
        public virtual extern bool ptyModelFlippedDown
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(373)]
        public virtual extern bool ptyIsPerspectiveProjection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(414)]
        public virtual extern bool ptyHasPointClouds
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(415)]
        public virtual extern bool ptyPointCloudDistanceSizeScaling
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(436)]
        public virtual extern bool ptyPointCloudIdleAccumulation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(442)]
        public virtual extern bool ptyIsBubbleViewActive
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(443)]
        public virtual extern bool ptyIsPanoramaImageActive
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(416)]
        public virtual extern bool ptyPointCloudDiff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(417)]
        public virtual extern bool ptyCoordinateTracking
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(419)]
        public virtual extern bool ptyHasActiveReferenceCoordinates
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(437)]
        public virtual extern bool ptyHasSelectableGridZPlanes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// ptyCurrentMapType is a string with both accessors; the text offered by mthGetMapTypes
        /// sits at 0xc4, which is 196, one below this property's 197.
        /// </summary>
        [DispId(197)]
        public virtual extern string ptyCurrentMapType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(393)]
        public virtual extern bool ptyIsRTCoreEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void mthInitializeAndDraw();
        /// <summary>
        /// The DispId is the dispatch number the COM object uses, so changing it calls a different
        /// native member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1d)]
        public virtual extern void mthLocateByPosition([MarshalAs(UnmanagedType.BStr)] string pos, int typ);
        /// <summary>
        /// [In] makes the direction explicit: both BSTRs only go to the native side, and nothing is
        /// copied back into the caller's strings. 0x21 is DispId 33.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x21)]
        public virtual extern void mthEnableObjectEvents([In, MarshalAs(UnmanagedType.BStr)] string MenuItems, [In, MarshalAs(UnmanagedType.BStr)] string RequestDataFormat);
        /// <summary>
        /// id_nbr defaults to 0 when the caller omits it, through COM optional-parameter handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x24)]
        public virtual extern void mthSetObjectColor([MarshalAs(UnmanagedType.BStr)] string Tag, int color, [In] int id_nbr = 0);
        /// <summary>
        /// Visible is an int, not the bool used by mthSetObjectTransparency, so callers pass a
        /// number. id_nbr has the same default of 0 as in mthSetObjectColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x25)]
        public virtual extern void mthSetObjectVisibility([MarshalAs(UnmanagedType.BStr)] string Tag, int Visible, [In] int id_nbr = 0);
        /// <summary>
        /// Works on a set file name and a Color_id instead of the Tag and id_nbr pair that the
        /// object-level setters above take; 0x26 is 38.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x26)]
        public virtual extern void mthSetSetColor([MarshalAs(UnmanagedType.BStr)] string SetFileName, int Color_id);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x27)]
        public virtual extern void mthSetSetVisibility([MarshalAs(UnmanagedType.BStr)] string SetFileName, int Visible);
        /// <summary>
        /// The array comes back through the ref object as a VARIANT; count is passed by value, so
        /// its updates never reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2a)]
        public virtual extern void mthEnumSets([MarshalAs(UnmanagedType.Struct)] ref object sets, int count);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2b)]
        public virtual extern void mthEnableModel(bool Enable);
        /// <summary>
        /// Same pattern as mthEnumSets: the native side replaces the VARIANT held in positions, so
        /// the caller must pass a variable and unbox the array after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2c)]
        public virtual extern void mthEnumPositions([MarshalAs(UnmanagedType.Struct)] ref object positions, int count);
        /// <summary>
        /// The three channels are plain ints, and no range check happens in managed code, so any
        /// limit on red, green or blue is applied, if at all, by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2d)]
        public virtual extern void mthSetBackColor(int red, int green, int blue);
        /// <summary>
        /// Like the other Enum methods, the result arrives in the ref VARIANT; 0x2f is DispId 47.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2f)]
        public virtual extern void mthEnumModelCache([MarshalAs(UnmanagedType.Struct)] ref object models, int count);
        /// <summary>
        /// This DispId is written in decimal (50) while its neighbours use hex (0x2f is 47, 0x33 is
        /// 51). Both are plain integers, so the mix changes nothing at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern void mthEnumMaterials([MarshalAs(UnmanagedType.Struct)] ref object materials, int count);
        /// <summary>
        /// scene is passed by value as a VARIANT, so the native side only reads it and nothing
        /// comes back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x33)]
        public virtual extern void mthSetScene([MarshalAs(UnmanagedType.Struct)] object scene);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x35)]
        public virtual extern void mthViewObjectData([MarshalAs(UnmanagedType.BStr)] string id);
        /// <summary>
        /// All six values are ints, so positions and angles lose any fraction. refresh is passed as
        /// a plain int rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x36)]
        public virtual extern void mthSetCameraLocation(int x, int y, int z, int rot_ang, int slope_ang, int refresh);
        /// <summary>
        /// Each output arrives as a VARIANT in its own ref object, so callers must cast every value
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x37)]
        public virtual extern void mthGetCameraLocation([MarshalAs(UnmanagedType.Struct)] ref object x, [MarshalAs(UnmanagedType.Struct)] ref object y, [MarshalAs(UnmanagedType.Struct)] ref object z, [MarshalAs(UnmanagedType.Struct)] ref object rot_ang, [MarshalAs(UnmanagedType.Struct)] ref object slope_ang);
        /// <summary>
        /// width and height go across as ints with no managed validation; 0x38 is DispId 56.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x38)]
        public virtual extern void mthSaveToClpb(int width, int height);
        /// <summary>
        /// Both colours are passed by reference, so the native side may write back to them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x39)]
        public virtual extern void mthSetBackGradientColor(ref int col1, ref int col2);
        /// <summary>
        /// The parameter is named positions, but it holds this method's result the same way as in
        /// mthEnumPositions: the array replaces the VARIANT in the ref argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3b)]
        public virtual extern void mthEnumPipelines([MarshalAs(UnmanagedType.Struct)] ref object positions, int count);
        /// <summary>
        /// Scenes are added here by name at DispId 60 and deleted by name at 0x3d, which is 61;
        /// both pass only the scene_name BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60)]
        public virtual extern void mthAddScene([MarshalAs(UnmanagedType.BStr)] string scene_name);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3d)]
        public virtual extern void mthDeleteScene([MarshalAs(UnmanagedType.BStr)] string scene_name);
        /// <summary>
        /// on_off has no default here, unlike mthSetSetTransparency, so callers must always supply
        /// it, while id_nbr still falls back to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3f)]
        public virtual extern void mthSetObjectTransparency([MarshalAs(UnmanagedType.BStr)] string Tag, bool on_off, [In] int id_nbr = 0);
        /// <summary>
        /// on_off defaults to true, so omitting it makes the set transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x40)]
        public virtual extern void mthSetSetTransparency([MarshalAs(UnmanagedType.BStr)] string setfile, [In] bool on_off = true);
        /// <summary>
        /// [In] on a by-value int only documents direction, since value-type arguments are copied
        /// in and never copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x41)]
        public virtual extern void mthRemoveAnimationSet([In] int scene_id, [In] int set);
        /// <summary>
        /// The angle and axis parts are floats, 4-byte single-precision values, so doubles passed
        /// from C# are narrowed at the call site. redraw is an int flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x42)]
        public virtual extern void mthRotateAnimationSet([In] int scene_id, [In] int set_id, [In] float angle, [In] float xa, [In] float ya, [In] float za, [In] int redraw);
        /// <summary>
        /// Same layout as mthRotateAnimationSet, with the angle and axis replaced by three float
        /// offsets tx, ty and tz; 0x43 is 67.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x43)]
        public virtual extern void mthTranslateAnimationSet([In] int scene_id, [In] int set_id, [In] float tx, [In] float ty, [In] float tz, [In] int redraw);
        /// <summary>
        /// set_id is the only ref parameter, so any id the native side produces comes back as a
        /// VARIANT. The other animation-set methods take set ids as int, so a caller that links
        /// them must convert the boxed value first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x44)]
        public virtual extern void mthCreateAnimationSetByPositionIds([In] int scene_id, [MarshalAs(UnmanagedType.Struct)] ref object set_id, [In, MarshalAs(UnmanagedType.Struct)] object positions);
        /// <summary>
        /// quality_percent defaults to 100 when not given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x45)]
        public virtual extern void mthSaveImage([In, MarshalAs(UnmanagedType.BStr)] string OutputFile, [In, MarshalAs(UnmanagedType.BStr)] string ImageType, [In] int width, [In] int height, [In] int quality_percent = 100);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        public virtual extern void mthShowSidebar(bool Show);
        /// <summary>
        /// The result comes back in the ref VARIANT instead of a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x47)]
        public virtual extern void mthIsModelDataLoaded([MarshalAs(UnmanagedType.Struct)] ref object isLoaded);
        /// <summary>
        /// An evtExamineModeExited event is declared below; whether this call raises it is decided
        /// by the native object, not by this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x49)]
        public virtual extern void mthExitExamineMode();
        /// <summary>
        /// Unlike the ref-based getters, this one returns its BSTR directly, and the marshaller
        /// copies it into a new managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x4a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string mthGetObjectsData([MarshalAs(UnmanagedType.BStr)] string positionId);
        /// <summary>
        /// The result is a VARIANT returned as object, so its element types are known only after
        /// the caller inspects the boxed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x4f)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object mthGetHierarchies();
        /// <summary>
        /// Getter and setter share DispId 80, the usual pattern for one COM property split into two
        /// accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(80)]
        public virtual extern string get_ptyCurrentHierarchy();
        /// <summary>
        /// The value goes by reference as a BSTR, matching the property-put signature of the COM
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [DispId(80)]
        public virtual extern void set_ptyCurrentHierarchy([In, MarshalAs(UnmanagedType.BStr)] ref string pVal);
        /// <summary>
        /// Both option and value are strings, so numbers or flags have to be formatted as text by
        /// the caller; 0x51 is 81.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x51)]
        public virtual extern void mthSetExamineOption([MarshalAs(UnmanagedType.BStr)] string option, [MarshalAs(UnmanagedType.BStr)] string value);
        /// <summary>
        /// Loading takes only a file name; 0x58 is DispId 88, and mthSaveModel right after it uses
        /// 0x59, which is 89.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x58)]
        public virtual extern void mthLoadModel([MarshalAs(UnmanagedType.BStr)] string filename);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x59)]
        public virtual extern void mthSaveModel([MarshalAs(UnmanagedType.BStr)] string filename);
        /// <summary>
        /// Double-precision twin of mthSetCameraLocation, which takes only whole-number ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x5c)]
        public virtual extern void mthSetCameraLocationD(double x, double y, double z, double rot_ang, double slope_ang, int refresh);
        /// <summary>
        /// Reads the same five values as mthGetCameraLocation, at 0x5d (93) instead of 0x37 (55).
        /// Each arrives as a boxed VARIANT that must be cast before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x5d)]
        public virtual extern void mthGetCameraLocationD([MarshalAs(UnmanagedType.Struct)] ref object x, [MarshalAs(UnmanagedType.Struct)] ref object y, [MarshalAs(UnmanagedType.Struct)] ref object z, [MarshalAs(UnmanagedType.Struct)] ref object rot_ang, [MarshalAs(UnmanagedType.Struct)] ref object slope_ang);
        /// <summary>
        /// mergeWithExistingMarkups is an int flag, not a bool, to match the native signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x5f)]
        public virtual extern void mthLoadMarkups([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int mergeWithExistingMarkups);
        /// <summary>
        /// 0x61 is DispId 97, and mthExamineDiff just below uses 0x62, which is 98.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x61)]
        public virtual extern void mthLoadComparisonModel([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x62)]
        public virtual extern void mthExamineDiff([MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// DispId 100 is written in decimal among hex neighbours; it is the same kind of plain
        /// integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        public virtual extern void mthReloadModel();
        /// <summary>
        /// The string array goes in, and the bool array and count are ref so the native side can
        /// fill them; both must be read after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x123)]
        public virtual extern void mthAreModelFilesAllowedThroughTerminal(string[] filenames, ref bool[] supported, ref ulong supportedCount);
        /// <summary>
        /// These three no-argument calls use consecutive ids: 0xd7, 0xd8 and 0xd9 are 215, 216 and
        /// 217.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xd7)]
        public virtual extern void mthAutoUpdateModel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xd8)]
        public virtual extern void mthInitializeAndConvertAndDraw();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xd9)]
        public virtual extern void mthResetEbrowser();
        /// <summary>
        /// The link string is passed in only; 0x18a is DispId 394.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x18a)]
        public virtual extern void mthResolveObjectLink([In, MarshalAs(UnmanagedType.BStr)] string link);
        /// <summary>
        /// viewDirection is a plain int, and nothing in managed code limits which values may be
        /// passed; 0x19d is 413.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x19d)]
        public virtual extern void mthSetToFixedView([In] int viewDirection);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1a2)]
        public virtual extern void mthStartAreaZoom();
        /// <summary>
        /// DispId 420 is written in decimal, two above mthStartAreaZoom at 0x1a2, which is 418.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(420)]
        public virtual extern void mthShowGridLineSettings();
        /// <summary>
        /// Returns the text as a BSTR; it pairs with the ptyCurrentMapType property at 197, one
        /// above this method's 0xc4 (196).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0xc4)]
        public virtual extern string mthGetMapTypes();
        /// <summary>
        /// 0x1b0 is 432, one below mthGetNodeContentJson at 0x1b1 (433). This method takes no
        /// argument, and any parsing of the returned JSON text is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1b0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string mthGetRootNodeContentJson();
        /// <summary>
        /// nodeId is unsigned 32-bit, so negative ids cannot be expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x1b1)]
        public virtual extern string mthGetNodeContentJson([In] uint nodeId);
        /// <summary>
        /// Sets the rotation alone as a float at DispId 440, and mthSetCameraSlope does the same
        /// for the slope at 0x1b9 (441), instead of passing all five values as mthSetCameraLocation
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(440)]
        public virtual extern void mthSetCameraRotation([In] float rot_ang);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1b9)]
        public virtual extern void mthSetCameraSlope([In] float slope_ang);
        /// <summary>
        /// 0x20 is DispId 32; it locates by a string id alone, while mthLocateByPosition at 0x1d
        /// (29) also takes an int typ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20)]
        public virtual extern void mthLocateById([MarshalAs(UnmanagedType.BStr)] string id);

        // Events
        public virtual extern event _IeBrowserX64Events_evtRequestObjectEventHandler evtRequestObject;
        /// <summary>
        /// Each event is extern: adding or removing a handler goes through
        /// _IeBrowserX64Events_Event and the connection point, and the delegate type fixes the
        /// arguments the native side delivers.
        /// </summary>
        public virtual extern event _IeBrowserX64Events_evtModelLoadedEventHandler evtModelLoaded;
        public virtual extern event _IeBrowserX64Events_evtModelTitleNameChangedEventHandler evtModelTitleNameChanged;
        /// <summary>
        /// Declared next to evtModelLoaded; whether one, both or neither is raised for a given load
        /// is decided by the native object.
        /// </summary>
        public virtual extern event _IeBrowserX64Events_evtModelLoadingInterruptedEventHandler evtModelLoadingInterrupted;
        public virtual extern event _IeBrowserX64Events_evtRequestStartProcessEventHandler evtRequestStartProcess;
        public virtual extern event _IeBrowserX64Events_evtRequestOpenViewDetailsEventHandler evtRequestOpenViewDetails;
        public virtual extern event _IeBrowserX64Events_evtRequestCloseViewDetailsEventHandler evtRequestCloseViewDetails;
        public virtual extern event _IeBrowserX64Events_evtExamineModeExitedEventHandler evtExamineModeExited;
        /// <summary>
        /// The three zip events share one naming pattern; what each handler must do, and what it
        /// receives, follows from its delegate signature, which comes from the type library.
        /// </summary>
        public virtual extern event _IeBrowserX64Events_evtExtractZipFileEventHandler evtExtractZipFile;
        public virtual extern event _IeBrowserX64Events_evtCreateZipFileEventHandler evtCreateZipFile;
        public virtual extern event _IeBrowserX64Events_evtAddToZipFileEventHandler evtAddToZipFile;
        /// <summary>
        /// Subscribers receive progress reports on whatever thread the native object raises them
        /// from, so any UI update may need marshalling by the caller.
        /// </summary>
        public virtual extern event _IeBrowserX64Events_evtReportModelLoadingProgressEventHandler evtReportModelLoadingProgress;
        public virtual extern event _IeBrowserX64Events_evtUIstateChangedEventHandler evtUIstateChanged;
        /// <summary>
        /// Last of the source events; like the others it fires only while a handler is attached
        /// through the connection point.
        /// </summary>
        public virtual extern event _IeBrowserX64Events_evtUpdateViewCubeWidgetEventHandler evtUpdateViewCubeWidget;
    }
}
