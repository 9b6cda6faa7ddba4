/*
 * Drives the view-cube toolbar's context menus for clip box, visualization, map, grid, point
 * clouds, insulation and navigation by reading and changing settings on the AxeBrowserX64 control
 * held in EBrowser. Opening a menu or submenu calls a Refresh method that copies the control's
 * current values into check marks and enabled flags. Each click handler changes one setting or
 * calls one control method, then calls the same Refresh so the menu shows what the control now
 * reports. HandleUIstateChanged gates the three toolbar buttons and some items by UIState.
 * RefreshMapTypes rebuilds the map-type entries below MapTypesSeparator and records in
 * _hasMapTypes whether any exist.
 */
using AxebrowserX64Lib;
using eBrowser.Widget.Navigation.Core;
using eBrowser.Widget.View;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace eBrowser.Widget
{
    public partial class EbViewCubeMenuWidget : EbWidget
    {
        /// <summary>
        /// Split receives this string inside an array, so the whole multi-character sequence acts
        /// as one delimiter rather than as a set of single characters.
        /// </summary>
        public const string EBrowserSeparator = "/:*?<>|";
        /// <summary>
        /// The owner assigns this control, and every menu reads and writes it; click handlers
        /// return early while it is null.
        /// </summary>
        public AxeBrowserX64 EBrowser { get; set; }

        /// <summary>
        /// Only RefreshMapTypes sets this and only RefreshVisualizationMenu reads it, so the map
        /// submenu stays disabled until RefreshMapTypes has run and found at least one map type.
        /// </summary>
        private bool _hasMapTypes;

        public EbViewCubeMenuWidget()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared opener for the toolbar buttons: setting PlacementTarget to the clicked element
        /// positions the menu at that button, and a sender without a ContextMenu is ignored.
        /// </summary>
        private void OpenContextMenu(object sender, RoutedEventArgs args)
        {
            if (sender is FrameworkElement element && element.ContextMenu != null)
            {
                element.ContextMenu.PlacementTarget = element;
                element.ContextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Enable/disable the whole widget and its buttons depending on current behavior state.
        /// </summary>
        public void HandleUIstateChanged(UIState state)
        {
            // Clip box button
            var isClipBoxAllowed = state is UIState.NORMAL
                or UIState.ANIMATION_PLAY or UIState.ANIMATION_PAUSE or UIState.RTCORE;
            // Example: MARKUP enables only VisualizationButton and leaves ClipBoxButton and
            // NavigationButton disabled; DISABLEALL, WITHOUT_MODEL and RTCORE_FULLSCREEN match
            // none of the three lists, so all three buttons are disabled.
            ClipBoxButton.IsEnabled = isClipBoxAllowed;
            // In RTCORE the clip box stays usable but wireframe does not; RefreshClipBoxMenu sets
            // this flag again whenever the clip menu opens, combining it with the clip-box-enabled
            // state.
            ClipWireframeMenuItem.IsEnabled = state != UIState.RTCORE;

            // Visualization settings button
            var isVisualizationAllowed = state is UIState.NORMAL or UIState.MARKUP;
            VisualizationButton.IsEnabled = isVisualizationAllowed;

            // Navigation button
            var isNavigationAllowed = state is UIState.NORMAL or UIState.ANIMATION_PLAY or UIState.ANIMATION_PAUSE or UIState.RTCORE;
            NavigationButton.IsEnabled = isNavigationAllowed;
            // RTCORE keeps navigation available but blocks flipping, area zoom and switching
            // projection.
            FlipModelMenuItem.IsEnabled = state != UIState.RTCORE;
            AreaZoom.IsEnabled = state != UIState.RTCORE;
            PerspectiveProjectionMenuItem.IsEnabled = state != UIState.RTCORE;
            OrthographicProjectionMenuItem.IsEnabled = state != UIState.RTCORE;
            // Coordinate tracking is the one item blocked in MARKUP rather than in RTCORE.
            CoordinateTrackMenuItem.IsEnabled = state != UIState.MARKUP;
        }

        /// <summary>
        /// Control-box and wireframe options are enabled only while the clip box itself is on, so
        /// turning the clip box off greys them out while their check marks still show the stored
        /// values.
        /// </summary>
        private void RefreshClipBoxMenu()
        {
            // Every read tolerates a missing EBrowser, so the menu opens before EBrowser is set.
            var enabled = EBrowser?.ptyClipBoxEnabled ?? false;
            EnableClipBoxMenuItem.IsChecked = enabled;
            ClipControlBoxMenuItem.IsEnabled = enabled;
            ClipControlBoxMenuItem.IsChecked = EBrowser?.ptyClipBoxControlEnabled ?? false;
            ClipWireframeMenuItem.IsEnabled = enabled && !EBrowser.ptyIsRTCoreEnabled;
            ClipWireframeMenuItem.IsChecked = EBrowser?.ptyClipBoxWireframe ?? false;
        }

        private void OpenClipBoxContextMenu(object sender, RoutedEventArgs args)
        {
            // Refreshing before opening makes the check marks match the control's current state
            // instead of whatever the menu showed last time.
            RefreshClipBoxMenu();
            OpenContextMenu(sender, args);
        }

        private void ClipboxMenu_Click(object sender, RoutedEventArgs e)
        {
            if (EBrowser == null) return;

            if (sender == EnableClipBoxMenuItem)
                EBrowser.ptyClipBoxEnabled = !EBrowser.ptyClipBoxEnabled;
            else if (sender == ClipControlBoxMenuItem)
                EBrowser.ptyClipBoxControlEnabled = !EBrowser.ptyClipBoxControlEnabled;
            else if (sender == ClipWireframeMenuItem)
                EBrowser.ptyClipBoxWireframe = !EBrowser.ptyClipBoxWireframe;

            // Rereading all three values applies the dependent enabling at once, e.g. turning the
            // clip box off immediately disables the control-box item.
            RefreshClipBoxMenu();
        }

        /// <summary>
        /// Rebuilds the generated map-type entries from the list the control returns, then
        /// reapplies the current show-map state to them; no other method in this class sets
        /// _hasMapTypes.
        /// </summary>
        public void RefreshMapTypes()
        {
            if (EBrowser == null) return;

            // Remove previously added map checkboxes
            var separatorIndex = MapMenu.Items.IndexOf(MapTypesSeparator);
            // Every item after MapTypesSeparator counts as generated, so fixed items must sit
            // above the separator; removing repeatedly at the same index shifts each next item
            // into place until the separator is last.
            while (MapMenu.Items.Count > separatorIndex + 1)
                MapMenu.Items.RemoveAt(separatorIndex + 1);

            // The control returns the types as a single string, which is split on
            // EBrowserSeparator below.
            var missingBuildings = EBrowser.mthGetMapTypes();

            // Example: "A" + EBrowserSeparator + "B" + EBrowserSeparator yields ["A", "B"], while
            // an empty string yields no entries and leaves _hasMapTypes false.
            var mapTypes = missingBuildings
                .Split([EBrowserSeparator], StringSplitOptions.RemoveEmptyEntries)
                .ToList();
            var activeType = EBrowser.ptyCurrentMapType;
            _hasMapTypes = mapTypes.Count > 0;

            // Create new checkboxes
            foreach (var m in mapTypes)
            {
                var menuItem = new MenuItem
                {
                    Header = m
                };
                // Plain string equality with ptyCurrentMapType; if the current type is not among
                // the entries, nothing is checked.
                menuItem.IsChecked = m == activeType;
                // Each new item routes to MapTypeMenuItem_Click, which identifies the chosen type
                // only by its Header text.
                menuItem.Click += MapTypeMenuItem_Click;
                MapMenu.Items.Add(menuItem);
            }
            // Writing the current ptyShowMap back through setMapActive is what gives the freshly
            // created items the right enabled state.
            setMapActive(EBrowser.ptyShowMap);
        }

        /// <summary>
        /// Has no null check of its own; both callers have already returned if EBrowser is null. It
        /// writes the setting to the control and enables or disables ShowMapLevelsMenuItem and
        /// every MenuItem after the separator to match.
        /// </summary>
        private void setMapActive(bool isActive)
        {
            EBrowser.ptyShowMap = isActive;

            // Disable/enable map related menu items
            ShowMapLevelsMenuItem.IsEnabled = isActive;
            var separatorIndex = MapMenu.Items.IndexOf(MapTypesSeparator) + 1;
            for (var i = separatorIndex; i < MapMenu.Items.Count; i++)
                if (MapMenu.Items[i] is MenuItem m) m.IsEnabled = isActive;
        }

        private void MapTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (EBrowser == null || sender is not MenuItem mi) return;

            // Check new map type and uncheck others
            var headerText = mi.Header.ToString();
            EBrowser.ptyCurrentMapType = headerText;

            // Works like a radio group keyed on header text: the clicked type and any entry with
            // an identical header end up checked, and all others are unchecked.
            var separatorIndex = MapMenu.Items.IndexOf(MapTypesSeparator) + 1;
            for (var i = separatorIndex; i < MapMenu.Items.Count; i++)
                if (MapMenu.Items[i] is MenuItem m)
                    m.IsChecked = m.Header?.ToString() == headerText;
        }

        /// <summary>
        /// Only the two fixed items are refreshed here; map-type checks are maintained by
        /// RefreshMapTypes and MapTypeMenuItem_Click.
        /// </summary>
        private void RefreshMapSubmenu()
        {
            if (EBrowser == null) return;
            ShowMapMenuItem.IsChecked = EBrowser.ptyShowMap;
            ShowMapLevelsMenuItem.IsChecked = EBrowser.ptyShowMapLevels;
        }

        private void MapSubmenu_Opened(object sender, RoutedEventArgs e)
        {
            RefreshMapSubmenu();
        }

        private void MapMenu_Click(object sender, RoutedEventArgs e)
        {
            if (EBrowser == null) return;

            if (sender == ShowMapMenuItem)
                setMapActive(!EBrowser.ptyShowMap); // also enables/disables sub-menu items

            else if (sender == ShowMapLevelsMenuItem)
                EBrowser.ptyShowMapLevels = !EBrowser.ptyShowMapLevels;

            RefreshMapSubmenu();
        }

        private void RefreshGridSubmenu()
        {
            if (EBrowser == null) return;
            var active = EBrowser.ptyShowGridLines;
            ShowGridMenuItem.IsChecked = active;
            // Grid settings are reachable only while grid lines are shown.
            GridSettingsMenuItem.IsEnabled = active;
        }

        private void GridSubmenu_Opened(object sender, RoutedEventArgs e)
        {
            RefreshGridSubmenu();
        }

        private void GridMenu_Click(object sender, RoutedEventArgs e)
        {
            if (EBrowser == null) return;

            if (sender == ShowGridMenuItem)
                EBrowser.ptyShowGridLines = !EBrowser.ptyShowGridLines;

            else if (sender == GridSettingsMenuItem)
                EBrowser.mthShowGridLineSettings();

            RefreshGridSubmenu();
        }

        private void RefreshPointCloudsSubmenu()
        {
            if (EBrowser == null) return;
            ScannerPointsMenuItem.IsChecked = EBrowser.ptyShowScannerPois;
            PointSizeDistanceScalingMenuItem.IsChecked = EBrowser.ptyPointCloudDistanceSizeScaling;
            PointCloudIdleAccumulationMenuItem.IsChecked = EBrowser.ptyPointCloudIdleAccumulation;
            // Cloud differences need at least one model loaded, that is, ptyModelCount above zero.
            CloudDifferencesMenuItem.IsEnabled = EBrowser.ptyModelCount > 0;
            CloudDifferencesMenuItem.IsChecked = EBrowser.ptyPointCloudDiff;
        }

        private void PointCloudsSubmenu_Opened(object sender, RoutedEventArgs e)
        {
            RefreshPointCloudsSubmenu();
        }

        private void PointCloudsMenu_Click(object sender, RoutedEventArgs e)
        {
            if (EBrowser == null) return;

            if (sender == ScannerPointsMenuItem)
                EBrowser.ptyShowScannerPois = !EBrowser.ptyShowScannerPois;

            else if (sender == PointSizeDistanceScalingMenuItem)
                EBrowser.ptyPointCloudDistanceSizeScaling = !EBrowser.ptyPointCloudDistanceSizeScaling;

            else if (sender == PointCloudIdleAccumulationMenuItem)
                EBrowser.ptyPointCloudIdleAccumulation = !EBrowser.ptyPointCloudIdleAccumulation;

            else if (sender == CloudDifferencesMenuItem)
                EBrowser.ptyPointCloudDiff = !EBrowser.ptyPointCloudDiff;

            RefreshPointCloudsSubmenu();
        }

        private void RefreshInsulationSubmenu()
        {
            if (EBrowser == null) return;

            // The control stores the mode as an int; a value matching none of the four named modes
            // leaves all four items unchecked.
            var mode = (InsulationVisMode)EBrowser.ptyInsulationMode;
            InsulationHideMenuItem.IsChecked = mode == InsulationVisMode.Hide;
            InsulationTransparentMenuItem.IsChecked = mode == InsulationVisMode.Transparent;
            InsulationOpaqueMenuItem.IsChecked = mode == InsulationVisMode.Opaque;
            InsulationSemitransparentMenuItem.IsChecked = mode == InsulationVisMode.Semitransparent;
        }

        private void InsulationSubmenu_Opened(object sender, RoutedEventArgs e)
        {
            RefreshInsulationSubmenu();
        }

        /// <summary>
        /// Each item sets the mode outright rather than toggling it, so clicking the
        /// already-checked mode keeps it selected.
        /// </summary>
        private void InsulationMenu_Click(object sender, RoutedEventArgs e)
        {
            if (EBrowser == null) return;

            if (sender == InsulationHideMenuItem)
                EBrowser.ptyInsulationMode = (int)InsulationVisMode.Hide;

            else if (sender == InsulationTransparentMenuItem)
                EBrowser.ptyInsulationMode = (int)InsulationVisMode.Transparent;

            else if (sender == InsulationOpaqueMenuItem)
                EBrowser.ptyInsulationMode = (int)InsulationVisMode.Opaque;

            else if (sender == InsulationSemitransparentMenuItem)
                EBrowser.ptyInsulationMode = (int)InsulationVisMode.Semitransparent;

            RefreshInsulationSubmenu();
        }

        private void RefreshVisualizationMenu()
        {
            if (EBrowser == null) return;
            WeldsMenuItem.IsChecked = EBrowser.ptyShowWelds;
            
            CableRoutingMenuItem.IsChecked = EBrowser.ptyShowCableRoutes;
            ConnectionPointMenuItem.IsChecked = EBrowser.ptyShowNodes;
            ObjectLabelsMenuItem.IsChecked = EBrowser.ptyEnableObjectLabels;
            PointCloudsMenu.IsEnabled = EBrowser.ptyHasPointClouds;
            // The map submenu needs both a map type found by the last RefreshMapTypes and active
            // reference coordinates; the reference grid submenu needs only the coordinates.
            MapMenu.IsEnabled = _hasMapTypes && EBrowser.ptyHasActiveReferenceCoordinates;
            ReferenceCoordinateGridMenu.IsEnabled = EBrowser.ptyHasActiveReferenceCoordinates;
            CoordinateTrackMenuItem.IsChecked = EBrowser.ptyCoordinateTracking;
        }

        private void OpenVisualizationContextMenu(object sender, RoutedEventArgs args)
        {
            // Unlike the clip box and navigation openers, this one does not open its menu at all
            // while EBrowser is null.
            if (EBrowser == null) return;

            RefreshVisualizationMenu();
            OpenContextMenu(sender, args);
        }

        private void VisualizationMenu_Click(object sender, RoutedEventArgs e)
        {
            if (EBrowser == null) return;

            if (sender == WeldsMenuItem)
                EBrowser.ptyShowWelds = !EBrowser.ptyShowWelds;

            else if (sender == CableRoutingMenuItem)
                EBrowser.ptyShowCableRoutes = !EBrowser.ptyShowCableRoutes;

            else if (sender == ConnectionPointMenuItem)
                EBrowser.ptyShowNodes = !EBrowser.ptyShowNodes;

            else if (sender == ObjectLabelsMenuItem)
                EBrowser.ptyEnableObjectLabels = !EBrowser.ptyEnableObjectLabels;

            else if (sender == CoordinateTrackMenuItem)
                EBrowser.ptyCoordinateTracking = !EBrowser.ptyCoordinateTracking;

            RefreshVisualizationMenu();
        }

        private void RefreshNavigationMenu()
        {
            FlipModelMenuItem.IsChecked = EBrowser?.ptyModelFlippedDown ?? false;
            // With no control both reads fall back to false, so Orthographic shows as checked.
            var isPerspective = EBrowser?.ptyIsPerspectiveProjection ?? false;
            PerspectiveProjectionMenuItem.IsChecked = isPerspective;
            OrthographicProjectionMenuItem.IsChecked = !isPerspective;
        }

        private void OpenNavigationContextMenu(object sender, RoutedEventArgs args)
        {
            RefreshNavigationMenu();
            OpenContextMenu(sender, args);
        }

        private void NavigationMenu_Click(object sender, RoutedEventArgs e)
        {
            if (EBrowser == null) return;

            // Flip is tested on its own rather than as part of the chain below; since the sender
            // equals at most one item, the chain then matches nothing and only the refresh
            // follows.
            if (sender == FlipModelMenuItem)
                EBrowser.ptyModelFlippedDown = !EBrowser.ptyModelFlippedDown;

            // Fixed views pass the FixedViewDirection value as an int. Further down, the down and
            // up items set the camera slope to 90 and -90, and the X+, Y+, X- and Y- items set the
            // rotation to 0, 90, 180 and 270.
            if (sender == TopViewMenuItem)
                EBrowser.mthSetToFixedView((int)FixedViewDirection.Top);
            else if (sender == BottomViewMenuItem)
                EBrowser.mthSetToFixedView((int)FixedViewDirection.Bottom);
            else if (sender == RightViewMenuItem)
                EBrowser.mthSetToFixedView((int)FixedViewDirection.Right);
            else if (sender == LeftViewMenuItem)
                EBrowser.mthSetToFixedView((int)FixedViewDirection.Left);
            else if (sender == FrontViewMenuItem)
                EBrowser.mthSetToFixedView((int)FixedViewDirection.Front);
            else if (sender == BackViewMenuItem)
                EBrowser.mthSetToFixedView((int)FixedViewDirection.Back);
            else if (sender == IsometricViewMenuItem)
                EBrowser.mthSetToFixedView((int)FixedViewDirection.Isometric);
            else if (sender == HorizontalViewMenuItem)
                EBrowser.mthSetToFixedView((int)FixedViewDirection.Horizontal);

            else if (sender == AreaZoom)
                EBrowser.mthStartAreaZoom();

            else if (sender == PerspectiveProjectionMenuItem)
                EBrowser.ptyIsPerspectiveProjection = true;
            else if (sender == OrthographicProjectionMenuItem)
                EBrowser.ptyIsPerspectiveProjection = false;

            else if (sender == LookDownMenuItem)
                EBrowser.mthSetCameraSlope(90);
            else if (sender == LookUpMenuItem)
                EBrowser.mthSetCameraSlope(-90);
            else if (sender == LookXPlusMenuItem)
                EBrowser.mthSetCameraRotation(0);
            else if (sender == LookXMinusMenuItem)
                EBrowser.mthSetCameraRotation(180);
            else if (sender == LookYPlusMenuItem)
                EBrowser.mthSetCameraRotation(90);
            else if (sender == LookYMinusMenuItem)
                EBrowser.mthSetCameraRotation(270);

            // Refreshing after any action keeps the flip and projection checks in line with the
            // control, and the two projection items are always shown as opposites.
            RefreshNavigationMenu();
        }

        /// <summary>
        /// Modes passed to HandleUIstateChanged: NORMAL, MARKUP, ANIMATION_PLAY, ANIMATION_PAUSE
        /// and RTCORE each enable at least one toolbar button, while DISABLEALL, WITHOUT_MODEL and
        /// RTCORE_FULLSCREEN enable none of the three.
        /// </summary>
        public enum UIState
        {
            DISABLEALL,
            NORMAL,
            WITHOUT_MODEL,
            MARKUP,
            ANIMATION_PLAY,
            ANIMATION_PAUSE,
            RTCORE,
            RTCORE_FULLSCREEN
        }
    }
}
