/*
 * Holds application-wide settings in public static fields and provides the entry point that starts
 * WPF with the main window. Main names the UI thread, creates the single App, runs the message
 * loop on MainWindow.Instance and shuts the application down afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.CRCApp
{
    public partial class App : Application
    {
        public static string ProductName = "VelleLia.FSIMonitor.ConfigApp";
        public static string CurrentCulture = "en-UK";
        public static bool SerialCom = true;
        public static bool SerialComConnected = false;
        public static bool SerialComDemoMode = false;
        public static string ColourMessageBoxBg = "#eeeeee";
        public static string ColourMessageBoxOuterBorder = "#383838";
        public static string ColourMessageBoxInnerBorder = "#ffffff";

        public static Dictionary<string, string> ApplicationArgs = new Dictionary<string, string>();

        public static string SafetyCode = "";

        /// <summary>
        /// Private, so an App can only be created from inside the class, as Main does;
        /// InitializeComponent loads the resources declared in App.xaml.
        /// </summary>
        private App()
        {            
            this.InitializeComponent();
        }

        ///<Summary>
        /// Main method for entering the application execution.
        ///</Summary>        
        [STAThread()]
        public static void Main()
        {
            Thread.CurrentThread.Name = "MainThread";
            App app = new App();

            try
            {
                // Run blocks until the application stops; the finally block calls Shutdown even
                // when Run throws.
                app.Run(VelleLia.FSIMonitor.CRCApp.MainWindow.Instance);
            }
            finally
            {
                app.Shutdown();
            }
        }
    }
}
