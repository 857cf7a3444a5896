/*
 * Builds a PDF history report for a unit connected over the serial link, or for demo mode. The
 * create-PDF handler loads a Word template embedded in the assembly and reads the machine name
 * from the unit. It then switches on history readout, reads twenty rows of date, user, id and
 * department, and fills numbered placeholders in the template. Afterwards it switches the readout
 * off, translates the fixed labels and saves the result as a PDF where the user chooses. Every
 * field is built from 4-byte register reads, and any failed read blanks that field.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Media;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.SerialCom;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for History.xaml
    /// </summary>
    public partial class History : System.Windows.Controls.UserControl
    {
        #region Events

        /// <summary>
        /// Signature for subscribers to UCEvents, carrying the configuration event arguments
        /// defined by PageMain_Configuration.
        /// </summary>
        public delegate void UCEventHandler(
            object sender,
            PageMain_Configuration.ConfigurationEventArgs e
            );
        /// <summary>
        /// Raised through RaiseUCEvent, which passes sender and arguments through unchanged.
        /// </summary>
        public event UCEventHandler UCEvents;
        /// <summary>
        /// Invokes every subscriber of UCEvents with the given sender and arguments, and does
        /// nothing when there are no subscribers.
        /// </summary>
        private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot turn the call into a null invocation.
            UCEventHandler handler = UCEvents;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        #endregion


        #region Function

        // ------------------------------------------------------------------
        //  Function: Init()
        // ------------------------------------------------------------------
        public void Init()
        {
        }

        #endregion


        #region User Interface Events

        #region Constructors

        /// <summary>
        /// Loads the XAML layout first, so named elements exist before any setup runs.
        /// </summary>
        public History()
        {
            // Create the colour converter instance for hexadecimal colour values
            System.Windows.Media.BrushConverter colBrush = new System.Windows.Media.BrushConverter();

            // Load the layout of the user control
            this.InitializeComponent();

            // Initialise the user control outside of the designer
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Skipped in the designer, so runtime setup never runs inside the XAML editor.
                Init();
            }
        }


        #endregion Constructors


        #region Buttons

        // ------------------------------------------------------------------
        //  Create PDF Button: ButtonCreatePDF_UCEvent
        // ------------------------------------------------------------------
        private void ButtonCreatePDF_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            // The report needs a live or demo connection, because every field comes from the unit;
            // otherwise the else branch only shows a message.
            if (App.SerialComConnected == true || App.SerialComDemoMode == true)
            {
                // The processing overlay stays visible during the long run of serial reads below
                // and is hidden just before the save dialog opens.
                MainWindow.Instance.processing.Text = CultureHandler.GetText("Communicating with unit");
                MainWindow.Instance.processing.Show();
                // DoEvents(1) is repeated after each group of reads and replacements throughout
                // the handler, interleaving overlay updates with the serial exchange.
                MainWindow.Instance.processing.DoEvents(1);

                // ret to ret5 hold the return codes of the five reads that make up one
                // 20-character field; a value above zero from any of them blanks the field, while
                // zero counts as success, as the date check in the loop shows.
                int ret = 0;
                int ret2 = 0;
                int ret3 = 0;
                int ret4 = 0;
                int ret5 = 0;
                int dateCounter = 0;
                int dateValue = 0;
                // One-element arrays used only as out targets b0[0] to b3[0]; they are reused by
                // every read, so each read overwrites the bytes of the previous one.
                byte[] b0 = new byte[1];
                byte[] b1 = new byte[1];
                byte[] b2 = new byte[1];
                byte[] b3 = new byte[1];

                // Import the template document Word file
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The resource name must match the embedded template's namespace-qualified path
                // exactly, including folder and extension.
                Stream templateFile = myAssembly.GetManifestResourceStream("VelleLia.FSIMonitor.ConfigApp.Templates.History.docx");
                StreamReader textStreamReader = new StreamReader(templateFile);
                Spire.Doc.Document document = new Spire.Doc.Document();
                // All later Replace calls edit this in-memory document; nothing reaches disk until
                // SaveToFile.
                document.LoadFromStream(templateFile, Spire.Doc.FileFormat.Docx);

                // Retrieve the machine name from the unit
                string machineString = "";
                // The machine name is spread over five registers of four bytes each, giving at
                // most 20 characters; each byte becomes one char by its numeric value, e.g. bytes
                // 0x4D 0x31 0x00 0x00 give "M1\0\0".
                ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification1, out b0[0], out b1[0], out b2[0], out b3[0]);
                char b0Char = Convert.ToChar(b0[0]); string b0String = b0Char.ToString();
                char b1Char = Convert.ToChar(b1[0]); string b1String = b1Char.ToString();
                char b2Char = Convert.ToChar(b2[0]); string b2String = b2Char.ToString();
                char b3Char = Convert.ToChar(b3[0]); string b3String = b3Char.ToString();
                machineString = b0String + b1String + b2String + b3String;
                ret2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification2, out b0[0], out b1[0], out b2[0], out b3[0]);
                machineString = machineString +
                    Convert.ToChar(b0[0]) +
                    Convert.ToChar(b1[0]) +
                    Convert.ToChar(b2[0]) +
                    Convert.ToChar(b3[0]);
                ret3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification3, out b0[0], out b1[0], out b2[0], out b3[0]);
                machineString = machineString +
                    Convert.ToChar(b0[0]) +
                    Convert.ToChar(b1[0]) +
                    Convert.ToChar(b2[0]) +
                    Convert.ToChar(b3[0]);
                ret4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification4, out b0[0], out b1[0], out b2[0], out b3[0]);
                machineString = machineString +
                    Convert.ToChar(b0[0]) +
                    Convert.ToChar(b1[0]) +
                    Convert.ToChar(b2[0]) +
                    Convert.ToChar(b3[0]);
                ret5 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification5, out b0[0], out b1[0], out b2[0], out b3[0]);
                machineString = machineString +
                    Convert.ToChar(b0[0]) +
                    Convert.ToChar(b1[0]) +
                    Convert.ToChar(b2[0]) +
                    Convert.ToChar(b3[0]);
                // Removes NUL padding from unused bytes, so "M1\0\0" followed by sixteen NULs
                // becomes "M1".
                machineString = machineString.Replace("\0", "");
                
                // Until the register status of the unit is known, the behaviour of the 'No Data' is maintained
                if (
                    ret > 0 ||
                    ret2 > 0 ||
                    ret3 > 0 ||
                    ret4 > 0 ||
                    ret5 > 0)
                {
                    // Any positive return code discards the whole name rather than showing a
                    // partly read one; negative codes leave the name as read.
                    machineString = "";
                }
                // Spire.Doc Replace with case-sensitive and whole-word matching; trailing spaces
                // from space-padded registers are trimmed before insertion.
                document.Replace("[Machine name]", machineString.TrimEnd(' '), true, true);
                MainWindow.Instance.processing.DoEvents(1);

                // Convert the dates
                CultureInfo currentCulture = new CultureInfo(CultureInfo.CurrentCulture.Name.ToString());
                // "d" is the short date pattern of the current culture, so the report date follows
                // the user's regional format.
                string dateString = DateTime.Now.ToString("d", currentCulture);
                document.Replace("[Date]", dateString, true, true);
                MainWindow.Instance.processing.DoEvents(1);

                // Data access in order to retrieve the information
                ret = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.HistoryReadoutEnable, 0x55);

                // Get the data in twenty iterations over the history data
                string date;
                // These hold one history row at a time and are reassigned on every iteration,
                // before the four placeholders for that row are filled.
                string user;
                string id;
                string department;
                // History readout is switched on with 0x55 just before this loop and off with 0x00
                // right after it. The register addresses read inside never depend on dateCounter;
                // only the placeholder suffix does. This means which entry each pass receives is
                // decided by the unit while readout is enabled, and dateCounter 1 to 20 must match
                // the numbered placeholders in the template.
                for (dateCounter = 1; dateCounter <= 20; dateCounter++)
                {
                    // The date is only converted if it was read successfully
                    date = "";
                    // The date is a single integer register rather than four characters.
                    ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredDate, out dateValue);
                    // Only a zero return converts the value; on failure date stays empty for this
                    // row.
                    if (ret == 0)
                    {
                        // The text format comes from ConvertDec2TextDate, not from the culture
                        // used for the report date.
                        date = ConvertHandler.ConvertDec2TextDate(dateValue);
                    }
                    MainWindow.Instance.processing.DoEvents(1);

                    // The user name follows the same five-register, 20-character scheme as the
                    // machine name, with NULs stripped and positive return codes blanking it.
                    ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy1, out b0[0], out b1[0], out b2[0], out b3[0]);
                    user = Convert.ToChar(b0[0]).ToString() +
                        Convert.ToChar(b1[0]).ToString() +
                        Convert.ToChar(b2[0]).ToString() +
                        Convert.ToChar(b3[0]).ToString();
                    ret2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy2, out b0[0], out b1[0], out b2[0], out b3[0]);
                    user = user +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    ret3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy3, out b0[0], out b1[0], out b2[0], out b3[0]);
                    user = user +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    ret4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy4, out b0[0], out b1[0], out b2[0], out b3[0]);
                    user = user +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    ret5 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy5, out b0[0], out b1[0], out b2[0], out b3[0]);
                    user = user +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    // Without this step, padding NULs would end up in the document and would also
                    // defeat the user == "" check below.
                    user = user.Replace("\0", "");
                     
                    // Until the register status of the unit is known, the behaviour of the 'No Data' is maintained
                    if (
                        ret > 0 ||
                        ret2 > 0 ||
                        ret3 > 0 ||
                        ret4 > 0 ||
                        ret5 > 0)
                    {
                        // A blanked user later clears the whole row, because the empty-user check
                        // drives the other three fields.
                        user = "";
                    }
                    MainWindow.Instance.processing.DoEvents(1);

                    // User id, assembled like the user name from five 4-byte registers.
                    ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UserID1, out b0[0], out b1[0], out b2[0], out b3[0]);
                    id = Convert.ToChar(b0[0]).ToString() +
                        Convert.ToChar(b1[0]).ToString() +
                        Convert.ToChar(b2[0]).ToString() +
                        Convert.ToChar(b3[0]).ToString();
                    ret2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UserID2, out b0[0], out b1[0], out b2[0], out b3[0]);
                    id = id +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    ret3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UserID3, out b0[0], out b1[0], out b2[0], out b3[0]);
                    id = id +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    ret4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UserID4, out b0[0], out b1[0], out b2[0], out b3[0]);
                    id = id +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    ret5 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UserID5, out b0[0], out b1[0], out b2[0], out b3[0]);
                    id = id +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    id = id.Replace("\0", "");

                    // Until the register status of the unit is known, the behaviour of the 'No Data' is maintained
                    if (
                        ret > 0 ||
                        ret2 > 0 ||
                        ret3 > 0 ||
                        ret4 > 0 ||
                        ret5 > 0)
                    {
                        // Only the id is cleared here; the date and department are cleared only
                        // through the empty-user rule.
                        id = "";
                    }
                    MainWindow.Instance.processing.DoEvents(1);

                    // Department, assembled the same way from five registers.
                    ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Department1, out b0[0], out b1[0], out b2[0], out b3[0]);
                    department = Convert.ToChar(b0[0]).ToString() +
                        Convert.ToChar(b1[0]).ToString() +
                        Convert.ToChar(b2[0]).ToString() +
                        Convert.ToChar(b3[0]).ToString();
                    ret2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Department2, out b0[0], out b1[0], out b2[0], out b3[0]);
                    department = department +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    ret3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Department3, out b0[0], out b1[0], out b2[0], out b3[0]);
                    department = department +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    ret4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Department4, out b0[0], out b1[0], out b2[0], out b3[0]);
                    department = department +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    ret5 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Department5, out b0[0], out b1[0], out b2[0], out b3[0]);
                    department = department +
                        Convert.ToChar(b0[0]) +
                        Convert.ToChar(b1[0]) +
                        Convert.ToChar(b2[0]) +
                        Convert.ToChar(b3[0]);
                    department = department.Replace("\0", "");

                    // Until the register status of the unit is known, the behaviour of the 'No Data' is maintained
                    if (
                        ret > 0 ||
                        ret2 > 0 ||
                        ret3 > 0 ||
                        ret4 > 0 ||
                        ret5 > 0)
                    {
                        // A failure here empties only the department; the row keeps its user, id
                        // and date.
                        department = "";
                    }

                    // Complete the placeholders
                    if (user == "")
                    {
                        // An empty user marks an unused or unreadable slot, so the row prints
                        // fully blank instead of a date with no user; e.g. if all 20 user bytes
                        // are NUL, user becomes "" and date, id and department are dropped.
                        date = "";
                        id = "";
                        department = "";
                    }
                    // All four values of this row are final at this point and go straight into the
                    // template below.
                    MainWindow.Instance.processing.DoEvents(1);

                    // Fills indexed placeholders such as "[Date3]"; this and the earlier "[Date]"
                    // replacement must run before "Date" and the other labels are translated.
                    // Otherwise the translation would rewrite the placeholder text and it would no
                    // longer match.
                    document.Replace("[Date" + dateCounter.ToString() + "]", date, true, true);
                    document.Replace("[User" + dateCounter.ToString() + "]", user, true, true);
                    document.Replace("[Id" + dateCounter.ToString() + "]", id, true, true);
                    document.Replace("[Department" + dateCounter.ToString() + "]", department, true, true);
                }

                // Data access cancelling
                ret = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.HistoryReadoutEnable, 0x00);

                // Translate the Title of the document
                document.Replace("History", CultureHandler.GetText("History"), true, true);
                // Label translations run only after all data is inserted, and each one is a
                // case-sensitive whole-word replacement over the entire document.
                document.Replace("Data valid for", CultureHandler.GetText("Data valid for"), true, true);
                document.Replace("Acknowledge of confirmation", CultureHandler.GetText("Acknowledge of confirmation"), true, true);

                // Translate the description placeholders
                document.Replace("Date", CultureHandler.GetText("Date"), true, true);
                // Because "[User1]" and the others were already replaced, only the standalone
                // column headings are left to match these label words.
                document.Replace("User", CultureHandler.GetText("User"), true, true);
                document.Replace("Id", CultureHandler.GetText("Id"), true, true);
                document.Replace("Department", CultureHandler.GetText("Department"), true, true);
                // Hidden before the modal dialog so the overlay does not sit over it.
                MainWindow.Instance.processing.Hide();

                // The WPF SaveFileDialog returns a nullable bool from ShowDialog, hence the
                // comparison with true.
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dlg.RestoreDirectory = false;
                // The filter string alternates between a display text and a pattern, separated by
                // '|', giving a PDF entry followed by an all-files entry.
                dlg.Filter = CultureHandler.GetText("PDF file") + " (*.pdf)|*.pdf|" + CultureHandler.GetText("Show all files") + " (*.*)|*.*";
                // The default name is the translated "History", the trimmed machine name and the
                // short date; if the name was blanked, this leaves two spaces in the middle.
                string filePath = CultureHandler.GetText("History");
                filePath = filePath + " " + machineString.TrimEnd(' ');
                dlg.FileName = filePath + " " + DateTime.Now.ToShortDateString();
                // Short date formats can contain characters such as '/', so the suggested name is
                // passed through EliminateInvalidPathCharacters before the dialog shows it.
                dlg.FileName = ConvertHandler.EliminateInvalidPathCharacters(dlg.FileName);
                dlg.Title = CultureHandler.GetText("Save as");
                if (dlg.ShowDialog() == true)
                {
                    try
                    {
                        // Spire.Doc converts the filled Word document to PDF while saving.
                        document.SaveToFile(dlg.FileName, Spire.Doc.FileFormat.PDF);
                    }
                    catch
                    {
                        // Every exception from saving lands here and shows the same "occupied"
                        // message, whatever the actual cause.
                        MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("The file is occupied by another application."));
                    }
                }
            }
            else
            {
                // Shown when there is neither a serial connection nor demo mode; no template is
                // loaded in that case.
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
            }

        }

        /// <summary>
        /// The check box and radio button handlers below are referenced by the layout, but their
        /// bodies are empty, so those controls have no effect on the report built above.
        /// </summary>
        private void CheckBoxFunction_SafetyReport_Click(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBoxFunction_Certificate_Click(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBoxFunction_Declaration_Click(object sender, RoutedEventArgs e)
        {
        }

        private void RadioButtonCompleteHistory_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void RadioButtonPeriod_Checked(object sender, RoutedEventArgs e)
        {
        }
        #endregion Buttons

        #endregion User Interface Events
    }
}
