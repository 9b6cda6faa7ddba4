#pragma warning disable 1591

namespace AxebrowserX64Lib {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// DesignTimeVisible keeps the wrapper usable on design surfaces. DefaultEvent makes a designer
    /// double-click generate an evtRequestObject handler. The compiler does not check that string,
    /// so renaming the event without updating it silently loses the default. ClsidAttribute names
    /// the COM class this AxHost subclass hosts.
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [DefaultEventAttribute("evtRequestObject")]
    [ClsidAttribute("{9e92bbb8-c50e-41f4-b27b-0b5423e3c1da}")]
    public class AxeBrowserX64 : AxHost {
        /// <summary>
        /// Set only by AttachInterfaces once AxHost has created the native control. It stays null
        /// before that, and also when the cast there fails, because that failure is swallowed.
        /// Every member checks this field first.
        /// </summary>
        private ebrowserX64Lib.IeBrowserX64 ocx;
        /// <summary>
        /// Receives the native event calls and forwards them to the RaiseOn methods below. It is
        /// created in CreateSink and holds a reference back to this wrapper.
        /// </summary>
        private AxeBrowserX64EventMulticaster eventMulticaster;
        /// <summary>
        /// Connection to the native event source. It is null until CreateSink succeeds, and
        /// DetachSink uses it to disconnect. If CreateSink failed, the native control raises no
        /// events at all.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// The GUID string has to match the ClsidAttribute above, because AxHost uses it to create
        /// the native control.
        /// </summary>
        public AxeBrowserX64() : 
                base("9e92bbb8-c50e-41f4-b27b-0b5423e3c1da") {
        }
        
        /// <summary>
        /// DispId values must match the native interface exactly. Reordering members is harmless,
        /// but changing an id breaks binding with the native control.
        /// </summary>
        [DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ptyStepSize {
            // Reading throws until the native control is attached, instead of returning a default
            // value.
            get {
                // The check runs on every access, not once, because ocx can be null at any point
                // before AttachInterfaces succeeds. Nothing ties the name string given to the
                // exception to the property itself, so renaming the property needs a matching edit
                // in each accessor.
                if ((this.ocx == null)) {
                    // PropertyGet records the access kind, so a failed read can be told apart from
                    // a failed write of the same property name.
                    throw new AxHost.InvalidActiveXStateException("ptyStepSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value comes straight from the native call, with no range check and no
                // caching, so each read goes to the control again.
                return this.ocx.ptyStepSize;
            }
            set {
                // Same guard as the getter, but it reports PropertySet. A value assigned before
                // the native control exists is not stored for later; the assignment throws.
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyStepSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No validation or clamping happens on this side, so negative or very large ints
                // reach the native control unchanged.
                this.ocx.ptyStepSize = value;
            }
        }
        
        /// <summary>
        /// This is the only double-typed property in the class. Values cross unchanged, with no
        /// rounding to int.
        /// </summary>
        [DispIdAttribute(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double ptySlopeSize {
            get {
                // A null ocx throws here instead of returning 0.0, so a read during construction
                // or after a failed attach cannot yield a misleading default.
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptySlopeSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptySlopeSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptySlopeSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // NaN and the infinities are not filtered here and reach the native control as
                // given.
                this.ocx.ptySlopeSize = value;
            }
        }
        
        /// <summary>
        /// Typed as int, and this file defines no enum for it, so callers pass plain numbers and
        /// the native control decides what each one means.
        /// </summary>
        [DispIdAttribute(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ptyViewObjectDetails {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyViewObjectDetails", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyViewObjectDetails;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyViewObjectDetails", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Whatever the control does with an unexpected value is not observed here, because
                // the assignment returns nothing.
                this.ocx.ptyViewObjectDetails = value;
            }
        }
        
        /// <summary>
        /// The attribute order differs from its neighbours, but that has no effect, because
        /// attributes are unordered metadata.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(11)]
        public virtual int ptySingleStep {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptySingleStep", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptySingleStep;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptySingleStep", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptySingleStep = value;
            }
        }
        
        /// <summary>
        /// Write-only and hidden from the property grid. With no getter, the value cannot be read
        /// back through this wrapper.
        /// </summary>
        [BrowsableAttribute(false)]
        [DispIdAttribute(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ptyRotateCamera {
            // With only a setter, the compiler rejects reads. Compound forms such as += also fail
            // to compile, because they need a getter.
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyRotateCamera", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Each assignment is forwarded at once. Setting the same value twice makes two
                // native calls, since nothing here compares against a previous value.
                this.ocx.ptyRotateCamera = value;
            }
        }
        
        [DispIdAttribute(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual int ptyFixedStep {
            // Browsable(false) and Hidden together keep this write-only property out of the
            // property grid and out of designer-generated code. It can therefore only be set from
            // hand-written code once the native control exists.
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyFixedStep", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyFixedStep = value;
            }
        }

        /// <summary>
        /// The name of the file the control currently shows. The control decides whether setting it
        /// loads that file; mthLoadModel is the explicit way to load.
        /// </summary>
        [DispIdAttribute(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ptyModelFileName {
            // The string is returned exactly as the native control gives it, with no trimming or
            // path normalisation, so compare file names with that in mind.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyModelFileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyModelFileName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyModelFileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The raw string is forwarded as it is. Nothing here checks that the file exists
                // before the native control receives it.
                this.ocx.ptyModelFileName = value;
            }
        }
        
        /// <summary>
        /// A write-only string hidden from the grid. A null string is forwarded as is, because no
        /// argument check is made.
        /// </summary>
        [DispIdAttribute(25)]
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ptyStyleSheet {
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyStyleSheet", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyStyleSheet = value;
            }
        }
        
        /// <summary>
        /// An int rather than a bool, so callers pass a number. This class does not decide which
        /// values are meaningful.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(27)]
        [BrowsableAttribute(false)]
        public virtual int ptyCheckForModelUpdate {
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyCheckForModelUpdate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyCheckForModelUpdate = value;
            }
        }
        
        /// <summary>
        /// Because the designer never serializes it, any setting must be made in code after the
        /// native control exists, or the guard throws.
        /// </summary>
        [DispIdAttribute(28)]
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ptyAutoInit {
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyAutoInit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyAutoInit = value;
            }
        }
        
        /// <summary>
        /// Shares part of its name with ptyStartupPositionType (DispId 76). Both are write-only,
        /// and this class imposes no order between setting them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        [DispIdAttribute(31)]
        public virtual string ptyStartupPosition {
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyStartupPosition", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyStartupPosition = value;
            }
        }
        
        /// <summary>
        /// Hidden from designer serialization but still browsable. A value chosen in the property
        /// grid at design time is therefore not written into generated code and is lost when the
        /// form is reloaded.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(34)]
        public virtual bool ptyAutoRefresh {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyAutoRefresh", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The accessor returns a .NET bool. Conversion from the COM boolean happens in
                // interop below this class, not here.
                return this.ocx.ptyAutoRefresh;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyAutoRefresh", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyAutoRefresh = value;
            }
        }
        
        /// <summary>
        /// Both read and write go to the native control, so a read after a set returns what the
        /// control now holds, not a copy kept by the wrapper.
        /// </summary>
        [DispIdAttribute(35)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ptyKeyboardEvents {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyKeyboardEvents", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyKeyboardEvents;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyKeyboardEvents", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyKeyboardEvents = value;
            }
        }
        
        /// <summary>
        /// Read-only: with no setter, assigning it is a compile error. The count is fetched fresh
        /// on every access and nothing is cached, so two reads can differ if the control's contents
        /// change in between.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(40)]
        public virtual int ptySetCount {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptySetCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptySetCount;
            }
        }
        
        /// <summary>
        /// Read the value once and reuse it for the matching enumeration call. A second read is a
        /// new native call and may return a different number.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(41)]
        public virtual int ptyPositionCount {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyPositionCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyPositionCount;
            }
        }
        
        /// <summary>
        /// Read-only. mthEnumModelCache also takes a count, but this class does not tie the two
        /// together, so the caller chooses which count to pass.
        /// </summary>
        [DispIdAttribute(46)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ptyModelCount {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyModelCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyModelCount;
            }
        }
        
        /// <summary>
        /// The colour is a plain int. The wrapper does no conversion to or from
        /// System.Drawing.Color, so callers must produce whatever encoding the native control
        /// expects.
        /// </summary>
        [DispIdAttribute(48)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ptySelectionColor {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptySelectionColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptySelectionColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptySelectionColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptySelectionColor = value;
            }
        }
        
        /// <summary>
        /// Like the other count properties, this is fetched from the native control on every read
        /// and never cached here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(49)]
        public virtual int ptyMaterialCount {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyMaterialCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyMaterialCount;
            }
        }
        
        /// <summary>
        /// mthEnumPipelines takes a count as well, but nothing in this class supplies it from this
        /// property automatically.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(58)]
        public virtual int ptyPipelineCount {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyPipelineCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyPipelineCount;
            }
        }
        
        /// <summary>
        /// Get and set both exist, so read-modify-write works. The two calls are separate native
        /// round trips, though, with no lock between them.
        /// </summary>
        [DispIdAttribute(62)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ptyTransparencyDepth {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyTransparencyDepth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyTransparencyDepth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyTransparencyDepth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyTransparencyDepth = value;
            }
        }
        
        /// <summary>
        /// An int like the other flags that are not bool. Any int, not just 0 or 1, is forwarded by
        /// the setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(72)]
        public virtual int ptyIncludeMarkupsInImages {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyIncludeMarkupsInImages", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyIncludeMarkupsInImages;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyIncludeMarkupsInImages", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyIncludeMarkupsInImages = value;
            }
        }
        
        /// <summary>
        /// Typed as object because the native property returns a variant. Callers must convert the
        /// result themselves before treating it as a bool.
        /// </summary>
        [DispIdAttribute(75)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object ptyIsModelDataLoaded {
            // The boxed value is handed back as it is. A direct cast such as (bool) throws
            // InvalidCastException if the box holds a different type, so Convert.ToBoolean is the
            // more forgiving route.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyIsModelDataLoaded", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyIsModelDataLoaded;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(76)]
        public virtual int ptyStartupPositionType {
            // Write-only and int-typed. Paired by name with ptyStartupPosition, but each
            // assignment is an independent native call.
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyStartupPositionType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyStartupPositionType = value;
            }
        }
        
        /// <summary>
        /// Write-only, so a value set here cannot be read back afterwards.
        /// </summary>
        [DispIdAttribute(77)]
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ptyLicenseServer {
            // No getter exists, so nothing in this class can confirm which value was set. The
            // string, null included, is forwarded as given.
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyLicenseServer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyLicenseServer = value;
            }
        }
        
        /// <summary>
        /// Read-only. No Version object is built here, so compare the text as it stands or parse it
        /// yourself.
        /// </summary>
        [DispIdAttribute(78)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ptyVersionString {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyVersionString", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyVersionString;
            }
        }
        
        /// <summary>
        /// Write-only, while ptyModelTitleName is read-only and ptyModelFileName is read-write.
        /// These are three separate native properties with separate DispIds.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(83)]
        [BrowsableAttribute(false)]
        public virtual string ptyModelName {
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyModelName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyModelName = value;
            }
        }
        
        /// <summary>
        /// As far as this class goes, this is independent of ptyShowMapLevels. Each has its own
        /// DispId and native call, and setting one does not touch the other here.
        /// </summary>
        [DispIdAttribute(91)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyShowMap {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowMap", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyShowMap;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowMap", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyShowMap = value;
            }
        }
        
        /// <summary>
        /// DispIds in this class are not sequential. Each one is fixed by the native interface,
        /// which is why this id sits out of numeric order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(277)]
        public virtual bool ptyShowMapLevels {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowMapLevels", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyShowMapLevels;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowMapLevels", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyShowMapLevels = value;
            }
        }
        
        /// <summary>
        /// This and ptyReadOnlyMode are separate native properties. The wrapper does not coordinate
        /// them, so each must be set on its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(94)]
        public virtual bool ptyMarkupEditorMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyMarkupEditorMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyMarkupEditorMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyMarkupEditorMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyMarkupEditorMode = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(96)]
        public virtual bool ptyReadOnlyMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyReadOnlyMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyReadOnlyMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyReadOnlyMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyReadOnlyMode = value;
            }
        }
        
        /// <summary>
        /// Returned as a string, not a DateTime. Any parsing, and the choice of format and culture
        /// for it, is left to the caller.
        /// </summary>
        [DispIdAttribute(104)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ptyModelTimeStamp {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyModelTimeStamp", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyModelTimeStamp;
            }
        }
        
        /// <summary>
        /// evtModelTitleNameChanged is a plain EventHandler with no title in its arguments, so a
        /// handler that needs the new title reads this property.
        /// </summary>
        [DispIdAttribute(125)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ptyModelTitleName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyModelTitleName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyModelTitleName;
            }
        }
        
        /// <summary>
        /// Despite the Get in its name, this is an ordinary read-only property, reached with
        /// property syntax and reporting PropertyGet on failure.
        /// </summary>
        [DispIdAttribute(176)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ptyGetDllLocation {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyGetDllLocation", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyGetDllLocation;
            }
        }
        
        /// <summary>
        /// The clip-box flags share no logic in this class. Each is its own native property, so
        /// setting one does not change the others through this wrapper.
        /// </summary>
        [DispIdAttribute(184)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyClipBoxEnabled {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyClipBoxEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyClipBoxEnabled;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyClipBoxEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyClipBoxEnabled = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(303)]
        public virtual bool ptyClipBoxControlEnabled {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyClipBoxControlEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyClipBoxControlEnabled;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyClipBoxControlEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyClipBoxControlEnabled = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(410)]
        public virtual bool ptyClipBoxWireframe {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyClipBoxWireframe", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyClipBoxWireframe;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyClipBoxWireframe", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyClipBoxWireframe = value;
            }
        }
        
        /// <summary>
        /// An int-valued mode. The legal values are the native control's business, and this wrapper
        /// passes any int.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(140)]
        public virtual int ptyInsulationMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyInsulationMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyInsulationMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyInsulationMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyInsulationMode = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(136)]
        public virtual bool ptyShowWelds {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowWelds", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyShowWelds;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowWelds", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyShowWelds = value;
            }
        }
        
        [DispIdAttribute(263)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyShowNodes {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowNodes", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyShowNodes;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowNodes", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyShowNodes = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(411)]
        public virtual bool ptyShowCableRoutes {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowCableRoutes", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyShowCableRoutes;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowCableRoutes", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyShowCableRoutes = value;
            }
        }
        
        /// <summary>
        /// Like every bool property here, each read and each write is a separate native call, with
        /// no local copy of the flag.
        /// </summary>
        [DispIdAttribute(261)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyEnableObjectLabels {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyEnableObjectLabels", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyEnableObjectLabels;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyEnableObjectLabels", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyEnableObjectLabels = value;
            }
        }
        
        [DispIdAttribute(302)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyShowScannerPois {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowScannerPois", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyShowScannerPois;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowScannerPois", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyShowScannerPois = value;
            }
        }
        
        /// <summary>
        /// mthShowGridLineSettings is a separate method, and this flag does not call it or depend
        /// on it in this class.
        /// </summary>
        [DispIdAttribute(365)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyShowGridLines {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowGridLines", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyShowGridLines;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyShowGridLines", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyShowGridLines = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(135)]
        public virtual bool ptyModelFlippedDown {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyModelFlippedDown", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyModelFlippedDown;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyModelFlippedDown", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyModelFlippedDown = value;
            }
        }
        
        [DispIdAttribute(373)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyIsPerspectiveProjection {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyIsPerspectiveProjection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyIsPerspectiveProjection;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyIsPerspectiveProjection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyIsPerspectiveProjection = value;
            }
        }
        
        /// <summary>
        /// Read-only. The point-cloud setters below do not consult it; they forward their values
        /// whether or not this reports true.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(414)]
        public virtual bool ptyHasPointClouds {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyHasPointClouds", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyHasPointClouds;
            }
        }
        
        [DispIdAttribute(415)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyPointCloudDistanceSizeScaling {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyPointCloudDistanceSizeScaling", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyPointCloudDistanceSizeScaling;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyPointCloudDistanceSizeScaling", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyPointCloudDistanceSizeScaling = value;
            }
        }
        
        [DispIdAttribute(436)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyPointCloudIdleAccumulation {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyPointCloudIdleAccumulation", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyPointCloudIdleAccumulation;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyPointCloudIdleAccumulation", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyPointCloudIdleAccumulation = value;
            }
        }
        
        /// <summary>
        /// Read-only, like ptyIsPanoramaImageActive. Neither state can be changed by assignment
        /// through this wrapper.
        /// </summary>
        [DispIdAttribute(442)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyIsBubbleViewActive {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyIsBubbleViewActive", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyIsBubbleViewActive;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(443)]
        public virtual bool ptyIsPanoramaImageActive {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyIsPanoramaImageActive", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyIsPanoramaImageActive;
            }
        }
        
        [DispIdAttribute(416)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyPointCloudDiff {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyPointCloudDiff", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyPointCloudDiff;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyPointCloudDiff", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyPointCloudDiff = value;
            }
        }
        
        [DispIdAttribute(417)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyCoordinateTracking {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyCoordinateTracking", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyCoordinateTracking;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyCoordinateTracking", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyCoordinateTracking = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(419)]
        public virtual bool ptyHasActiveReferenceCoordinates {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyHasActiveReferenceCoordinates", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyHasActiveReferenceCoordinates;
            }
        }
        
        [DispIdAttribute(437)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyHasSelectableGridZPlanes {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyHasSelectableGridZPlanes", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyHasSelectableGridZPlanes;
            }
        }
        
        /// <summary>
        /// Read and written as a string. mthGetMapTypes also returns a string, but nothing here
        /// checks that a value set here appears in that result.
        /// </summary>
        [DispIdAttribute(197)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ptyCurrentMapType {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyCurrentMapType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyCurrentMapType;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyCurrentMapType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ptyCurrentMapType = value;
            }
        }
        
        /// <summary>
        /// A read-only flag, queried from the native control each time it is read.
        /// </summary>
        [DispIdAttribute(393)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ptyIsRTCoreEnabled {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ptyIsRTCoreEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ptyIsRTCoreEnabled;
            }
        }
        
        /// <summary>
        /// Default event, chosen by DefaultEventAttribute. Handlers run only when CreateSink
        /// connected successfully; they never fire if sink creation failed silently.
        /// </summary>
        public event _IeBrowserX64Events_evtRequestObjectEventHandler evtRequestObject;
        
        /// <summary>
        /// A plain EventHandler, because the native event carries no arguments; e is whatever the
        /// multicaster passes on.
        /// </summary>
        public event EventHandler evtModelLoaded;
        
        /// <summary>
        /// A field-like event. The compiler-generated add and remove make subscribing thread-safe,
        /// but it is raised only through RaiseOnevtModelTitleNameChanged.
        /// </summary>
        public event EventHandler evtModelTitleNameChanged;
        
        /// <summary>
        /// A plain EventHandler, so handlers get nothing beyond sender and e.
        /// </summary>
        public event EventHandler evtModelLoadingInterrupted;
        
        /// <summary>
        /// Handlers receive the same e object that the multicaster built. The RaiseOn method passes
        /// that reference on without copying it.
        /// </summary>
        public event _IeBrowserX64Events_evtRequestStartProcessEventHandler evtRequestStartProcess;

        /// <summary>
        /// Opening and closing details are separate events. This class keeps no record of which
        /// came last, so a handler that tracks the state must keep its own flag.
        /// </summary>
        public event _IeBrowserX64Events_evtRequestOpenViewDetailsEventHandler evtRequestOpenViewDetails;
        
        public event EventHandler evtRequestCloseViewDetails;
        
        /// <summary>
        /// mthExitExamineMode does not raise this event itself; it only calls the native method.
        /// The event arrives only if the native control fires it through the multicaster.
        /// </summary>
        public event EventHandler evtExamineModeExited;
        
        /// <summary>
        /// The zip events let the host application do archive work on the control's behalf. What a
        /// handler must return is set by the event argument types.
        /// </summary>
        public event _IeBrowserX64Events_evtExtractZipFileEventHandler evtExtractZipFile;
        
        /// <summary>
        /// When several handlers subscribe, they all see the same e in subscription order, so the
        /// last handler to write a shared field on it wins.
        /// </summary>
        public event _IeBrowserX64Events_evtCreateZipFileEventHandler evtCreateZipFile;
        
        public event _IeBrowserX64Events_evtAddToZipFileEventHandler evtAddToZipFile;
        
        /// <summary>
        /// Handlers are invoked synchronously, so a slow handler holds up the native call that
        /// raised the report.
        /// </summary>
        public event _IeBrowserX64Events_evtReportModelLoadingProgressEventHandler evtReportModelLoadingProgress;
        
        /// <summary>
        /// Any exception thrown by a handler propagates out of the RaiseOn method toward the
        /// multicaster, because nothing in this class catches it.
        /// </summary>
        public event _IeBrowserX64Events_evtUIstateChangedEventHandler evtUIstateChanged;
        
        /// <summary>
        /// Raised synchronously like the rest, on the thread that delivered the native event.
        /// </summary>
        public event _IeBrowserX64Events_evtUpdateViewCubeWidgetEventHandler evtUpdateViewCubeWidget;
        
        /// <summary>
        /// Methods follow one pattern: check that the native control exists, then forward the call
        /// unchanged. The only exceptions are the overloads that supply default arguments.
        /// </summary>
        public virtual void mthStartAreaZoom() {
            // The name given to the exception is the method's own, so a failure identifies the
            // exact member that was called too early.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthStartAreaZoom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthStartAreaZoom();
        }
        
        public virtual void mthShowGridLineSettings() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthShowGridLineSettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthShowGridLineSettings();
        }
        
        /// <summary>
        /// The native string is returned unchanged. Any list format inside it belongs to the
        /// control, and no splitting happens here.
        /// </summary>
        public virtual string mthGetMapTypes() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthGetMapTypes", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnItem = this.ocx.mthGetMapTypes();
            return returnItem;
        }
        
        /// <summary>
        /// The JSON is neither parsed nor validated here, so callers must deserialize it themselves
        /// and handle malformed text.
        /// </summary>
        public virtual string mthGetRootNodeContentJson() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthGetRootNodeContentJson", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnItem = this.ocx.mthGetRootNodeContentJson();
            return returnItem;
        }
        
        /// <summary>
        /// nodeId is unsigned to match the native signature, so negative ids cannot be passed. The
        /// returned JSON comes straight from the native control and is not parsed here.
        /// </summary>
        public virtual string mthGetNodeContentJson(uint nodeId) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthGetNodeContentJson", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnItem = this.ocx.mthGetNodeContentJson(nodeId);
            return returnItem;
        }
        
        /// <summary>
        /// Takes a float, unlike the double used by mthSetCameraLocationD. A double argument must
        /// be cast down and loses precision: 0.1 becomes about 0.100000001.
        /// </summary>
        public virtual void mthSetCameraRotation(float rot_ang) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetCameraRotation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetCameraRotation(rot_ang);
        }
        
        /// <summary>
        /// Also a float, so it has the same precision limit as mthSetCameraRotation.
        /// </summary>
        public virtual void mthSetCameraSlope(float slope_ang) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetCameraSlope", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetCameraSlope(slope_ang);
        }
        
        /// <summary>
        /// id is forwarded as given, null and empty included. This class does not treat an unknown
        /// id as an error.
        /// </summary>
        public virtual void mthLocateById(string id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthLocateById", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthLocateById(id);
        }
        
        /// <summary>
        /// This and mthInitializeAndConvertAndDraw are separate entry points. Neither is called
        /// automatically here, so code that needs one must invoke it.
        /// </summary>
        public virtual void mthInitializeAndDraw() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthInitializeAndDraw", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthInitializeAndDraw();
        }
        
        /// <summary>
        /// pos and typ are passed through as they are. What each typ value means is defined by the
        /// native control.
        /// </summary>
        public virtual void mthLocateByPosition(string pos, int typ) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthLocateByPosition", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthLocateByPosition(pos, typ);
        }
        
        /// <summary>
        /// Both parameters are strings, so swapping them still compiles. Check the argument order
        /// at each call site.
        /// </summary>
        public virtual void mthEnableObjectEvents(string menuItems, string requestDataFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthEnableObjectEvents", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthEnableObjectEvents(menuItems, requestDataFormat);
        }
        
        /// <summary>
        /// Short overload that always passes 0 as id_nbr to the native method. Callers needing a
        /// particular id must use the three-argument form.
        /// </summary>
        public virtual void mthSetObjectColor(string tag, int color) {
            // A two-argument call binds to this overload and a three-argument call binds to the
            // next. There is no optional parameter, so each overload repeats the guard.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetObjectColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Example: mthSetObjectColor("A", 255) forwards ("A", 255, 0), the same as calling the
            // long form with id_nbr set to 0.
            this.ocx.mthSetObjectColor(tag, color, 0);
        }
        
        public virtual void mthSetObjectColor(string tag, int color, int id_nbr) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetObjectColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetObjectColor(tag, color, id_nbr);
        }
        
        /// <summary>
        /// Like mthSetObjectColor, this overload always passes 0 as id_nbr.
        /// </summary>
        public virtual void mthSetObjectVisibility(string tag, int visible) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetObjectVisibility", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Example: mthSetObjectVisibility(tag, 1) sends (tag, 1, 0). visible is an int and is
            // not mapped to 0 or 1 first.
            this.ocx.mthSetObjectVisibility(tag, visible, 0);
        }
        
        public virtual void mthSetObjectVisibility(string tag, int visible, int id_nbr) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetObjectVisibility", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetObjectVisibility(tag, visible, id_nbr);
        }
        
        /// <summary>
        /// Addressed by set file name rather than by tag, and no id_nbr overload exists for sets.
        /// </summary>
        public virtual void mthSetSetColor(string setFileName, int color_id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetSetColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetSetColor(setFileName, color_id);
        }
        
        /// <summary>
        /// visible is an int here as well, forwarded without any mapping.
        /// </summary>
        public virtual void mthSetSetVisibility(string setFileName, int visible) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetSetVisibility", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetSetVisibility(setFileName, visible);
        }
        
        /// <summary>
        /// sets is filled by the native control through ref. count is passed in by the caller,
        /// usually taken from ptySetCount.
        /// </summary>
        public virtual void mthEnumSets(ref object sets, int count) {
            // Because sets is passed by ref, the caller must supply a variable, not a property,
            // since C# cannot pass a property by ref. That variable is replaced with whatever the
            // native control writes.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthEnumSets", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthEnumSets(ref sets, count);
        }
        
        public virtual void mthEnableModel(bool enable) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthEnableModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthEnableModel(enable);
        }
        
        /// <summary>
        /// count is normally ptyPositionCount. positions comes back filled through the ref
        /// parameter.
        /// </summary>
        public virtual void mthEnumPositions(ref object positions, int count) {
            // No bounds check compares count with ptyPositionCount here. A mismatch is passed
            // straight to the native control.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthEnumPositions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthEnumPositions(ref positions, count);
        }
        
        /// <summary>
        /// Three separate ints with no range check, so any value reaches the native control
        /// unchanged.
        /// </summary>
        public virtual void mthSetBackColor(int red, int green, int blue) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetBackColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetBackColor(red, green, blue);
        }
        
        /// <summary>
        /// Follows the same ref-and-count pattern as the other Enum methods.
        /// </summary>
        public virtual void mthEnumModelCache(ref object models, int count) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthEnumModelCache", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthEnumModelCache(ref models, count);
        }
        
        /// <summary>
        /// Same ref-and-count shape as mthEnumModelCache; materials is replaced through ref.
        /// </summary>
        public virtual void mthEnumMaterials(ref object materials, int count) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthEnumMaterials", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthEnumMaterials(ref materials, count);
        }
        
        /// <summary>
        /// scene is typed as object, so any argument compiles. No type check happens before the
        /// interop call.
        /// </summary>
        public virtual void mthSetScene(object scene) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetScene", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetScene(scene);
        }
        
        /// <summary>
        /// Forwards id unchanged, with no lookup or validation in this class.
        /// </summary>
        public virtual void mthViewObjectData(string id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthViewObjectData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthViewObjectData(id);
        }
        
        /// <summary>
        /// The integer form of the camera setter. mthSetCameraLocationD takes doubles for finer
        /// positioning, so fractional coordinates or angles need that version.
        /// </summary>
        public virtual void mthSetCameraLocation(int x, int y, int z, int rot_ang, int slope_ang, int refresh) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetCameraLocation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Example: a position of 10.7 must be rounded by the caller to 10 or 11 before this
            // call, because the int signature cannot carry the fraction.
            this.ocx.mthSetCameraLocation(x, y, z, rot_ang, slope_ang, refresh);
        }
        
        /// <summary>
        /// All five outputs come back as boxed variants through ref and must be unboxed by the
        /// caller.
        /// </summary>
        public virtual void mthGetCameraLocation(ref object x, ref object y, ref object z, ref object rot_ang, ref object slope_ang) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthGetCameraLocation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The caller must declare five object variables and initialise them, as ref requires,
            // then read the values back after the call.
            this.ocx.mthGetCameraLocation(ref x, ref y, ref z, ref rot_ang, ref slope_ang);
        }
        
        /// <summary>
        /// width and height are forwarded unchecked, and zero or negative sizes are not rejected
        /// here.
        /// </summary>
        public virtual void mthSaveToClpb(int width, int height) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSaveToClpb", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSaveToClpb(width, height);
        }
        
        /// <summary>
        /// Both colours are passed by ref, so the native control may write values back into them.
        /// </summary>
        public virtual void mthSetBackGradientColor(ref int col1, ref int col2) {
            // ref means the arguments must be assignable int variables. Literals such as 0 do not
            // compile here.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetBackGradientColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetBackGradientColor(ref col1, ref col2);
        }
        
        /// <summary>
        /// Same ref-and-count shape as the other Enum calls. ptyPipelineCount is the count property
        /// this class exposes beside it.
        /// </summary>
        public virtual void mthEnumPipelines(ref object positions, int count) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthEnumPipelines", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthEnumPipelines(ref positions, count);
        }
        
        /// <summary>
        /// Scenes are named here, but the animation-set methods identify them by an int scene_id.
        /// This class offers no lookup between the two.
        /// </summary>
        public virtual void mthAddScene(string scene_name) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthAddScene", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthAddScene(scene_name);
        }
        
        public virtual void mthDeleteScene(string scene_name) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthDeleteScene", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthDeleteScene(scene_name);
        }
        
        /// <summary>
        /// This overload always passes 0 as id_nbr.
        /// </summary>
        public virtual void mthSetObjectTransparency(string tag, bool on_off) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetObjectTransparency", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Example: mthSetObjectTransparency(tag, true) forwards (tag, true, 0).
            this.ocx.mthSetObjectTransparency(tag, on_off, 0);
        }
        
        public virtual void mthSetObjectTransparency(string tag, bool on_off, int id_nbr) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetObjectTransparency", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetObjectTransparency(tag, on_off, id_nbr);
        }
        
        /// <summary>
        /// This overload always turns transparency on, passing true. Use the two-argument form to
        /// turn it off.
        /// </summary>
        public virtual void mthSetSetTransparency(string setfile) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetSetTransparency", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetSetTransparency(setfile, true);
        }

        /// <summary>
        /// on_off picks the state directly, so passing false is the only way this wrapper offers to
        /// clear set transparency.
        /// </summary>
        public virtual void mthSetSetTransparency(string setfile, bool on_off) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetSetTransparency", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetSetTransparency(setfile, on_off);
        }
        
        /// <summary>
        /// Unlike rotate and translate, this takes no redraw flag, and this wrapper requests no
        /// redraw after removal.
        /// </summary>
        public virtual void mthRemoveAnimationSet(int scene_id, int set) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthRemoveAnimationSet", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthRemoveAnimationSet(scene_id, set);
        }
        
        /// <summary>
        /// angle and the axis components xa, ya, za are floats forwarded without normalising the
        /// axis, so a zero vector is not rejected here.
        /// </summary>
        public virtual void mthRotateAnimationSet(int scene_id, int set_id, float angle, float xa, float ya, float za, int redraw) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthRotateAnimationSet", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthRotateAnimationSet(scene_id, set_id, angle, xa, ya, za, redraw);
        }
        
        /// <summary>
        /// tx, ty and tz are floats, so large coordinates lose precision: 16777217 becomes 16777216
        /// as a float.
        /// </summary>
        public virtual void mthTranslateAnimationSet(int scene_id, int set_id, float tx, float ty, float tz, int redraw) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthTranslateAnimationSet", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthTranslateAnimationSet(scene_id, set_id, tx, ty, tz, redraw);
        }
        
        /// <summary>
        /// set_id is an output: it receives the id of the new set, which later rotate, translate or
        /// remove calls take as their set argument.
        /// </summary>
        public virtual void mthCreateAnimationSetByPositionIds(int scene_id, ref object set_id, object positions) {
            // positions goes in by value, while set_id comes back by ref. Unbox set_id to int
            // before passing it to the remove, rotate and translate calls, which take int.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthCreateAnimationSetByPositionIds", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthCreateAnimationSetByPositionIds(scene_id, ref set_id, positions);
        }

        /// <summary>
        /// This overload always saves at quality 100, the top of a percent scale, so output is
        /// largest. The five-argument form lets callers trade size for quality.
        /// </summary>
        public virtual void mthSaveImage(string outputFile, string imageType, int width, int height) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSaveImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Example: mthSaveImage(path, type, 800, 600) forwards (path, type, 800, 600, 100).
            this.ocx.mthSaveImage(outputFile, imageType, width, height, 100);
        }

        public virtual void mthSaveImage(string outputFile, string imageType, int width, int height, int quality_percent) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSaveImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // quality_percent is not clamped, so 150 or -1 reaches the native control unchanged.
            this.ocx.mthSaveImage(outputFile, imageType, width, height, quality_percent);
        }
        
        public virtual void mthShowSidebar(bool show) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthShowSidebar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthShowSidebar(show);
        }
        
        /// <summary>
        /// The method form of ptyIsModelDataLoaded. The result comes back boxed through ref.
        /// </summary>
        public virtual void mthIsModelDataLoaded(ref object isLoaded) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthIsModelDataLoaded", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // ref is in-and-out, so isLoaded must be an assignable object variable, and its prior
            // value is passed in as well.
            this.ocx.mthIsModelDataLoaded(ref isLoaded);
        }
        
        public virtual void mthExitExamineMode() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthExitExamineMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthExitExamineMode();
        }
        
        /// <summary>
        /// positionId is a string here, while mthGetNodeContentJson takes a uint id. No conversion
        /// between the two happens in this class.
        /// </summary>
        public virtual string mthGetObjectsData(string positionId) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthGetObjectsData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnItem = this.ocx.mthGetObjectsData(positionId);
            return returnItem;
        }
        
        /// <summary>
        /// The result comes back as object with no conversion, so the caller must check its actual
        /// type.
        /// </summary>
        public virtual object mthGetHierarchies() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthGetHierarchies", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object returnItem = this.ocx.mthGetHierarchies();
            return returnItem;
        }
        
        /// <summary>
        /// Exposed as a method rather than a property getter. Its failure is reported with
        /// MethodInvoke, not PropertyGet.
        /// </summary>
        public virtual string get_ptyCurrentHierarchy() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_ptyCurrentHierarchy", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnItem = this.ocx.get_ptyCurrentHierarchy();
            return returnItem;
        }
        
        /// <summary>
        /// Option names and value formats are not checked here, so a misspelt option is forwarded
        /// like any other.
        /// </summary>
        public virtual void mthSetExamineOption(string option, string value) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetExamineOption", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetExamineOption(option, value);
        }
        
        /// <summary>
        /// Returns void, so the call itself gives no result. The model-loading events declared
        /// above are the only other channel this class offers, and they fire only if CreateSink
        /// connected.
        /// </summary>
        public virtual void mthLoadModel(string filename) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthLoadModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthLoadModel(filename);
        }
        
        /// <summary>
        /// filename is forwarded unchecked. No directory is created and no overwrite check is made
        /// in this class.
        /// </summary>
        public virtual void mthSaveModel(string filename) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSaveModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSaveModel(filename);
        }
        
        /// <summary>
        /// refresh stays an int in this double form too, so it is passed as a number, not a bool.
        /// </summary>
        public virtual void mthSetCameraLocationD(double x, double y, double z, double rot_ang, double slope_ang, int refresh) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetCameraLocationD", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetCameraLocationD(x, y, z, rot_ang, slope_ang, refresh);
        }
        
        /// <summary>
        /// Same shape as mthGetCameraLocation. This class does not convert the boxes, so their
        /// runtime type is whatever the native control writes.
        /// </summary>
        public virtual void mthGetCameraLocationD(ref object x, ref object y, ref object z, ref object rot_ang, ref object slope_ang) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthGetCameraLocationD", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthGetCameraLocationD(ref x, ref y, ref z, ref rot_ang, ref slope_ang);
        }

        /// <summary>
        /// mergeWithExistingMarkups is an int, forwarded as given, so callers choose the number
        /// themselves.
        /// </summary>
        public virtual void mthLoadMarkups(string filename, int mergeWithExistingMarkups) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthLoadMarkups", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthLoadMarkups(filename, mergeWithExistingMarkups);
        }
        
        /// <summary>
        /// This class keeps no state linking the comparison model loaded here to the name later
        /// passed to mthExamineDiff.
        /// </summary>
        public virtual void mthLoadComparisonModel(string filename) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthLoadComparisonModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthLoadComparisonModel(filename);
        }
        
        public virtual void mthExamineDiff(string name) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthExamineDiff", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthExamineDiff(name);
        }
        
        /// <summary>
        /// Takes no file name. ptyModelFileName is how this class lets a caller see which file is
        /// current.
        /// </summary>
        public virtual void mthReloadModel() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthReloadModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthReloadModel();
        }

        /// <summary>
        /// supported and supportedCount are filled by the native control. Callers should read
        /// supportedCount rather than assume every entry in supported is set.
        /// </summary>
        public virtual void mthAreModelFilesAllowedThroughTerminal(string[] filenames, ref bool[] supported, ref ulong supportedCount) {
            // filenames goes in by value, while supported and supportedCount are ref.
            // supportedCount is a ulong, so it must be cast before indexing the int-indexed array,
            // and a count above int.MaxValue cannot index it at all.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthAreModelFilesAllowedThroughTerminal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthAreModelFilesAllowedThroughTerminal(filenames, ref supported, ref supportedCount);
        }
        
        public virtual void mthAutoUpdateModel() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthAutoUpdateModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthAutoUpdateModel();
        }
        
        public virtual void mthInitializeAndConvertAndDraw() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthInitializeAndConvertAndDraw", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthInitializeAndConvertAndDraw();
        }
        
        /// <summary>
        /// Like every void method here, nothing is returned, so any effect must be observed through
        /// the properties or events.
        /// </summary>
        public virtual void mthResetEbrowser() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthResetEbrowser", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthResetEbrowser();
        }
        
        public virtual void mthResolveObjectLink(string link) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthResolveObjectLink", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthResolveObjectLink(link);
        }
        
        /// <summary>
        /// viewDirection is an int with no enum defined in this file, and any int is forwarded.
        /// </summary>
        public virtual void mthSetToFixedView(int viewDirection) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("mthSetToFixedView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.mthSetToFixedView(viewDirection);
        }
        
        /// <summary>
        /// Called by AxHost once the native control exists. Every exception is swallowed, so a
        /// failed connection leaves the control without events rather than failing creation. If ocx
        /// is null here, the ConnectionPointCookie constructor fails and the catch block hides it.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The multicaster is built first so that it exists when the cookie is created. If
                // the cookie constructor then throws, eventMulticaster stays assigned and cookie
                // stays null.
                this.eventMulticaster = new AxeBrowserX64EventMulticaster(this);
                // The event interface type selects which connection point is joined. If the native
                // control does not offer it, the constructor throws and the empty catch swallows
                // it.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ebrowserX64Lib._IeBrowserX64Events));
            }
            catch (Exception ) {
            }
        }
        
        /// <summary>
        /// If CreateSink failed, cookie is null. The resulting NullReferenceException is swallowed
        /// here, so teardown never throws.
        /// </summary>
        protected override void DetachSink() {
            try {
                // Disconnect ends the link made in CreateSink. cookie is left assigned afterwards.
                this.cookie.Disconnect();
            }
            catch (Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the native control's IDispatch-based object. If the cast fails, the
        /// exception is swallowed and ocx stays null, so later member calls throw
        /// InvalidActiveXStateException instead of failing at this point.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // Casting a null returned by GetOcx succeeds and leaves ocx null. A non-null
                // object that lacks the interface throws InvalidCastException, which the catch
                // swallows.
                this.ocx = ((ebrowserX64Lib.IeBrowserX64)(this.GetOcx()));
            }
            catch (Exception ) {
            }
        }
        
        /// <summary>
        /// Called by the multicaster on the thread the native control raises the event on. The null
        /// check means an event with no subscribers is dropped silently.
        /// </summary>
        internal void RaiseOnevtRequestObject(object sender, _IeBrowserX64Events_evtRequestObjectEvent e) {
            if ((this.evtRequestObject != null)) {
                // sender is passed on exactly as the multicaster supplies it, so handlers should
                // not assume it is this wrapper.
                this.evtRequestObject(sender, e);
            }
        }
        
        /// <summary>
        /// Reads the field twice without copying it to a local, so it assumes subscribers are not
        /// removed on another thread between the check and the call.
        /// </summary>
        internal void RaiseOnevtModelLoaded(object sender, System.EventArgs e) {
            if ((this.evtModelLoaded != null)) {
                this.evtModelLoaded(sender, e);
            }
        }
        
        internal void RaiseOnevtModelTitleNameChanged(object sender, System.EventArgs e) {
            // Handlers run synchronously in subscription order, all within this call.
            if ((this.evtModelTitleNameChanged != null)) {
                this.evtModelTitleNameChanged(sender, e);
            }
        }
        
        internal void RaiseOnevtModelLoadingInterrupted(object sender, System.EventArgs e) {
            if ((this.evtModelLoadingInterrupted != null)) {
                this.evtModelLoadingInterrupted(sender, e);
            }
        }
        
        internal void RaiseOnevtRequestStartProcess(object sender, _IeBrowserX64Events_evtRequestStartProcessEvent e) {
            // Each handler receives the same e reference, so changes made by one handler are
            // visible to the next.
            if ((this.evtRequestStartProcess != null)) {
                this.evtRequestStartProcess(sender, e);
            }
        }
        
        internal void RaiseOnevtRequestOpenViewDetails(object sender, _IeBrowserX64Events_evtRequestOpenViewDetailsEvent e) {
            if ((this.evtRequestOpenViewDetails != null)) {
                this.evtRequestOpenViewDetails(sender, e);
            }
        }
        
        internal void RaiseOnevtRequestCloseViewDetails(object sender, System.EventArgs e) {
            if ((this.evtRequestCloseViewDetails != null)) {
                this.evtRequestCloseViewDetails(sender, e);
            }
        }
        
        internal void RaiseOnevtExamineModeExited(object sender, System.EventArgs e) {
            if ((this.evtExamineModeExited != null)) {
                this.evtExamineModeExited(sender, e);
            }
        }
        
        internal void RaiseOnevtExtractZipFile(object sender, _IeBrowserX64Events_evtExtractZipFileEvent e) {
            // If a handler throws, the handlers after it do not run, and the exception leaves this
            // method.
            if ((this.evtExtractZipFile != null)) {
                this.evtExtractZipFile(sender, e);
            }
        }
        
        internal void RaiseOnevtCreateZipFile(object sender, _IeBrowserX64Events_evtCreateZipFileEvent e) {
            // Same null-check-then-invoke pattern. With no subscribers, the native event produces
            // no effect in this class.
            if ((this.evtCreateZipFile != null)) {
                this.evtCreateZipFile(sender, e);
            }
        }
        
        internal void RaiseOnevtAddToZipFile(object sender, _IeBrowserX64Events_evtAddToZipFileEvent e) {
            // Handlers run on whatever thread the multicaster calls from, so UI work inside them
            // may need Control.Invoke.
            if ((this.evtAddToZipFile != null)) {
                this.evtAddToZipFile(sender, e);
            }
        }
        
        internal void RaiseOnevtReportModelLoadingProgress(object sender, _IeBrowserX64Events_evtReportModelLoadingProgressEvent e) {
            // Called once per native progress report. Nothing here throttles or merges reports
            // before handlers see them.
            if ((this.evtReportModelLoadingProgress != null)) {
                this.evtReportModelLoadingProgress(sender, e);
            }
        }
        
        internal void RaiseOnevtUIstateChanged(object sender, _IeBrowserX64Events_evtUIstateChangedEvent e) {
            // No filtering happens: every report the multicaster forwards reaches all subscribed
            // handlers.
            if ((this.evtUIstateChanged != null)) {
                this.evtUIstateChanged(sender, e);
            }
        }
        
        internal void RaiseOnevtUpdateViewCubeWidget(object sender, _IeBrowserX64Events_evtUpdateViewCubeWidgetEvent e) {
            // Like the other RaiseOn methods, this is internal, so only code in this assembly,
            // such as the multicaster, can raise the public event.
            if ((this.evtUpdateViewCubeWidget != null)) {
                this.evtUpdateViewCubeWidget(sender, e);
            }
        }
    }
}

#pragma warning restore 1591
