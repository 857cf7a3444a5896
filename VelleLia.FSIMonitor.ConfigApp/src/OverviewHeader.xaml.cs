/*
 * Builds the header control and, once the XAML has loaded, paints its main grid with
 * App.ColourMainBg converted to a brush by a BrushConverter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for OverviewHeader.xaml
    /// </summary>
    public partial class OverviewHeader : UserControl
    {
        public OverviewHeader()
        {
            BrushConverter bc = new BrushConverter();
            InitializeComponent();
            gridMain.Background = (Brush)bc.ConvertFrom(App.ColourMainBg);
        }
    }
}
