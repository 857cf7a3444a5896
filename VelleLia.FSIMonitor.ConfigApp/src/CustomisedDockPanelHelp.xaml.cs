/*
 * Shows a help panel made of a header line and a collapsible stack of read-only, borderless rich
 * text boxes. AddTextCommon adds one body-styled run. AddText adds a thin separator line and then
 * a paragraph with a header run followed by a body run, and AddText_NoLine builds the same
 * paragraph without the separator. Clicking the image toggles the stack and swaps its icon between
 * the help and close images. Close collapses the stack and resets the icon, while Clear removes
 * the entries but leaves the visibility unchanged.
 */
namespace VelleLia.FSIMonitor.ConfigApp
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;

	public partial class CustomisedDockPanelHelp : UserControl
	{
		public CustomisedDockPanelHelp()
		{
			InitializeComponent();
		}

		public string TextBlockHeaderText
		{
			get
			{
				return TextBlockHeader.Text;
			}
			set
			{
				TextBlockHeader.Text = value;
			}
		}

		public void Clear()
		{
			StackPanelHelp.Children.Clear();
		}

		public void Close()
		{
			StackPanelHelp.Visibility = Visibility.Collapsed;
			// Resetting the icon keeps it in step with the collapsed state, so the next click in
			// Image_MouseDown opens the panel.
			ImageHelp.Source = new BitmapImage(new System.Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\dot_help.png", System.UriKind.Relative));
		}

		public void AddTextCommon(string myText)
		{
			RichTextBox box = new RichTextBox();
			box.BorderThickness = new Thickness(0, 0, 0, 0);
			// NaN lets the box size its height to its content.
			box.Height = double.NaN;
			// Removes the empty paragraph that a new RichTextBox document starts with, so the box
			// holds only the paragraph added below.
			box.Document.Blocks.Clear();
			box.IsReadOnly = true;
			box.Margin = new Thickness(18, 0, 18, 0);

			Paragraph body = new Paragraph();
				
			Run run1 = new Run()
			{
				Text = myText
			};
			var style = FindResource("Style_FontFamily_Help") as Style;
			run1.Style = style;
			
			body.Inlines.Add(run1);

			box.Document.Blocks.Add(body);

			StackPanelHelp.Children.Add(box);
		}

		public void AddText(string myTextHeader, string myTextBody)
		{
			BrushConverter converter = new BrushConverter();

			RichTextBox box = new RichTextBox();
			box.BorderThickness = new Thickness(0, 0, 0, 0);
			box.Height = double.NaN;
			box.Document.Blocks.Clear();
			box.IsReadOnly = true;
			box.Margin = new Thickness(18, 0, 18, 0);

			Paragraph body = new Paragraph();

			Border myBorder = new Border();
			myBorder.Background = (Brush)(converter.ConvertFrom(App.ColourHelpBorderBg));
			myBorder.Height = 1;
			// Together with MinWidth and MaxWidth this fixes the separator at 620 units unless
			// layout squeezes it, and it never shrinks below 442.
			myBorder.Width = 620;
			myBorder.MinWidth = 442;
			myBorder.MaxWidth = 620;
			myBorder.Margin = new Thickness(0, 8, 0, 8);

			Run run1 = new Run()
			{
				Text = myTextHeader
			};
			var style = FindResource("Style_FontFamily_Help_Header") as Style;
			run1.Style = style;

			// The three leading spaces separate the body from the header, since both runs sit in
			// the same paragraph.
			Run run2 = new Run()
			{
				Text = "   " + myTextBody
			};
			var style1 = FindResource("Style_FontFamily_Help") as Style;
			run2.Style = style1;

			// The separator is added before the text box, so the line appears above the entry it
			// introduces.
			StackPanelHelp.Children.Add(myBorder);

			body.Inlines.Add(run1);
			body.Inlines.Add(run2);
				
			box.Document.Blocks.Add(body);

			StackPanelHelp.Children.Add(box);
		}

		public void AddText_NoLine(string myTextHeader, string myTextBody)
		{
			BrushConverter converter = new BrushConverter();

			RichTextBox box = new RichTextBox();
			box.BorderThickness = new Thickness(0, 0, 0, 0);
			box.Height = double.NaN;
			box.Document.Blocks.Clear();
			box.IsReadOnly = true;
			box.Margin = new Thickness(18, 0, 18, 0);

			Paragraph body = new Paragraph();

			Run run1 = new Run()
			{
				Text = myTextHeader
			};
			var style = FindResource("Style_FontFamily_Help_Header") as Style;
			run1.Style = style;

			Run run2 = new Run()
			{
				Text = "   " + myTextBody
			};
			var style1 = FindResource("Style_FontFamily_Help") as Style;
			run2.Style = style1;

			body.Inlines.Add(run1);
			body.Inlines.Add(run2);
				
			box.Document.Blocks.Add(body);

			StackPanelHelp.Children.Add(box);
		}

		private void Image_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// The stack's visibility is the only toggle state; the icon is set to match it on each
			// click.
			if (StackPanelHelp.Visibility == Visibility.Collapsed)
			{
				StackPanelHelp.Visibility = Visibility.Visible;
				ImageHelp.Source = new BitmapImage(new System.Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\dot_close.png", System.UriKind.Relative));
			}
			else
			{
				StackPanelHelp.Visibility = Visibility.Collapsed;
				ImageHelp.Source = new BitmapImage(new System.Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\dot_help.png", System.UriKind.Relative));
			}
		}
	}
}
