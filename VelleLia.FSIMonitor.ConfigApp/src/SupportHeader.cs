/*
 * Header control that, once its markup is loaded, paints gridMain with the main background colour
 * parsed from App.ColourMainBg.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

using System.Windows.Media;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class SupportHeader : UserControl
    {
        #region Methods

        public SupportHeader()
        {
            System.Windows.Media.BrushConverter bc = new System.Windows.Media.BrushConverter();

            // Runs before the gridMain access, which needs the loaded element.
            this.InitializeComponent();

            gridMain.Background = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMainBg);

            var isInDesignMode = DesignerProperties.GetIsInDesignMode(this);
        }
        
        #endregion
    }
}
