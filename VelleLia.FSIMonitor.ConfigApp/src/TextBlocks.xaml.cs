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
		/// Public and parameterless, so XAML can create this dictionary; it adds nothing beyond
		/// ResourceDictionary.
		/// </summary>
		public TextBlocks()
		{
		}
	}
}
