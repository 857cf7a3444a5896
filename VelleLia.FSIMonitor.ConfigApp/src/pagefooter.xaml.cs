/*
 * A footer user control whose only logic is painting its grid background from the colour text in
 * App.ColourFooterBg.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Media;
using System.Windows.Threading;

using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.ConfigApp
{
	/// <summary>
	/// Interaction logic for PageFooter.xaml
	/// </summary>
	public partial class PageFooter : UserControl
	{
        #region View Constructor
		public PageFooter()
		{
            BrushConverter converter = new BrushConverter();

            this.InitializeComponent();

            // Must run after InitializeComponent, because gridFooter exists only once the XAML is
            // loaded. ConvertFrom throws if the text is not a valid brush.
            gridFooter.Background = (Brush)converter.ConvertFrom(App.ColourFooterBg);
		}
        #endregion View Constructor

	}
}
