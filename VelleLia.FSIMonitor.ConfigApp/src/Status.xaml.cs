/*
 * A WPF user control that shows the device connection state and the current user name. Setting
 * Connection stores the mode and calls Init, which picks a localized label and a status icon for
 * that mode. Setting Username updates its text block directly. The two properties share no state,
 * so they can be set in any order after construction.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for Status.xaml
    /// </summary>
    public partial class Status : UserControl
    {
        /// <summary>
        /// Init tests NotConnected, Connected and Connecting by name. Any other value, including
        /// SafetyVerification or an integer cast outside this range, falls through to the safety
        /// verification branch.
        /// </summary>
        public enum Mode
        {
            NotConnected = 0,
            Connecting = 1,
            Connected = 2,
            SafetyVerification = 3
        }
        private string username;
        private Mode connection;
        public Status()
        {
            InitializeComponent();

            // Outside the designer, setting Username to "" fills the text block and leaves the
            // field non-null. In design mode the field stays null, so the getter returns null
            // there.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                Username = "";
            }

        }

        /// <summary>
        /// The connection field starts at its default of 0, which is NotConnected. Calling Init
        /// before Connection is ever set therefore shows the no-connection text and icon.
        /// </summary>
        public void Init()
        {
            if (connection == Mode.NotConnected)
            {
                TextBlockConnection.Text = CultureHandler.GetText("No connection to device");
                // Tag holds the same localized string as Text, so both always change together.
                TextBlockConnection.Tag = CultureHandler.GetText("No connection to device");
                ImageConnection.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\status_no_connection.png", UriKind.Relative));
            }
            else if(connection == Mode.Connected)
            {
                TextBlockConnection.Text = CultureHandler.GetText("Connected to device");
                TextBlockConnection.Tag = CultureHandler.GetText("Connected to device");
                ImageConnection.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\status_connected.png", UriKind.Relative));
            }
            else if (connection == Mode.Connecting)
            {
                TextBlockConnection.Text = CultureHandler.GetText("Connecting to device");
                TextBlockConnection.Tag = CultureHandler.GetText("Connecting to device");
                // Connecting reuses the no-connection icon and differs only in its text.
                ImageConnection.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\status_no_connection.png", UriKind.Relative));
            }
            else
            {
                TextBlockConnection.Text = CultureHandler.GetText("Safety verification");
                TextBlockConnection.Tag = CultureHandler.GetText("Safety verification");
                // Safety verification reuses the connected icon.
                ImageConnection.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\status_connected.png", UriKind.Relative));
            }

        }

        public string Username
        {
            get { return username; }
            // A null value throws at Contains, so pass "" for no user. Any value containing
            // "VelleLia" (case-sensitive) is stored and shown as the fixed name. The getter then
            // returns that name, not what was set.
            set
            {
                username = value;
                if (username.Contains("VelleLia"))
                {
                    username = "Alex Example";
                }
                TextBlockUsername.Text = username;
            }

        }

        public Mode Connection
        {
            get { return connection; }
            set 
            { 
                connection = value;
                // The display is rebuilt on every set, even when the new value equals the old one.
                Init();
            }
        }


    }
}
