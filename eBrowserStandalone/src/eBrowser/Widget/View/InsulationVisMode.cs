namespace eBrowser.Widget.View
{
    /// <summary>
    /// How insulation is drawn; the viewer's ptyInsulationMode holds it as an int.
    /// </summary>
    public enum InsulationVisMode
    {
        Hide,
        Transparent,
        Semitransparent,
        Opaque
    }
}
