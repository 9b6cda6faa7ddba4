using System.Windows.Controls;

namespace eBrowser.Widget
{
    /// <summary>
    /// Base of the widgets that an EbWidgetHost shows over the viewer's native window.
    /// </summary>
    public class EbWidget : UserControl
    {
    }
}
