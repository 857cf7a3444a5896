/*
 * Shows a direction icon next to a text label in one user control. Setting Direction stores the
 * string and swaps the icon at once through SetImage, which maps a fixed set of direction words to
 * image resources. The other properties pass text and size straight to the inner TextBlock.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class CustomisedTextBlockDirection : UserControl
    {
        /// <summary>
        /// The constructor never calls SetImage, so the icon stays as the markup defines it until
        /// Direction is first assigned.
        /// </summary>
        private string direction = "";

        public CustomisedTextBlockDirection()
        {
            var converter = new BrushConverter();
            InitializeComponent();
        }

        public string Direction
        {
            get { return direction; }
            // Each set reloads the icon, even when the value has not changed.
            set { direction = value; SetImage(); }
        }
        /// <summary>
        /// Pass-through to the inner TextBlock; this control keeps no copy of the text.
        /// </summary>
        public string TextBlockText
        {
            get { return this.TextBlock.Text; }
            set { this.TextBlock.Text = value; }
        }
        public double TextBlockWidth
        {
            get { return this.TextBlock.Width; }
            set { this.TextBlock.Width = value; }
        }
        public double TextBlockMinWidth
        {
            get { return this.TextBlock.MinWidth; }
            set { this.TextBlock.MinWidth = value; }
        }
        public double TextBlockMaxWidth
        {
            get { return this.TextBlock.MaxWidth; }
            set { this.TextBlock.MaxWidth = value; }
        }
        public double TextBlockHeight
        {
            get { return this.TextBlock.Height; }
            set { this.TextBlock.Height = value; }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. "CW" picks operating_CW.png, but "cw", null or any
        /// other unlisted word falls to default and leaves the current icon in place, while the
        /// getter still returns that word. "backwards" and "forwards" map to the left and right
        /// images.
        /// </summary>
        private void SetImage()
        {
            switch (direction)
            {
                case "CW":
                    this.Image.Source = new BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\operating_CW.png", UriKind.Relative));
                    break;
                case "CCW":
                    this.Image.Source = new BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\operating_CCW.png", UriKind.Relative));
                    break;
                case "up":
                    this.Image.Source = new BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\operating_up.png", UriKind.Relative));
                    break;
                case "down":
                    this.Image.Source = new BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\operating_down.png", UriKind.Relative));
                    break;
                case "backwards":
                    this.Image.Source = new BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\operating_left.png", UriKind.Relative));
                    break;
                case "forwards":
                    this.Image.Source = new BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\operating_right.png", UriKind.Relative));
                    break;
                // The empty string, which is also the starting value, selects the still icon.
                case "":
                    this.Image.Source = new BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\operating_still.png", UriKind.Relative));
                    break;
                default:
                    break;
            }
        }
    }
}
