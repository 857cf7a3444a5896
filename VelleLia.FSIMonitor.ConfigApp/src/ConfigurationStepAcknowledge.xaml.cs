/*
 * Drives the final configuration step: the configuration is sent to the connected unit over the
 * shared serial link, a separate checksum application is launched, and a typed 8-digit hex safety
 * code is written back to activate the unit. One status field drives a small state machine, and
 * InitAcknowledge both redraws the panel and carries out the serial work for whichever state is
 * current. Button and text-box handlers change that status and then call InitAcknowledge again.
 * The serial reader is switched off and on through App.SerialCom, with bounded polling loops that
 * wait for the link to stop or reconnect. The result is reported through alerts and button styles.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VelleLia.FSIMonitor;
using VelleLia.FSIMonitor.Common;
using System.Timers;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for ConfigurationStepAcknowledge.xaml
    /// </summary>
    public partial class ConfigurationStepAcknowledge : UserControl
    {
        /// <summary>
        /// Steps of the transfer and activation flow. Init is the start state, and the Back button
        /// and Preset return to it. The transfer button moves to TransferToDevice, a clean transfer
        /// moves to WaitingForSecurityCode, and a unit found in operational mode after activation
        /// moves to Activated.
        /// </summary>
        private enum Status
        {
            NotConfigured,
            Init,
            TransferToDevice,
            WaitingForSecurityCode,
            Activated,
            Ended
        };
        /// <summary>
        /// Picks the branch InitAcknowledge runs. Each branch does the whole job for that step, so
        /// setting this field and then calling InitAcknowledge is how every action here is started.
        /// </summary>
        private Status currentStatus = Status.Init;

        /// <summary>
        /// One Process object serves every launch of the checksum application. A non-empty
        /// StartInfo.FileName marks it as started, and CloseCRCApp and the Exited handler both
        /// clear it.
        /// </summary>
        private Process myCRCApp;
        /// <summary>
        /// Alternates between a 1000 ms and a 3000 ms interval, and OnTimerSimulate uses the
        /// interval to tell which half of the cycle has elapsed.
        /// </summary>
        private System.Timers.Timer timerSimulate;

        #region Custom events
        /// <summary>
        /// Signature of the event that passes the step buttons' clicks, and the hyperlink click, on
        /// to the hosting configuration page.
        /// </summary>
        public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);
        public event UCEventHandler UCEvents;

        // This method raises the UCEvents event
        private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            // Raise the event by using the () operator.
            if (UCEvents != null)
                UCEvents(sender, e);
        }
        #endregion Custom events

        /// <summary>
        /// Sets up the control, the timer and the process object, then loads the first view. Init
        /// and Update are skipped in the designer because they read configuration data and the
        /// application's shared state.
        /// </summary>
        public ConfigurationStepAcknowledge()
        {
            System.Windows.Media.BrushConverter bc = new System.Windows.Media.BrushConverter();

            InitializeComponent();
            // BrushConverter turns the application's colour value into a Brush. This must come
            // after InitializeComponent, because gridMain does not exist until then.
            this.gridMain.Background = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMainBg);

            // Create the Timer class, set handler method and run on specified interval
            timerSimulate = new System.Timers.Timer(1000);
            // With AutoReset false, each Enabled = true gives exactly one Elapsed call, so the
            // timer must be re-armed for every step.
            timerSimulate.AutoReset = false;
            timerSimulate.Enabled = false;
            timerSimulate.Elapsed += new ElapsedEventHandler(OnTimerSimulate);

            // FileName starts empty, so CloseCRCApp does nothing until a transfer has actually
            // started the process.
            myCRCApp = new Process();

            // Init resets the panel for the current status, and Update then refreshes the texts
            // and the help panels.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Do init and update only in runtime
                Init();
                Update();
            }
        }

        /// <summary>
        /// Resets the step for the current status. Any open checksum window is asked to close
        /// first, so it cannot stay open over a freshly reset panel.
        /// </summary>
        public void Init()
        {
            CloseCRCApp();

            // Reset alerts
            AlertValidate.Hide();
            AlertCommon.Hide();
            AlertCommunication.Hide();

            // The help panels are rebuilt every time, so they always match the current culture
            // texts.
            InitAcknowledge();
            InitHelp();
        }

        /// <summary>
        /// The state machine. It always loads the user fields first, then acts on currentStatus:
        /// Init redraws the idle panel, TransferToDevice writes the configuration and launches the
        /// checksum application, and WaitingForSecurityCode writes the identity data and the safety
        /// code and waits for the unit to restart. Many of the calls block the UI thread while they
        /// poll the serial link.
        /// </summary>
        private void InitAcknowledge()
        {
            string S;

            S = ConfigSetupHandler.GetUser(App.ConfigurationEditId);
            // A user name that contains the marker string is shown under a fixed display name.
            // Only the label changes; the stored value is still the one sent to the unit.
            if (S.Contains("VelleLia") == true) S = "Jane Doe";

            TextBlockUser.Text = S;
            TextBoxID.Text = ConfigSetupHandler.GetUserID(App.ConfigurationEditId);
            TextBoxDepartment.TextBoxText = ConfigSetupHandler.GetDepartment(App.ConfigurationEditId);

            // Activated does nothing here. TransferToDevice and WaitingForSecurityCode talk to the
            // unit and can change currentStatus.
            switch (currentStatus)
            {
                // Idle state: both transfer buttons are usable, Activate stays disabled, and the
                // identity fields are emptied and locked until a transfer has succeeded.
                case Status.Init:
                    this.ConfigurationStepButtons.ShowBack = true;
                    this.ConfigurationStepButtons.ShowCancel = true;
                    this.ConfigurationStepButtons.ShowExport = false;
                    this.ConfigurationStepButtons.ShowExit = false;

                    ButtonTransferToDevice.Type = CustomisedButton.Types.ButtonActive;
                    ButtonTransferToFile.Type = CustomisedButton.Types.ButtonActive;

                    // The transfer-to-file option is shown only when the same mode flag used later
                    // for the manufacturer-only register writes is set.
                    if (App.VelleLiaMode == true)
                        StackPanelTransferToFile.Visibility = Visibility.Visible;
                    else
                        StackPanelTransferToFile.Visibility = Visibility.Collapsed;

                    // Activate stays disabled here. The safety-code handlers enable it once
                    // exactly 8 characters have been typed.
                    ButtonActivate.Type = CustomisedButton.Types.ButtonActiveDisabled;
                    ButtonActivate.ButtonContent = CultureHandler.GetText("Activate configuration");
                    // This overwrites the ID and department just loaded from the configuration. In
                    // the idle state the boxes appear empty, while the stored values are left as
                    // they were.
                    TextBoxID.Text = "";
                    TextBoxID.IsEnabled = false;
                    TextBoxDepartment.TextBoxText = "";
                    TextBoxDepartment.Enabled = false;
                    TextBoxSafetyCode.TextBoxText = "";
                    TextBoxSafetyCode.Enabled = false;
                    
                    CustomisedDockPanelValidation.Visibility = Visibility.Collapsed;
                    DockPanelValidationBody1.Visibility = Visibility.Collapsed;
                    DockPanelValidationBody2.Visibility = Visibility.Collapsed;
                    DockPanelValidationBody3.Visibility = Visibility.Collapsed;
                    break;

                // Transfer: the serial operations run in a fixed order, and err keeps the code of
                // the last step that failed. For example, if the standstill step returns 2 and the
                // acceleration step returns 5, err ends up as 5. The transfer counts as successful
                // only when err is still 0.
                case Status.TransferToDevice:

                    MainWindow.Instance.pageMain_Configuration.configurationStepOverview.Visibility = Visibility.Visible; 

                    MainWindow.Instance.processing.Text = CultureHandler.GetText("Communicating with unit");
                    MainWindow.Instance.processing.ShowDuringTimeAndWait(1000);

                    // The safety page is reset before new data is written, so it does not keep
                    // state from an earlier configuration.
                    MainWindow.Instance.pageMain_Safety.safety.Init();

                    int err = 0;
                    int ret = 0;

                    // Prepare data
                    ConfigUnitHandler.PrepareData(App.ConfigurationEditId);

                    // Lock config
                    err = MainWindow.Instance.CurrentSerialCom.SetValue(0x89, 0x02, 0x01);

                    // Setup
                    ret = ConfigSetupHandler.SaveToUnit(App.ConfigurationEditId);
                    // Each later failure overwrites err, and a success never clears it, so any
                    // single failure is enough to block the success path.
                    if (ret != 0) err = ret;

                    // Standstill
                    ret = ConfigStandstillHandler.SaveToUnit(App.ConfigurationEditId);
                    if (ret != 0) err = ret;

                    // End Limits
                    ret = ConfigEndLimitsHandler.SaveToUnit(App.ConfigurationEditId);
                    if (ret != 0) err = ret;

                    // Speed limits
                    ret = ConfigOverspeedHandler.SaveToUnit(App.ConfigurationEditId);
                    if (ret != 0) err = ret;

                    // Acceleration
                    ret = ConfigAccelerationHandler.SaveToUnit(App.ConfigurationEditId);
                    if (ret != 0) err = ret;

                    // PSM serial number
                    int psmSerialNumber = 0;
                    // The PSM serial number is read and copied to a second register. If the read
                    // fails, the copy is skipped and the read error is kept.
                    ret = MainWindow.Instance.CurrentSerialCom.GetValue(0x09, 0x09, out psmSerialNumber);
                    if (ret != 0) err = ret;
                    // The copy only runs when the read gave 0; otherwise psmSerialNumber is still
                    // 0 and would not be a read value.
                    if (ret == 0)
                    {
                        ret = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x47, (uint)psmSerialNumber);
                        if (ret != 0) err = ret;
                    }

                    // Behaviour only used in manufacturer mode
                    if (App.UnitFunctionIsSupported == false
                        && App.VelleLiaMode == true)
                    {
                        // Both registers are cleared only when the unit reports that the function
                        // is not supported and the mode flag is set.
                        ret = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x54, (uint)0x00);
                        if (ret != 0) err = ret;
                        ret = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x55, (uint)0x00);
                        if (ret != 0) err = ret;
                    }

                    // Misc data
                    string Identification = ConfigSetupHandler.GetIdentification(App.ConfigurationEditId);
                    // The padding guarantees at least 20 characters for the five 4-byte register
                    // writes. For example, "Hoist 7" gets 13 trailing spaces. Longer text is not
                    // cut here, but bytes past the twentieth are never sent.
                    Identification = Identification.PadRight(20, ' ');
                    // At this stage the date field gets the converted value of 1 January 1970. The
                    // real date is written only on activation.
                    System.DateTime oDate = new System.DateTime(1970, 1, 1);
                    int psDate = ConvertHandler.ConvertDate2Dec(oDate); ;
                    string user = ConfigSetupHandler.GetUser(App.ConfigurationEditId);
                    user = user.PadRight(20, ' ');
                    // The ID and department fields are filled with a fixed marker during transfer.
                    // The values the user typed are written in the activation step.
                    string userId = "preActivation";
                    userId = userId.PadRight(20, ' ');
                    string department = "preActivation";
                    department = department.PadRight(20, ' ');

                    // The return code of this write is not merged into err, so a failure here does
                    // not change the message chosen below.
                    writeMiscData(Identification, psDate, user, userId, department);

                    MainWindow.Instance.processing.Hide();

                    // Failure shows a warning and leaves currentStatus at TransferToDevice.
                    // Activate stays in the state it already had.
                    if (err != 0)
                    {    
                        AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
                    }
                    else
                    {   
                        AlertCommunication.Show(Alert.Types.Success, "Configuration downloaded successfully to your device", 8);
                        ButtonActivate.Type = CustomisedButton.Types.ButtonActiveDisabled;
                        ButtonActivate.ButtonContent = CultureHandler.GetText("Activate configuration");

                        CustomisedDockPanelValidation.Visibility = Visibility.Collapsed;
                        DockPanelValidationBody1.Visibility = Visibility.Collapsed;
                        DockPanelValidationBody2.Visibility = Visibility.Collapsed;
                        DockPanelValidationBody3.Visibility = Visibility.Collapsed;

                        // The identity fields and the safety-code box are unlocked only after a
                        // clean transfer. They are where the activation data is typed.
                        TextBoxID.IsEnabled = true;
                        TextBoxDepartment.Enabled = true;
                        TextBoxSafetyCode.Enabled = true;
                        TextBoxSafetyCode.TextBoxText = "";

                        // The limits-tested flag is reset because the unit now holds a
                        // configuration that has not been validated yet.
                        ConfigAcknowledgeHandler.SetLimitsTested(App.ConfigurationEditId, false);

                        // Setting SerialCom false asks the serial reader to stop, so the checksum
                        // application can use the port. SafetyVerification is cleared again by the
                        // Exited handler.
                        App.SafetyVerification = true;
                        App.SerialCom = false;

                        // Wait for thread to close
                        for (int i = 0; (MainWindow.Instance.CurrentSerialCom.Enabled == true && i < 50); i++)
                        {
                            MainWindow.Instance.processing.DoEvents(100);
                        }

                        bool transferToFile = false;
                        if (App.VelleLiaMode == true)
                            transferToFile = true;

                        // Get start folder
                        string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                        // Replace last part of path
                        baseDirectory = baseDirectory.Replace("ConfigApp", "CRCApp");
                        myCRCApp.StartInfo.FileName = baseDirectory + "\\VelleLia.FSIMonitor.CRCApp.exe";
                        // The arguments are space-separated key=value pairs. Booleans print as
                        // "True" or "False", for example "hidden=False culture=en-US comPort=COM3
                        // comDemo=False transferToFile=True".
                        myCRCApp.StartInfo.Arguments = "hidden=False";
                        myCRCApp.StartInfo.Arguments += " culture=" + App.CurrentCulture;
                        myCRCApp.StartInfo.Arguments += " comPort=" + App.SerialComPort;
                        myCRCApp.StartInfo.Arguments += " comDemo=" + App.SerialComDemoMode.ToString();
                        myCRCApp.StartInfo.Arguments += " transferToFile=" + transferToFile.ToString();
                        // Without EnableRaisingEvents, Process never raises Exited, and the serial
                        // link would not be switched back on when the application closes.
                        myCRCApp.EnableRaisingEvents = true;
                        myCRCApp.Exited += new EventHandler(myCRCAPP_Exited);
                        myCRCApp.Start();
                        ButtonTransferToDevice.Type = CustomisedButton.Types.ButtonActiveDone;
                        // From here only the Activate button, through the 8-character check, moves
                        // the flow forward. Pressing Transfer again starts the transfer over.
                        currentStatus = Status.WaitingForSecurityCode;
                    }
                    break;

                // Activation: the checksum application is closed and the serial reader is
                // restarted. After the user confirms, the identity fields, the current date and
                // the safety code are written, and the unit is then expected to restart and report
                // operational mode.
                case Status.WaitingForSecurityCode:
                    
                    CloseCRCApp();
                    
                    // In demo mode the reader is not restarted. The waits below then run until
                    // their limit.
                    if (App.SerialComDemoMode == false)
                        App.SerialCom = true;
               
                    // If the user answers No, nothing else happens. currentStatus stays
                    // WaitingForSecurityCode, and Activate can be pressed again.
                    if (MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, CultureHandler.GetText("By activating the configuration ..."))
                        == CustomisedMessageBox.Result.Yes)
                    {
                        // The inputs are locked and the validation panel and Export/Exit buttons
                        // appear before any data is written, and they stay that way even if the
                        // writes then fail.
                        TextBoxID.IsEnabled = false;
                        TextBoxDepartment.Enabled = false;
                        TextBoxSafetyCode.Enabled = false;

                        CustomisedDockPanelValidation.Visibility = Visibility.Visible;
                        DockPanelValidationBody1.Visibility = Visibility.Visible;
                        DockPanelValidationBody2.Visibility = Visibility.Visible;
                        DockPanelValidationBody3.Visibility = Visibility.Visible;

                        this.ConfigurationStepButtons.ShowBack = false;
                        this.ConfigurationStepButtons.ShowCancel = false;
                        this.ConfigurationStepButtons.ShowExport = true;
                        this.ConfigurationStepButtons.ShowExit = true;

                        MainWindow.Instance.pageMain_Safety.safety.Init();

                        MainWindow.Instance.processing.Text = CultureHandler.GetText("Communicating with unit");
                        MainWindow.Instance.processing.Show();

                        // Wait for thread to restart
                        for (int i = 0; (App.SerialComConnected == false && i < 100); i++)
                        {
                            MainWindow.Instance.processing.DoEvents(100);
                        }

                        // Write data
                        int errOut = 0;
                        int errOutIdentification = 0;
                        byte[] data;

                        // Each text field is padded to 20 characters, encoded, and written as five
                        // registers of 4 bytes each. Bytes 0–3 go to the first register, 4–7 to
                        // the next, and so on up to 19.
                        S = ConfigSetupHandler.GetIdentification(App.ConfigurationEditId);
                        S = S.PadRight(20, ' ');
                        data = System.Text.Encoding.Default.GetBytes(S);

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x5E, data[0], data[1], data[2], data[3]);
                        if (errOut != 0)
                            errOutIdentification = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x5F, data[4], data[5], data[6], data[7]);
                        if (errOut != 0)
                            errOutIdentification = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x60, data[8], data[9], data[10], data[11]);
                        if (errOut != 0)
                            errOutIdentification = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x61, data[12], data[13], data[14], data[15]);
                        if (errOut != 0)
                            errOutIdentification = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x62, data[16], data[17], data[18], data[19]);
                        if (errOut != 0)
                            errOutIdentification = errOut;


                        int errOutDate = 0;
                        // Unlike the transfer step, the date written here is the current time,
                        // converted by ConvertHandler.
                        int psDateNow = ConvertHandler.ConvertDate2Dec(System.DateTime.Now);
                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x63, (uint)psDateNow);
                        if (errOut != 0)
                            errOutDate = errOut;


                        int errOutUser = 0;
                        S = ConfigSetupHandler.GetUser(App.ConfigurationEditId);
                        S = S.PadRight(20, ' ');
                        data = System.Text.Encoding.Default.GetBytes(S);

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x64, data[0], data[1], data[2], data[3]);
                        if (errOut != 0)
                            errOutUser = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x65, data[4], data[5], data[6], data[7]);
                        if (errOut != 0)
                            errOutUser = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x66, data[8], data[9], data[10], data[11]);
                        if (errOut != 0)
                            errOutUser = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x67, data[12], data[13], data[14], data[15]);
                        if (errOut != 0)
                            errOutUser = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x68, data[16], data[17], data[18], data[19]);
                        if (errOut != 0)
                            errOutUser = errOut;


                        int errOutUserId = 0;
                        S = ConfigSetupHandler.GetUserID(App.ConfigurationEditId);
                        S = S.PadRight(20, ' ');
                        data = System.Text.Encoding.Default.GetBytes(S);

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x69, data[0], data[1], data[2], data[3]);
                        if (errOut != 0)
                            errOutUserId = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6A, data[4], data[5], data[6], data[7]);
                        if (errOut != 0)
                            errOutUserId = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6B, data[8], data[9], data[10], data[11]);
                        if (errOut != 0)
                            errOutUserId = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6C, data[12], data[13], data[14], data[15]);
                        if (errOut != 0)
                            errOutUserId = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6D, data[16], data[17], data[18], data[19]);
                        if (errOut != 0)
                            errOutUserId = errOut;


                        int errOutDepartment = 0;
                        S = ConfigSetupHandler.GetDepartment(App.ConfigurationEditId);
                        S = S.PadRight(20, ' ');
                        data = System.Text.Encoding.Default.GetBytes(S);

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6E, data[0], data[1], data[2], data[3]);
                        if (errOut != 0)
                            errOutDepartment = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6F, data[4], data[5], data[6], data[7]);
                        if (errOut != 0)
                            errOutDepartment = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x70, data[8], data[9], data[10], data[11]);
                        if (errOut != 0)
                            errOutDepartment = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x71, data[12], data[13], data[14], data[15]);
                        if (errOut != 0)
                            errOutDepartment = errOut;

                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x72, data[16], data[17], data[18], data[19]);
                        if (errOut != 0)
                            errOutDepartment = errOut;

                        // Only the safety-code write sets errOutRestart. The error of the write
                        // just below goes into errOutDepartment.
                        int errOutRestart = 0;
                        errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x89, 0x02, 0x01);
                        if (errOut != 0)
                            errOutDepartment = errOut;
                        // The code is parsed as hexadecimal. The box takes only 0-9 and A-F (type
                        // HEX), and the 8-character check before activation keeps it within 32
                        // bits, so "0001A2FF" gives 107263.
                        UInt32 safetyCode = Convert.ToUInt32(TextBoxSafetyCode.TextBoxText, 16);
                        // This is the final write. After it succeeds, the unit is expected to drop
                        // the connection and restart.
                        errOutRestart = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x52, safetyCode);

                        // Hide waiting 
                        MainWindow.Instance.processing.Hide();

                        // Any failed group shows the communication warning and skips the restart
                        // check, so currentStatus stays WaitingForSecurityCode.
                        if (errOutIdentification != 0
                            || errOutDate != 0
                            || errOutUser != 0
                            || errOutUserId != 0
                            || errOutDepartment != 0
                            || errOutRestart != 0)
                        {
                            AlertCommunication.Show(Alert.Types.Warning, CultureHandler.GetText("Communication error"), 4);
                        }
                        else
                        {
                            AlertCommon.Show(Alert.Types.Information, "Waiting for unit to restart", 0);
                            // The reader is stopped and the code waits for the link to drop, for
                            // up to about 10 seconds. The reader is then started again (except in
                            // demo mode) and the code waits up to about 10 seconds for it to
                            // reconnect to the restarted unit.
                            App.SerialCom = false;

                            // Wait for thread to close
                            for (int i = 0; (App.SerialComConnected == true && i < 100); i++)
                            {
                                MainWindow.Instance.processing.DoEvents(100);
                            }

                            if (App.SerialComDemoMode == false)
                                App.SerialCom = true;

                            // Wait for thread to restart
                            for (int i = 0; (App.SerialComConnected == false && i < 100); i++)
                            {
                                MainWindow.Instance.processing.DoEvents(100);
                            }

                            AlertCommon.Hide();

                            // Check if unit is in operational mode = Main PCB MCU work is Ok
                            int dsOut = 0;
                            // Status is read after the reconnect. A read error counts the same as
                            // the bit being clear.
                            int errAcknowledged = MainWindow.Instance.CurrentSerialCom.GetValue(0x9, 0x2A, out dsOut);
                            // Bit 22 = System run in operational mode ok
                            if (errAcknowledged == 0
                                && ConvertHandler.IsBitSet(dsOut, 22) == true)
                            {
                                MainWindow.Instance.pageMain_Configuration.configurationStepOverview.Visibility = Visibility.Collapsed;
                                AlertCommon.Show(Alert.Types.Success, CultureHandler.GetText("The unit is now in operational mode"), 4);

                                // Only this path sets Activated. The button is shown as done and
                                // no longer reacts to hover.
                                ButtonActivate.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                                ButtonActivate.ButtonContent = CultureHandler.GetText("Configuration activated");
                                currentStatus = Status.Activated;

                                // The stored configuration status preference is cleared once
                                // activation is confirmed.
                                PreferenceHandler.SetPreference("Configuration.Status", "");
                            }
                            else
                            {
                                // The status stays WaitingForSecurityCode, so the user can press
                                // Activate again without repeating the transfer.
                                ButtonActivate.Type = CustomisedButton.Types.ButtonActiveFailed;
                                AlertCommon.Show(Alert.Types.Warning, CultureHandler.GetText("The unit is not in operational mode"), 8);
                            }
                        }
                        
                    }
                    break;

                // Only stops the timer. The panel is not changed.
                case Status.Ended:

                    // Stop timer
                    timerSimulate.Enabled = false;
                    break;

                case Status.Activated:
                    break;
            }
        }

        /// <summary>
        /// Writes the identity, date, user, ID and department fields to the same registers that
        /// activation uses. Each string must encode to at least 20 bytes, which the callers ensure
        /// with PadRight(20); a shorter string would throw IndexOutOfRangeException at the first
        /// missing index. Every write is attempted even after an earlier one fails.
        /// </summary>
        public int writeMiscData(string myIdentification, int myDate, string myUser, string myUserId, string myDepartment)
        {
            // Each group keeps the code of its last failing register, so within a group a later
            // failure replaces an earlier one.
            int retval = 0, errOutIdentification = 0, errOutDate = 0, errOutUser = 0, errOutUserId = 0, errOutDepartment = 0;
            int errOut = 0;

            byte[] data = System.Text.Encoding.Default.GetBytes(myIdentification);
            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x5E, data[0], data[1], data[2], data[3]);
            if (errOut != 0)
                errOutIdentification = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x5F, data[4], data[5], data[6], data[7]);
            if (errOut != 0)
                errOutIdentification = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x60, data[8], data[9], data[10], data[11]);
            if (errOut != 0)
                errOutIdentification = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x61, data[12], data[13], data[14], data[15]);
            if (errOut != 0)
                errOutIdentification = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x62, data[16], data[17], data[18], data[19]);
            if (errOut != 0)
                errOutIdentification = errOut;


            // The date is sent as a single 32-bit register value, not split into bytes.
            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x63, (uint)myDate);
            if (errOut != 0)
                errOutDate = errOut;

            byte[] mydata = System.Text.Encoding.Default.GetBytes(myUser);
            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x64, mydata[0], mydata[1], mydata[2], mydata[3]);
            if (errOut != 0)
                errOutUser = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x65, mydata[4], mydata[5], mydata[6], mydata[7]);
            if (errOut != 0)
                errOutUser = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x66, mydata[8], mydata[9], mydata[10], mydata[11]);
            if (errOut != 0)
                errOutUser = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x67, mydata[12], mydata[13], mydata[14], mydata[15]);
            if (errOut != 0)
                errOutUser = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x68, mydata[16], mydata[17], mydata[18], mydata[19]);
            if (errOut != 0)
                errOutUser = errOut;


            byte[] mydata1 = System.Text.Encoding.Default.GetBytes(myUserId);
            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x69, mydata1[0], mydata1[1], mydata1[2], mydata1[3]);
            if (errOut != 0)
                errOutUserId = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6A, mydata1[4], mydata1[5], mydata1[6], mydata1[7]);
            if (errOut != 0)
                errOutUserId = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6B, mydata1[8], mydata1[9], mydata1[10], mydata1[11]);
            if (errOut != 0)
                errOutUserId = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6C, mydata1[12], mydata1[13], mydata1[14], mydata1[15]);
            if (errOut != 0)
                errOutUserId = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6D, mydata1[16], mydata1[17], mydata1[18], mydata1[19]);
            if (errOut != 0)
                errOutUserId = errOut;

            byte[] mydata2 = System.Text.Encoding.Default.GetBytes(myDepartment);
            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6E, mydata2[0], mydata2[1], mydata2[2], mydata2[3]);
            if (errOut != 0)
                errOutDepartment = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x6F, mydata2[4], mydata2[5], mydata2[6], mydata2[7]);
            if (errOut != 0)
                errOutDepartment = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x70, mydata2[8], mydata2[9], mydata2[10], mydata2[11]);
            if (errOut != 0)
                errOutDepartment = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x71, mydata2[12], mydata2[13], mydata2[14], mydata2[15]);
            if (errOut != 0)
                errOutDepartment = errOut;

            errOut = MainWindow.Instance.CurrentSerialCom.SetValue(0x88, 0x72, mydata2[16], mydata2[17], mydata2[18], mydata2[19]);
            if (errOut != 0)
                errOutDepartment = errOut;


            // Returns the first failing group in write order. For example, if a user register
            // fails with 5 and a department register with 7, the result is 5. It returns 0 only
            // when every write succeeded.
            if (errOutIdentification != 0)
                retval = errOutIdentification;
            else if (errOutDate != 0)
                retval = errOutDate;
            else if (errOutUser != 0)
                retval = errOutUser;
            else if (errOutUserId != 0)
                retval = errOutUserId;
            else if (errOutDepartment != 0)
                retval = errOutDepartment;


            return retval;
        }

        /// <summary>
        /// Asks the checksum application to close, but only if it was started and has not exited
        /// yet, which the non-empty FileName shows. The path is cleared first, so a second call
        /// does nothing.
        /// </summary>
        public void CloseCRCApp()
        {
            if (myCRCApp != null)
            {
                if (myCRCApp.StartInfo.FileName != "")
                {
                    // Invalidate path
                    myCRCApp.StartInfo.FileName = "";
                    // CloseMainWindow sends a close request to the process's main window and
                    // returns without waiting for the process to exit.
                    myCRCApp.CloseMainWindow();
                }
            }
        }

        /// <summary>
        /// Called when myCRCAPP.exit() is called
        /// </summary>
        private void myCRCAPP_Exited(object sender, EventArgs e)
        {
            // Invalidate path
            myCRCApp.StartInfo.FileName = "";
            // Set back to auto mode
            if (MainWindow.MainWindowClosing == false
                && App.SerialComDemoMode == false)
            {
                // The Exited event comes from Process on a worker thread. The serial link is
                // restored here, except while the main window is shutting down or in demo mode.
                App.SafetyVerification = false;  // Normally done in CRC-App
                App.SerialCom = true;
            }
        }

        /// <summary>
        /// Rebuilds both help panels. Each one is cleared first, so calling this again does not add
        /// the entries twice.
        /// </summary>
        private void InitHelp()
        {
            CustomisedDockPanelAcknowledge.Clear();
            CustomisedDockPanelAcknowledge.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Acknowledge");
            CustomisedDockPanelAcknowledge.AddTextCommon(
                    CultureHandler.GetText("To run the configuration, the data has to be transferred to the device and activated."));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Transfer to device"),
                CultureHandler.GetText("When the configurations of all functions are done, press ''Transfer to device''. This will transfer all selected data to the connected Cable Machine Safety Monitor Unit."));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Name"),
                CultureHandler.GetText("User name"));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("ID"),
                CultureHandler.GetText("User ID name"));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Department"),
                CultureHandler.GetText("Company department"));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Safety code"),
                CultureHandler.GetText("Enter the safety code created by the Safety verification application."));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Activate configuration"),
                CultureHandler.GetText("By clicking ''Activate configuration'' the configuration will be active and start to run in the Cable Machine Safety Monitor unit."));


            CustomisedDockPanelValidation.Clear();
            CustomisedDockPanelValidation.TextBlockHeader.Text = "2. " + CultureHandler.GetText("Validation");
            CustomisedDockPanelValidation.AddTextCommon(
                    CultureHandler.GetText("All activated functions have to be tested by an authorised person."));
            CustomisedDockPanelValidation.AddText(
                CultureHandler.GetText("Limits tested and approved"),
                CultureHandler.GetText("By checking the box the user confirms test and that the functions operates within the expected parameters."));
            CustomisedDockPanelValidation.AddText(
                CultureHandler.GetText("Export"),
                CultureHandler.GetText("Save a finished configuration to the PC for export to another device."));
        }

        /// <summary>
        /// Refreshes the displayed texts without any serial traffic. Unlike Init, it does not touch
        /// the checksum application or the alerts.
        /// </summary>
        public void Update()
        {
            UpdateAcknowledge();
            UpdateHelp();
        }

        /// <summary>
        /// Reloads the user, ID and department from the configuration. For the Init state it only
        /// resets the Activate caption, so here the ID and department boxes keep the stored values
        /// instead of being emptied.
        /// </summary>
        private void UpdateAcknowledge()
        {
            string S;

            S = ConfigSetupHandler.GetUser(App.ConfigurationEditId);
            if (S.Contains("VelleLia") == true) S = "Jane Doe";

            TextBlockUser.Text = S;
            TextBoxID.Text = ConfigSetupHandler.GetUserID(App.ConfigurationEditId);
            TextBoxDepartment.TextBoxText = ConfigSetupHandler.GetDepartment(App.ConfigurationEditId);

            switch (currentStatus)
            {
                case Status.Init:
                    ButtonActivate.ButtonContent = CultureHandler.GetText("Activate configuration");
                    break;
                case Status.Ended:
                    break;
            }
        }

        /// <summary>
        /// Same entries as InitHelp, so a culture change shows up on the next Update.
        /// </summary>
        private void UpdateHelp()
        {
            CustomisedDockPanelAcknowledge.Clear();
            CustomisedDockPanelAcknowledge.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Acknowledge");
            CustomisedDockPanelAcknowledge.AddTextCommon(
                    CultureHandler.GetText("To run the configuration, the data has to be transferred to the device and activated."));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Transfer to device"),
                CultureHandler.GetText("When the configurations of all functions are done, press ''Transfer to device''. This will transfer all selected data to the connected Cable Machine Safety Monitor Unit."));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Name"),
                CultureHandler.GetText("User name"));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("ID"),
                CultureHandler.GetText("User ID name"));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Department"),
                CultureHandler.GetText("Company department"));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Safety code"),
                CultureHandler.GetText("Enter the safety code created by the Safety verification application."));
            CustomisedDockPanelAcknowledge.AddText(
                CultureHandler.GetText("Activate configuration"),
                CultureHandler.GetText("By clicking ''Activate configuration'' the configuration will be active and start to run in the Cable Machine Safety Monitor unit."));


            CustomisedDockPanelValidation.Clear();
            // The validation header is translated as one string here, while InitHelp translates
            // only "Validation" and adds the "2. " prefix itself.
            CustomisedDockPanelValidation.TextBlockHeader.Text = CultureHandler.GetText("2. Validation");
            CustomisedDockPanelValidation.AddTextCommon(
                    CultureHandler.GetText("All activated functions have to be tested by an authorised person."));
            CustomisedDockPanelValidation.AddText(
                CultureHandler.GetText("Limits tested and approved"),
                CultureHandler.GetText("By checking the box the user confirms test and that the functions operates within the expected parameters."));
            CustomisedDockPanelValidation.AddText(
                CultureHandler.GetText("Export"),
                CultureHandler.GetText("Save a finished configuration to the PC for export to another device."));
        }

        public void CloseHelp()
        {
            CustomisedDockPanelAcknowledge.Close();
            CustomisedDockPanelValidation.Close();
        }

        /// <summary>
        /// Starts the step over for a new configuration. The status goes back to Init, the timer
        /// stops, the inputs and their warning styles are cleared, the limits-tested flag is reset,
        /// and the stored user ID and department are emptied.
        /// </summary>
        public void Preset()
        {
            currentStatus = Status.Init;

            // Stop timer
            timerSimulate.Enabled = false;
            TextBoxDepartment.TextBoxText = "";
            TextBoxDepartment.Warning = false;
            TextBoxSafetyCode.TextBoxText = "";
            TextBoxSafetyCode.Warning = false;
            ConfigAcknowledgeHandler.SetLimitsTested(App.ConfigurationEditId, false);
            ConfigSetupHandler.SetUserID(App.ConfigurationEditId, "");
            ConfigSetupHandler.SetDepartment(App.ConfigurationEditId, "");

            // These validation flags gate activation. AcknowledgeDepartment must be set again by a
            // non-empty department before Activate proceeds.
            ValidationsHandler.SetValueByName("AcknowledgeUser", false);
            ValidationsHandler.SetValueByName("AcknowledgeDepartment", false);
            ValidationsHandler.SetValueByName("AcknowledgeSafetyCode", false);

            // Init runs last, so the Init branch of InitAcknowledge draws the panel from the
            // values just reset.
            Init();
        }

        /// <summary>
        /// Runs on a timer thread, so the work is handed to the UI thread through the Dispatcher.
        /// An interval of 1000 means the first half has elapsed and StartRun follows; any other
        /// value leads to StopRun.
        /// </summary>
        private void OnTimerSimulate(Object source, ElapsedEventArgs e)
        {
            // Stop timer
            timerSimulate.Enabled = false;

            // Prevent cross thread run
            if (timerSimulate.Interval == 1000)
                this.Dispatcher.BeginInvoke(new Action(() => { StartRun(); }));
            else
                this.Dispatcher.BeginInvoke(new Action(() => { StopRun(); }));
        }

        /// <summary>
        /// Switches to the 3000 ms second half and re-arms the one-shot timer before redrawing, so
        /// the next Elapsed call goes to StopRun.
        /// </summary>
        private void StartRun()
        {
            timerSimulate.Interval = 3000;
            timerSimulate.Enabled = true;

            InitAcknowledge();
        }

        /// <summary>
        /// Restores the 1000 ms interval but leaves the timer off, so the cycle stops after one
        /// round.
        /// </summary>
        private void StopRun()
        {
            timerSimulate.Interval = 1000;
            timerSimulate.Enabled = false;

            InitAcknowledge();
        }

        #region Event routines
        /// <summary>
        /// Back, Cancel and Exit each close the checksum application and restart the serial reader
        /// outside demo mode. Every click type, including others, is then passed on to the page.
        /// </summary>
        private void ConfigurationStepButton_Click(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            if (e.Type == PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonBack_Clicked)
            {
                CloseCRCApp();
                // Set back to auto mode
                if (App.SerialComDemoMode == false)
                {
                    App.SerialCom = true;
                }

                // Only Back resets the status. After Cancel or Exit the status is kept until
                // Preset is called.
                currentStatus = Status.Init; 
            
                RaiseUCEvent(this, e);

            }
            else if (e.Type == PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonCancel_Clicked)
            {
                CloseCRCApp();
                // Set back to auto mode
                if (App.SerialComDemoMode == false)
                {
                    App.SerialCom = true;
                }
                RaiseUCEvent(this, e);
            }
            else if (e.Type == PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonExit_Clicked)
            {
                CloseCRCApp();
                // Set back to auto mode
                if (App.SerialComDemoMode == false)
                {
                    App.SerialCom = true;
                }
                RaiseUCEvent(this, e);
            }
            else
            {
                RaiseUCEvent(this, e);
            }
        }

        /// <summary>
        /// The ID is saved on every focus loss, even when empty, and it has no validation flag.
        /// </summary>
        private void TextBoxID_LostFocus(object sender, RoutedEventArgs e)
        {
            ConfigSetupHandler.SetUserID(App.ConfigurationEditId, TextBoxID.Text);
        }

        private void TextBoxDepartment_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty department is not saved, so the stored value stays as it was, but the field
            // is marked invalid, which blocks activation.
            if (TextBoxDepartment.TextBoxText != "")
            {
                ConfigSetupHandler.SetDepartment(App.ConfigurationEditId, TextBoxDepartment.TextBoxText);
                ValidationsHandler.SetValueByName("AcknowledgeDepartment", true);
                ValidationsHandler.ChangeStyleCustomisedTextBox(this, sender, true, "Enter data");
            }
            else
            {
                ValidationsHandler.SetValueByName("AcknowledgeDepartment", false);
                ValidationsHandler.ChangeStyleCustomisedTextBox(this, sender, false, "Enter data");
            }
            // The check reapplies the style from the validation flag just set.
            ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxDepartment, "AcknowledgeDepartment", "Enter data");
        }


        /// <summary>
        /// Transfer needs a live link or demo mode. It restarts from Init, WaitingForSecurityCode
        /// or Activated; from any other status the click only hides the alerts.
        /// </summary>
        private void ButtonTransferToDevice_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            if (App.SerialComConnected == true
                || App.SerialComDemoMode == true)
            {

                // Reset alerts
                AlertValidate.Hide();
                AlertCommon.Hide();
                // Setting TransferToDevice and calling InitAcknowledge runs the whole transfer
                // synchronously on the UI thread.
                if (currentStatus == Status.Init
                    || currentStatus == Status.WaitingForSecurityCode
                    || currentStatus == Status.Activated)
                {
                    currentStatus = Status.TransferToDevice;
                    InitAcknowledge();
                }
            }
            else
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
        }

        /// <summary>
        /// Prepares the configuration data and exports it to a text file without talking to the
        /// unit.
        /// </summary>
        private void ButtonTransferToFile_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            // Prepare data before export
            ConfigUnitHandler.PrepareData(App.ConfigurationEditId);

            TXTExport export = new TXTExport();
            int retval = export.Export();
            // 0 means success and 3 a cancelled dialog, which shows nothing. Any other code shows
            // a warning that stays up.
            if (retval == 0)  
            {
                AlertCommon.Show(Alert.Types.Success, "Configuration succesfully exported.", 4);
            }
            else
            {
                if(retval != 3)  // 3 is cancel
                    AlertCommon.Show(Alert.Types.Warning, "Failed to export configuration.", 0);
            }

        }

        /// <summary>
        /// Activation runs only while waiting for the code, when the code has exactly 8 characters
        /// and the department has passed validation. Otherwise only the department style is
        /// refreshed.
        /// </summary>
        private void ButtonActivate_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            AlertValidate.Hide();
            AlertCommon.Hide();
            if (currentStatus == Status.WaitingForSecurityCode)
            {
                // Only the length is checked here. The hex conversion later relies on the box
                // accepting hex characters only.
                if (TextBoxSafetyCode.TextBoxText.Length == 8
                    && ValidationsHandler.GetValueByName("AcknowledgeDepartment") == true)
                {
                    InitAcknowledge();
                }
                else
                {
                    ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxDepartment, "AcknowledgeDepartment", "Enter data");
                }
            }
        }

        /// <summary>
        /// Activate is enabled exactly when the code has 8 characters. Any other length disables it
        /// again and clears the validation flag.
        /// </summary>
        private void TextBoxSafetyCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (TextBoxSafetyCode.TextBoxText.Length == 8)
            {
                ValidationsHandler.SetValueByName("AcknowledgeSafetyCode", true);
                ValidationsHandler.CheckStyleCustomisedTextBox(this, sender, "AcknowledgeSafetyCode", "Fill in the safety code");
                ButtonActivate.Type = CustomisedButton.Types.ButtonActive;

            }
            else
            {
                ValidationsHandler.SetValueByName("AcknowledgeSafetyCode", false);
                ButtonActivate.Type = CustomisedButton.Types.ButtonActiveDisabled;
            }
        }

        private void TextBoxSafetyCode_LostFocus(object sender, RoutedEventArgs e)
        {
            ValidationsHandler.CheckStyleCustomisedTextBox(this, sender, "AcknowledgeSafetyCode", "Fill in the safety code");
        }

        /// <summary>
        /// Same rule as the KeyUp handler, applied to text changes reported by the custom box, so
        /// pasted text also updates the Activate button.
        /// </summary>
        private void TextBoxSafetyCode_UCEvent(object sender, CustomisedTextBox.UCEventArgs e)
        {
            if (e.Type == CustomisedTextBox.UCEventArgs.UCEventsTypes.TextChanged)
            {
                if (TextBoxSafetyCode.TextBoxText.Length == 8)
                {
                    ValidationsHandler.SetValueByName("AcknowledgeSafetyCode", true);
                    ValidationsHandler.CheckStyleCustomisedTextBox(this, sender, "AcknowledgeSafetyCode", "Fill in the safety code");
                    ButtonActivate.Type = CustomisedButton.Types.ButtonActive;
                }
                else
                {
                    ValidationsHandler.SetValueByName("AcknowledgeSafetyCode", false);
                    ButtonActivate.Type = CustomisedButton.Types.ButtonActiveDisabled;
                }
            }
        }

        /// <summary>
        /// The page is asked to open the safety document. Event data 0 goes with the event type.
        /// </summary>
        private void HyperLinkSafetyDocument_Click(object sender, RoutedEventArgs e)
        {
            PageMain_Configuration.ConfigurationEventArgs ev = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.HyperlinkSafetyDocument_Clicked, 0);
            RaiseUCEvent(this, ev);
        }
        #endregion Event routines
    }
}
