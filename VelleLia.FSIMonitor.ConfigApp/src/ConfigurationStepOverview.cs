/*
 * Hosts a child control named overview. The constructor colours the main grid, then, only at run
 * time and not in the designer, initialises the child with the Init function. Init and Update pass
 * straight through to that child.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for ConfigurationStepOverview.xaml
    /// </summary>
    public partial class ConfigurationStepOverview : UserControl
    {

        #region EventConfiguration
        public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);
        public event UCEventHandler UCEvents;
        private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            // Skips raising when nothing is subscribed, since invoking a null delegate would
            // throw.
            if (UCEvents != null)
            {
                UCEvents(sender, e);
            }
        }
        #endregion EventConfiguration


        public ConfigurationStepOverview()
        {
            BrushConverter converter = new BrushConverter();
            InitializeComponent();
            // Must follow InitializeComponent, which creates gridMain. ConvertFrom turns the
            // App.ColourMainBg value into a Brush.
            this.gridMain.Background = (Brush)converter.ConvertFrom(App.ColourMainBg);

            //UserControl renders on design time, skip initialisation there.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                Init(ConfigurationStepSetup.ConfigurationFunction.Init);
            }

        }

        public void Init(ConfigurationStepSetup.ConfigurationFunction myFunction)
        {
            // When called from the constructor, this runs after InitializeComponent, so overview
            // already exists.
            overview.Init(myFunction);
        }

        public void Update()
        {
            overview.Update();
        }

    }
}
