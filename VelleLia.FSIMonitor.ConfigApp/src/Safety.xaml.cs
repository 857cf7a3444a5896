/*
 * Safety page control that launches a separate CRC helper program and opens two PDF documents.
 * Pressing the report button pauses serial communication with the unit. It then starts the helper
 * with command-line options built from application settings. When the helper exits, serial
 * communication is resumed and the processing indicator is hidden. Init clears the limits-tested
 * acknowledgement and closes any helper still running. A non-empty file name on the shared Process
 * marks a launched helper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Diagnostics;
using System.ComponentModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class Safety : UserControl
    {
        /// <summary>
        /// One Process object reused for every helper launch; its StartInfo.FileName doubles as the
        /// "helper launched" flag.
        /// </summary>
        Process myCRCApp;

        // Declare the delegate (if using non-generic pattern).
        public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);

        // Declare the event.
        public event UCEventHandler UCEvents;

        // Method for raising the event
        private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            // Without subscribers the event is null, so invoking it unchecked would throw.
            if (UCEvents != null)
            {
                UCEvents(sender, e);
            }
        }

        public Safety()
        {
            var bc = new BrushConverter();
            InitializeComponent();

            myCRCApp = new Process();

            // Init touches application and device state, so it is skipped when the control is
            // created by the designer.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                Init();
            }
        }

        public void Init()
        {
            // Close any helper first so the reset acknowledgement cannot be acted on by a helper
            // started earlier.
            CloseCRCApp();
            CheckBoxLimitsTested.IsEnabled = true;
            CheckBoxLimitsTested.IsChecked = false;
            // Records the acknowledgement as false for the configuration currently being edited.
            ConfigAcknowledgeHandler.SetLimitsTested(App.ConfigurationEditId, false);

        }

        public void CloseCRCApp()
        {

            if (myCRCApp!= null && myCRCApp.StartInfo.FileName != "")
            {
                // The flag is cleared before asking the window to close, so a repeated call does
                // nothing.
                myCRCApp.StartInfo.FileName = "";
                myCRCApp.CloseMainWindow();

            }

        }

        /// <summary>
        /// Process.Exited is raised off the UI thread, hence the dispatcher call below.
        /// </summary>
        private void myCRCAPP_Exited(object sender, System.EventArgs e)
        {
            myCRCApp.StartInfo.FileName = "";

            // Serial traffic is not resumed while the main window is closing or in demo mode.
            if (!MainWindow.MainWindowClosing && !App.SerialComDemoMode)
            {
                App.SerialCom = true;
            }

            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                MainWindow.Instance.processing.Hide();

            }),
            System.Windows.Threading.DispatcherPriority.Background
            );
        }

        private void ButtonSafetyReport_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            if (App.SerialComConnected || App.SerialComDemoMode)
            {
                // Stops this application's serial use so the helper can take the port.
                App.SerialCom = false;
                MainWindow.Instance.processing.Text = CultureHandler.GetText("Communicating with unit");
                MainWindow.Instance.processing.ShowDuringTime(1000);
                int i;
                // Waits while the serial component stays enabled, pumping UI events, for at most
                // 50 passes.
                for (i = 0; MainWindow.Instance.CurrentSerialCom.Enabled && i < 50; i++)
                {
                    MainWindow.Instance.processing.DoEvents(100);
                }


                bool SetTransferToFile = false;
                if (App.VelleLiaMode)
                    SetTransferToFile = true;

                string myDir = AppDomain.CurrentDomain.BaseDirectory;
                // Every "ConfigApp" in the base path is replaced with "CRCApp". For example,
                // ...\ConfigApp\ becomes ...\CRCApp\.
                myDir = myDir.Replace("ConfigApp", "CRCApp");
                myCRCApp.StartInfo.FileName = myDir + "\\VelleLia.FSIMonitor.CRCApp.exe";

                myCRCApp.StartInfo.Arguments = "hidden=True";
                // Booleans render as True/False, giving e.g. "hidden=True validated=True
                // culture=.. comPort=.. comDemo=False transferToFile=True".
                if (CheckBoxLimitsTested.IsChecked == true) myCRCApp.StartInfo.Arguments += " validated=True";
                myCRCApp.StartInfo.Arguments += " culture=" + App.CurrentCulture;
                myCRCApp.StartInfo.Arguments += " comPort=" + App.SerialComPort;
                myCRCApp.StartInfo.Arguments += " comDemo=" + App.SerialComDemoMode.ToString();
                myCRCApp.StartInfo.Arguments += " transferToFile=" + SetTransferToFile.ToString();
                // Needed for the Exited event to fire.
                myCRCApp.EnableRaisingEvents = true;
                myCRCApp.Exited += new EventHandler(myCRCAPP_Exited);
                myCRCApp.Start();

            }
            else
            {
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
            }
        }

        private void CheckBoxLimitsTested_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ButtonCertificate_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            try
            {
                // Only a relative name is given, so the file is looked up relative to the current
                // working directory.
                String TempFileName = "Certificate.pdf";

                Process myProcess = new Process();
                myProcess.StartInfo.FileName = TempFileName;
                myProcess.Start();
                myProcess.WaitForExit(100);
            }
            catch (Exception ex)
            {
                // Failures, such as a missing file, are logged to the event log instead of being
                // shown to the user.
                VelleLia.FSIMonitor.Common.EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace);
            }

        }

        private void ButtonDeclaration_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            try
            {
                String TempFileName = "Declaration of conformity.pdf";

                Process myProcess = new Process();
                myProcess.StartInfo.FileName = TempFileName;
                myProcess.Start();
                myProcess.WaitForExit(100);
            }
            catch (Exception ex)
            {
                VelleLia.FSIMonitor.Common.EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace);
            }

        }

    }
}
