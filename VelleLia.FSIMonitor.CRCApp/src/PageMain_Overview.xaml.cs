using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.CRCApp
{
    public partial class PageMain_Overview : UserControl
    {
        #region Construktor
        public PageMain_Overview()
        {
            var bc = new BrushConverter();
            InitializeComponent();
            // Must follow InitializeComponent, which creates the named elements Init writes to.
            Init();
        }
        #endregion


        #region Member
        #region Functions

        private void Init()
        {
            // Hide safety code stackpanel already when loading the main window
            StackPanelCheckBoxSafetyCode.Visibility = Visibility.Hidden;

            // Init labels       
            TextBlockSafetyCode.Text = CultureHandler.GetText("Safety code:");
            TextBoxSafetyCode.Text = CultureHandler.GetText("Will be generated when configuration is verified.");
        }


        /// <summary>
        /// When checkbox is checked or still checked, text should be displayed.
        /// Otherwise the default message is written
        /// </summary>
        private void CheckBoxConfigurationCorrect_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable; only a definite true shows the code, so unchecked and
            // indeterminate both show the note.
            if(CheckBoxConfigurationCorrect.IsChecked == true && CheckBoxConfigurationCorrect.IsChecked != null){

                TextBlockSafetyCode.Text = CultureHandler.GetText("Safety code:");
                // Read at each click, so the box shows the code current at that moment.
                TextBoxSafetyCode.Text = App.SafetyCode;

            }
            else
            {
                TextBlockSafetyCode.Text = CultureHandler.GetText("Safety code:");
                TextBoxSafetyCode.Text = CultureHandler.GetText("Will be generated when configuration is verified.");
            }
        }
        #endregion
        #endregion
    }
}
