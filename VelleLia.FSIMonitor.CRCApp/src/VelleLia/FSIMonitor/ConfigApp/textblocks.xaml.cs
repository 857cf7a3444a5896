using System.Windows;
using System.Windows.Controls;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for TextBlocks.xaml
    /// </summary>
    public partial class TextBlocks : ResourceDictionary
    {
        /// <summary>
        /// Style_TextBlock_Warning builds on Style_TextBlock. CustomisedComboBox looks both up by
        /// key.
        /// </summary>
        public TextBlocks()
        {
        }
    }
}
