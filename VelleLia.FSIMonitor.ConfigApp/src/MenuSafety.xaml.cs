/*
 * Draws the Safety entry of the menu in three looks (normal, hover and active) using App's colour
 * strings and two icon images. Selected pins the active look, and the mouse enter and leave
 * handlers change the look only while the item is not selected. A mouse-up raises UCEvents with
 * Menu_Safety_Clicked. Each constructor stores the new item in a static field that GetInstance
 * returns, so callers get the most recently built item.
 */
namespace VelleLia.FSIMonitor.ConfigApp
{
	using System;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;

	public partial class MenuSafety : MenuItemBase
	{
		public class UCEventArgs : EventArgs
		{
			public enum UCEventsTypes
			{
				Menu_Safety_Clicked,

				NotDefined
			};

			public UCEventsTypes Type = UCEventsTypes.NotDefined;

			public UCEventArgs(UCEventsTypes myType)
			{
				Type = myType;
			}
		}

		public delegate void UCEventHandler(object sender, UCEventArgs e);

		public MenuSafety()
		{
			// Each new MenuSafety replaces the previous one here, and GetInstance returns null
			// until the first one is constructed.
			instance = this;

			InitializeComponent();

			SetAppearance(MenuItemAppearance.Normal);
		}

		public static MenuSafety GetInstance()
		{
			return instance;
		}

		private static MenuSafety instance;

		private bool selected;

		/// <summary>
		/// Setting this to true keeps the active look even through mouse enter and leave, because
		/// those handlers check the field first.
		/// </summary>
		public bool Selected
		{
			get
			{
				return selected;
			}
			set
			{
				selected = value;
				if (selected)
				{
					SetAppearance(MenuItemAppearance.Active);
				}
				else
				{
					SetAppearance(MenuItemAppearance.Normal);
				}
			}
		}

		/// <summary>
		/// A new converter parses each hex colour string from App into a brush on every call.
		/// </summary>
		private void SetAppearance(MenuItemAppearance appearance)
		{
			BrushConverter converter = new BrushConverter();

			switch (appearance)
			{
				case MenuItemAppearance.Normal:
					gridSafety.Background = (Brush)(converter.ConvertFrom(App.ColourMenuBg));
					TextBlockSafety.Foreground = (Brush)(converter.ConvertFrom(App.ColourMenuFg));
					ImageSafety.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Safety.png", UriKind.Relative));
					break;
				// Hover changes only the colours and reuses the normal icon; only Active switches
				// to the separate active icon.
				case MenuItemAppearance.Hover:
					gridSafety.Background = (Brush)(converter.ConvertFrom(App.ColourMenuBg_Hover));
					TextBlockSafety.Foreground = (Brush)(converter.ConvertFrom(App.ColourMenuFg_Hover));
					ImageSafety.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Safety.png", UriKind.Relative));
					break;
				case MenuItemAppearance.Active:
					gridSafety.Background = (Brush)(converter.ConvertFrom(App.ColourMenuBg_Active));
					TextBlockSafety.Foreground = (Brush)(converter.ConvertFrom(App.ColourMenuFg_Active));
					ImageSafety.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Safety_Active.png", UriKind.Relative));
					break;
			}
		}

		public event UCEventHandler UCEvents;

		private void RaiseUCEvent(object sender, UCEventArgs e)
		{
			if (UCEvents != null)
			{
				UCEvents(this, e);
			}
		}

		/// <summary>
		/// Clicking does not set Selected here; any change to the selection is left to the
		/// listener.
		/// </summary>
		private void item_MouseUp(object sender, EventArgs e)
		{
			UCEventArgs myArgs = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_Safety_Clicked);
			RaiseUCEvent(this, myArgs);
		}

		private void item_MouseEnter(object sender, EventArgs e)
		{
			if (!selected)
			{
				SetAppearance(MenuItemAppearance.Hover);
			}
		}

		private void item_MouseLeave(object sender, EventArgs e)
		{
			if (!selected)
			{
				SetAppearance(MenuItemAppearance.Normal);
			}
		}
	}
}
