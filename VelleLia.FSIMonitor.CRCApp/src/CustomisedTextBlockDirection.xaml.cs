/*
 * User control pairing a text block with an arrow image chosen from a direction string. Setting
 * Direction stores the string and at once swaps the image source to a PNG packaged with the
 * application. The TextBlock properties read and write the text and sizes of the control's named
 * TextBlock element, so they can be set from code or XAML without touching the child element
 * directly.
 */
using VelleLia.FSIMonitor.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace VelleLia.FSIMonitor.CRCApp
{
    /// <summary>
    /// Interaction logic for CustomisedTextBlockDirection.xaml
    /// </summary>
    public partial class CustomisedTextBlockDirection : System.Windows.Controls.UserControl
    {
        private string direction = "";

        public CustomisedTextBlockDirection()
        {
            BrushConverter converter = new BrushConverter();

            InitializeComponent();
        }

        /// <summary>
        /// Direction.
        /// </summary>
        public string Direction
        {
            get
            {
                return direction;
            }
            set
            {
                // The field must be stored before SetImage runs, because SetImage switches on the
                // field rather than on the incoming value.
                direction = value;
                SetImage();
            }
        }

        /// <summary>
        /// TextBlockText.
        /// </summary>
        public string TextBlockText
        {
            get
            {
                // Reads and writes go straight to the child TextBlock, so this control keeps no
                // copy of the text or sizes.
                return TextBlock.Text;
            }
            set
            {
                TextBlock.Text = value;
            }
        }

        /// <summary>
        /// TextBlockWidth.
        /// </summary>
        public double TextBlockWidth
        {
            get
            {
                return TextBlock.Width;
            }
            set
            {
                this.TextBlock.Width = value;
            }
        }

        /// <summary>
        /// TextBlockMinWidth.
        /// </summary>
        public double TextBlockMinWidth
        {
            get
            {
                return TextBlock.MinWidth;
            }
            set
            {
                this.TextBlock.MinWidth = value;
            }
        }

        /// <summary>
        /// TextBlockMaxWidth.
        /// </summary>
        public double TextBlockMaxWidth
        {
            get
            {
                return TextBlock.MaxWidth;
            }
            set
            {
                this.TextBlock.MaxWidth = value;
            }
        }

        /// <summary>
        /// TextBlockHeight.
        /// </summary>
        public double TextBlockHeight
        {
            get
            {
                return TextBlock.Height;
            }
            set
            {
                this.TextBlock.Height = value;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so a value such as "Up" or an empty string hits no
        /// case and the image shown before stays in place.
        /// </summary>
        private void SetImage()
        {
            switch (direction)
            {
                case "CW":
                    // Each case builds a new BitmapImage from a resource path relative to the
                    // application's own component.
                    Image.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.CRCApp;component\Images\operating_CW.png", UriKind.Relative));
                    break;
                case "CCW":
                    Image.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.CRCApp;component\Images\operating_CCW.png", UriKind.Relative));
                    break;
                case "up":
                    Image.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.CRCApp;component\Images\operating_up.png", UriKind.Relative));
                    break;
                case "down":
                    Image.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.CRCApp;component\Images\operating_down.png", UriKind.Relative));
                    break;
                // "backwards" and "forwards" map to the left and right arrow images.
                case "backwards":
                    Image.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.CRCApp;component\Images\operating_left.png", UriKind.Relative));
                    break;
                case "forwards":
                    Image.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.CRCApp;component\Images\operating_right.png", UriKind.Relative));
                    break;
            }
        }
    }
}
