using System.Windows;
using System.Windows.Controls;

namespace VelleLia.FSIMonitor.ConfigApp
{
	/// <summary>
	/// Interaction logic for ComboBoxes.xaml
	/// </summary>
	public partial class ComboBoxes : ResourceDictionary
	{
		/// <summary>
		/// Public and parameterless, so XAML can instantiate it; no setup beyond the base
		/// dictionary.
		/// </summary>
		public ComboBoxes()
		{
		}
	}
}
