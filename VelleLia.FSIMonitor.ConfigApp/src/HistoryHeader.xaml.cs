/*
 * Builds the history header control and paints its main grid with the application's main
 * background colour, which a BrushConverter turns into a brush.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for HistoryHeader.xaml
    /// </summary>
    public partial class HistoryHeader
    {
        public HistoryHeader()
        {
            var brushConverter = new BrushConverter();
            InitializeComponent();
            
            // This runs after InitializeComponent, which creates gridMain.
            gridMain.Background = (Brush)brushConverter.ConvertFrom(App.ColourMainBg);

            if (DesignerProperties.GetIsInDesignMode(this)) return;
        }
    }
}
