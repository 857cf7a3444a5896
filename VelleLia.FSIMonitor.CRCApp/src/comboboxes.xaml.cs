using System.Windows;
using System.Windows.Controls;

namespace VelleLia.FSIMonitor.CRCApp
{
    /// <summary>
    /// Interaction logic for ComboBoxes.xaml
    /// </summary>
    public partial class ComboBoxes : ResourceDictionary
    {
        /// <summary>
        /// Styles live in the XAML. Style_ComboBox_Warning builds on Style_ComboBox.
        /// </summary>
        public ComboBoxes()
        {
        }
    }
}
