/*
 * Code-behind for a progress widget; beyond setup, its only behaviour is replacing the text shown
 * in its ProgressText element.
 */
using System.Windows.Controls;


namespace eBrowser.Widget
{
    /// <summary>
    /// Interaction logic for EbProgressWidget.xaml
    /// </summary>
    public partial class EbProgressWidget : EbWidget
    {
        public EbProgressWidget()
        {
            InitializeComponent();

        }

        public void UpdateText(string text)
        {
            this.ProgressText.Text = text;
        }
    }
}
