namespace eBrowser.Widget.Navigation.Core
{
    /// <summary>
    /// The fixed views that mthSetToFixedView takes, as their int value.
    /// </summary>
    public enum FixedViewDirection
    {
        Top,
        Bottom,
        Right,
        Left,
        Front,
        Back,
        Isometric,
        Horizontal
    }
}
