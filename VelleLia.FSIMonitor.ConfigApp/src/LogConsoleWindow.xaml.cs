using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for LogConsoleWindow.xaml
    /// </summary>
    public partial class LogConsoleWindow : Window
    {
        //========================================================================================
        #region Constant and Static Fields

        /// <summary>
        /// Debug Verbosity Element for Debug Console
        /// </summary>
        private static BooleanSwitch verbose = new BooleanSwitch("LogConsoleWindow.Verbose", "Tracing for the debug console window");

        /// <summary>
        /// Debug Verbosity Element to include System namespaces when searching for diagnostic switches
        /// </summary>
        private static BooleanSwitch searchSystemNamespace = new BooleanSwitch("LogConsoleWindow.SearchSystemNamespace", "Include System namespaces when searching for diagnostic switches");

        #endregion

        //========================================================================================
        #region Fields

        /// <summary>
        /// Console Out Writer Value
        /// </summary>
        private TextBoxStreamWriter writerOutput;

        /// <summary>
        /// Console Error Writer Value
        /// </summary>
        private TextBoxStreamWriter writerError;

        /// <summary>
        /// Trace Writer Value
        /// </summary>
        private TextBoxStreamWriter writerTrace;

        /// <summary>
        /// Tracer for LogConsoleWindow instance.
        /// </summary>
        private TextWriterTraceListener traceListener;

        #endregion

        //========================================================================================
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LogConsoleWindow()
        {
            InitializeComponent();
        }

        #endregion

        //========================================================================================
        #region Event Methods

        private void LogConsoleWindow_VisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                Connect();
            }
            else
            {
                Disconnect();
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Disconnect can be called more than once, because each member is nulled after
            // disposal and each step is guarded by a null check.
            Disconnect();
            base.OnClosing(e);
        }

        private void Connect()
        {
            // Connect runs on every show. Disconnecting first keeps repeated shows from stacking
            // trace listeners or leaking writers.
            Disconnect();

            // Output
            writerOutput = new TextBoxStreamWriter(this.txtBoxOutput);
            // Output and Error show timestamps by default. Trace keeps the writer defaults: no
            // timestamp, thread ID on.
            writerOutput.Timestamp = true;
            Console.SetOut(writerOutput);

            // Error
            writerError = new TextBoxStreamWriter(this.txtBoxError);
            writerError.Timestamp = true;
            Console.SetError(writerError);

            // Trace
            writerTrace = new TextBoxStreamWriter(this.txtBoxTrace);
            traceListener = new TextWriterTraceListener(writerTrace);
            Trace.Listeners.Add(traceListener);

            // The writers start with capture off. Capture is turned on for all three once they
            // exist, and the menu check is turned back on even if it was cleared before the window
            // was hidden.
            CaptureOutput = true;
        }

        private void Disconnect()
        {
            // Capture is stopped before anything is disposed, so no more lines are posted to the
            // text boxes.
            CaptureOutput = false;

            // Output
            if (writerOutput != null)
            {
                // The console is pointed back at the standard stream before the old writer is
                // disposed, so no console write lands on a disposed writer. AutoFlush keeps
                // restored output from sitting in a buffer.
                Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
                writerOutput.Dispose();
                writerOutput = null;
            }

            // Error
            if (writerError != null)
            {
                Console.SetError(new StreamWriter(Console.OpenStandardError()) { AutoFlush = true });
                writerError.Dispose();
                writerError = null;
            }

            // Trace
            if (traceListener != null)
            {
                // The listener is removed before it is disposed, so Trace never writes through a
                // disposed listener.
                Trace.Listeners.Remove(traceListener);
                traceListener.Dispose();
                traceListener = null;
            }
            if (writerTrace != null)
            {
                writerTrace.Dispose();
                writerTrace = null;
            }
        }

        #endregion

        //========================================================================================
        #region Event Handlers

        /// <summary>
        /// Click event for the Save As menu item
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_File_SaveAs_Click(object sender, RoutedEventArgs e)
        {
            TextBox txtBox = CurrentTextBox();
            if (txtBox == null)
            {
                return;
            }

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.AddExtension = true;
            saveFile.DefaultExt = "txt";
            saveFile.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFile.FilterIndex = 1;
            saveFile.OverwritePrompt = true;
            saveFile.CheckPathExists = true;
            saveFile.RestoreDirectory = true;

            TabItem tabItem = (TabItem)tabControl1.SelectedItem;
            // The time has no colons because they are not allowed in Windows file names. The tab
            // header is added after it, and AddExtension supplies ".txt".
            saveFile.FileName = String.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd HHmmss"), tabItem.Header.ToString());

            bool? result = saveFile.ShowDialog();
            if (result.HasValue && result.Value)
            {
                // While capture is on, this message goes to the Output tab, not to the file.
                Console.WriteLine("Saving to file {0}", saveFile.FileName);
                using (StreamWriter streamWriter = new StreamWriter(saveFile.FileName))
                {
                    streamWriter.Write(txtBox.Text);
                    streamWriter.Close();
                }
            }
        }

        /// <summary>
        /// Click event for the Force GC menu item
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_File_ForceGC_Click(object sender, RoutedEventArgs e)
        {
            // GetTotalMemory(false) does not wait for a collection, so both readings are
            // estimates. Other threads can allocate between them, so the difference can be zero or
            // negative. For example, 5,000,000 before and 3,200,000 after prints 1800000.
            long bytesInUse = GC.GetTotalMemory(false);
            Console.WriteLine("Forcing garbage collection");
            GC.Collect();
            long bytesAfterGC = GC.GetTotalMemory(false);
            Console.WriteLine("Collected {0}bytes of memory", bytesInUse - bytesAfterGC);
        }

        /// <summary>
        /// Click event for the Capture menu item
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_File_Capture_Click(object sender, RoutedEventArgs e)
        {
            // A checkable MenuItem has already toggled IsChecked by the time Click is raised, so
            // its new state is applied directly.
            CaptureOutput = Menu_File_Capture.IsChecked;
        }

        /// <summary>
        /// Click event for the Exit menu item
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_File_Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Click event for the Copy menu item
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_Edit_Copy_Click(object sender, RoutedEventArgs e)
        {
            TextBox txtBox = CurrentTextBox();
            if (txtBox != null)
            {
                if (txtBox.SelectionLength > 0)
                {
                    // Copies the selection when there is one, otherwise the whole tab's text.
                    Clipboard.SetText(txtBox.SelectedText);
                }
                else
                {
                    Clipboard.SetText(txtBox.Text);
                }
            }
        }

        /// <summary>
        /// Click event for the Clear Display menu item
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_Edit_ClearDisplay_Click(object sender, RoutedEventArgs e)
        {
            TextBox txtBox = CurrentTextBox();
            if (txtBox != null)
            {
                // Only the selected tab is cleared. Lines already queued to the Dispatcher still
                // append afterwards.
                txtBox.Text = String.Empty;
            }
        }

        /// <summary>
        /// Event for when the Options menu opens. Enables/disables items where applicable.
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_Options_Opening(object sender, EventArgs e)
        {
            TextBox txtBox = CurrentTextBox();
            bool bTimestampEnabled = false;
            bool bThreadIdEnabled = false;

            // Tags are cleared and the items stay disabled unless the selected tab's TextBox
            // carries a writer. The click handlers read the writer from these Tags.
            Menu_Options_Timestamp.Tag = false;
            Menu_Options_ThreadId.Tag = false;

            if (txtBox != null)
            {
                TextBoxStreamWriter txtWriter = txtBox.Tag as TextBoxStreamWriter;
                if (txtWriter != null)
                {
                    Menu_Options_Timestamp.IsChecked = txtWriter.Timestamp;
                    Menu_Options_Timestamp.Tag = txtWriter;
                    bTimestampEnabled = true;
                    Menu_Options_ThreadId.IsChecked = txtWriter.ThreadIdName;
                    Menu_Options_ThreadId.Tag = txtWriter;
                    bThreadIdEnabled = true;
                }
            }
            Menu_Options_Timestamp.IsEnabled = bTimestampEnabled;
            Menu_Options_ThreadId.IsEnabled = bThreadIdEnabled;
        }

        /// <summary>
        /// Click event for the Timestamp menu item
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_Options_Timestamp_Click(object sender, RoutedEventArgs e)
        {
            TextBoxStreamWriter txtWriter = Menu_Options_Timestamp.Tag as TextBoxStreamWriter;
            // This affects only the writer of the tab selected when the menu opened, and only
            // lines started after the change.
            txtWriter.Timestamp = !txtWriter.Timestamp;
            Menu_Options_Timestamp.IsChecked = txtWriter.Timestamp;
        }

        /// <summary>
        /// Click event for Thread ID menu item
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_Options_ThreadId_Click(object sender, RoutedEventArgs e)
        {
            TextBoxStreamWriter txtWriter = Menu_Options_ThreadId.Tag as TextBoxStreamWriter;
            txtWriter.ThreadIdName = !txtWriter.ThreadIdName;
            Menu_Options_ThreadId.IsChecked = txtWriter.ThreadIdName;
        }

        /// <summary>
        /// Event for when the diagnostic switches menu opens. Populates the menu if required.
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_Options_Diagnostic_Switches_Opening(object sender, EventArgs e)
        {
            // Only the "Search Again..." item and its separator are present until the first search
            // adds assembly submenus, so the first opening runs a search automatically.
            if (Menu_Options_Diagnostic_Switches.Items.Count <= 2)
            {
                Menu_Options_Diagnostic_Search_Click(sender, e as RoutedEventArgs);
            }
        }

        /// <summary>
        /// Click event for the Diagnostic Switches Search menu item. Searches the loaded assemblies for
        /// static diagnostic switches.
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_Options_Diagnostic_Search_Click(object sender, RoutedEventArgs e)
        {
            // Diagnostic stopwatch to report how long it takes to load the assemblies and search for them.
            Stopwatch stopWatch = new Stopwatch();
            RoutedEventHandler handler = new RoutedEventHandler(booleanSwitchMenuItem_Click);

            // Set cursor to hour glass while performing operation
            Cursor saveCursor = Cursor;
            Cursor = Cursors.Wait;

            stopWatch.Start();
            if (verbose.Enabled)
            {
                Console.WriteLine("Searching for diagnostic switches");
            }

            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                string assemblyName = assembly.GetName().Name;
                if (verbose.Enabled)
                {
                    Console.WriteLine("Searching assembly {0} for diagnostic switches", assemblyName);
                }

                try
                {
                    // Search assembly
                    foreach (Type type in assembly.GetTypes())
                    {
                        // This is a plain prefix test on the full type name, so any type whose
                        // name begins with "System" is skipped unless the switch is on.
                        if (!type.FullName.StartsWith("System") || searchSystemNamespace.Enabled)
                        {
                            // Search type
                            foreach (FieldInfo fieldInfo in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                            {
                                // Only fields declared exactly as BooleanSwitch match. Fields of
                                // other switch types or derived types are not listed.
                                if (fieldInfo.FieldType == typeof(BooleanSwitch))
                                {
                                    try
                                    {
                                        MenuItem assemblyMenuItem = null;
                                        MenuItem menuItem = null;
                                        // Reading a static field can run the type's static
                                        // initializer. Any exception it throws is caught per
                                        // field, so the remaining fields are still searched.
                                        BooleanSwitch booleanSwitch = (BooleanSwitch)fieldInfo.GetValue(null);
                                        if (booleanSwitch != null)
                                        {
                                            // Create/find the assembly menu item
                                            if (assemblyMenuItem == null)
                                            {
                                                // The lookup matches on header text and searches the
                                                // whole submenu tree recursively, returning the
                                                // first match.
                                                menuItem = getMenuItem(Menu_Options_Diagnostic_Switches, assemblyName);
                                                if (menuItem == null)
                                                {
                                                    // Create Assembly menu item
                                                    assemblyMenuItem = new MenuItem();
                                                    assemblyMenuItem.Name = "";
                                                    assemblyMenuItem.Header = assemblyName;
                                                    Menu_Options_Diagnostic_Switches.Items.Add(assemblyMenuItem);
                                                }
                                                else
                                                {
                                                    assemblyMenuItem = menuItem;
                                                }
                                            }
                                            // Create/find the BooleanSwitch menu item
                                            menuItem = getMenuItem(assemblyMenuItem, booleanSwitch.DisplayName);
                                            if (menuItem == null)
                                            {
                                                MenuItem newMenuItem = new MenuItem();
                                                newMenuItem.Name = "";
                                                newMenuItem.Header = booleanSwitch.DisplayName;
                                                newMenuItem.ToolTip = String.Format("Class: {0}\nDescription: {1}", type.FullName, booleanSwitch.Description);
                                                newMenuItem.IsCheckable = true;
                                                newMenuItem.IsChecked = booleanSwitch.Enabled;
                                                newMenuItem.Tag = booleanSwitch;
                                                newMenuItem.Click += handler;
                                                assemblyMenuItem.Items.Add(newMenuItem);
                                            }
                                            else
                                            {
                                                // A repeated search leaves existing items in place
                                                // and only refreshes their check marks from the
                                                // current switch state.
                                                menuItem.IsChecked = booleanSwitch.Enabled;
                                            }
                                        }
                                    }
                                    catch (Exception fieldLoadException)
                                    {
                                        Console.Error.WriteLine("Exception while loading diagnostic switch {0}.\n{1}", fieldInfo.Name, fieldLoadException.Message);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception typeLoadException)
                {
                    Console.Error.WriteLine("Exception while loading types from assembly {0}.\n{1}", assembly.GetName().Name, typeLoadException.Message);
                }
            }
            stopWatch.Stop();
            if (verbose.Enabled)
            {
                Console.WriteLine("Searching for diagnostic switches took {0}ms", stopWatch.ElapsedMilliseconds);
            }

            // Restore cursor to prior display
            Cursor = saveCursor;
        }

        /// <summary>
        /// Click event for the AlwaysOnTop menu item.
        /// </summary>
        /// <param name="sender">Specifies the source of this event.</param>
        /// <param name="e">Specifies the arguments of this event.</param>
        private void Menu_Options_AlwaysOnTop_Click(object sender, RoutedEventArgs e)
        {
            Topmost = Menu_Options_AlwaysOnTop.IsChecked;
        }

        #endregion

        //========================================================================================
        #region Methods

        private MenuItem getMenuItem(MenuItem menuItem, string name)
        {
            MenuItem item = null;
            bool bFound = false;
            // Depth-first search that stops at the first item whose Header equals name. Separators
            // are skipped by OfType, and null is returned when nothing matches.
            foreach (MenuItem currentItem in menuItem.Items.OfType<MenuItem>())
            {
                if ((string)currentItem.Header == name)
                {
                    item = currentItem;
                    bFound = true;
                }
                else if (currentItem.Items.Count > 0)
                {
                    item = getMenuItem(currentItem, name);
                    if (item != null)
                    {
                        bFound = true;
                    }
                }

                if (bFound)
                {
                    break;
                }
            }
            return item;
        }

        private void booleanSwitchMenuItem_Click(object sender, EventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem.Tag != null)
            {
                try
                {
                    (menuItem.Tag as BooleanSwitch).Enabled = !(menuItem.Tag as BooleanSwitch).Enabled;
                    // WPF toggles a checkable item before raising Click. The check mark is reset
                    // from the switch itself, so it shows the real state.
                    menuItem.IsChecked = (menuItem.Tag as BooleanSwitch).Enabled;
                }
                catch (Exception toggleException)
                {
                    Console.Error.WriteLine("Exception toggling BooleanSwitch\n{0}", toggleException.Message);
                }
            }
        }

        /// <summary>
        /// Measures which textbox component is currently selected (Output, Error or Trace).
        /// </summary>
        /// <returns>TextBox component representing the current textbox.</returns>
        private TextBox CurrentTextBox()
        {
            TextBox txtBox = null;
            // Returns null if no known tab is selected. Callers treat null as "do nothing".
            if (tabControl1.SelectedItem == tabOutput)
            {
                txtBox = this.txtBoxOutput;
            }
            else if (tabControl1.SelectedItem == tabError)
            {
                txtBox = this.txtBoxError;
            }
            else if (tabControl1.SelectedItem == tabTrace)
            {
                txtBox = this.txtBoxTrace;
            }
            return txtBox;
        }

        #endregion

        //========================================================================================
        #region Auto Properties

        /// <summary>
        /// Gets/Sets whether or not output capturing is on.
        /// </summary>
        private bool CaptureOutput
        {
            // The menu check mark is the single stored copy of the capture state. The setter
            // pushes it to whichever writers currently exist.
            get { return Menu_File_Capture.IsChecked; }
            set
            {
                Menu_File_Capture.IsChecked = value;
                if (writerOutput != null)
                {
                    writerOutput.Capture = value;
                }
                if (writerError != null)
                {
                    writerError.Capture = value;
                }
                if (writerTrace != null)
                {
                    writerTrace.Capture = value;
                }
            }
        }
        #endregion


        class TextBoxStreamWriter : TextWriter
        {
            /// <summary>
            /// Maximum length in characters of a single line in the writer.
            /// </summary>
            private const int MaxLineLength = 256;

            /// <summary>
            /// TextBox component that received written output.
            /// </summary>
            private TextBox output = null;

            /// <summary>
            /// Line buffer for text written, but not flushed.
            /// </summary>
            private StringBuilder line = null;

            /// <summary>
            /// Whether or not the writer is currently capturing output to the component.
            /// </summary>
            private bool capture = false;

            /// <summary>
            /// Whether or not the writer is currently prepending time to the captured output.
            /// </summary>
            private bool prependTime = false;

            /// <summary>
            /// Whether or not the writer is currently prepending thread IDs to the captured output.
            /// </summary>
            private bool prependThreadId = true;

            /// <summary>
            /// Whether or not output should be prended with timestamp/threadid, should the next
            /// character be written to the line.
            /// </summary>
            private bool newline = true;

            /// <summary>
            /// Constructs a TextBoxStreamWriter that utilizes the given TextBox component for output
            /// and capturing to false by default.
            /// </summary>
            /// <param name="output">Reference to a TextBox component that will have the written output echoed.</param>
            public TextBoxStreamWriter(TextBox output)
            {
                this.output = output;
                // The Options menu finds a tab's writer through this Tag.
                this.output.Tag = this;
                // Capacity and maximum capacity are both MaxLineLength, so appending past 256
                // characters throws ArgumentOutOfRangeException. Write relies on that exception to
                // split long lines.
                this.line = new StringBuilder(MaxLineLength, MaxLineLength);
            }

            /// <summary>
            /// Gets/Sets the whether or not output is captured to the writer.
            /// </summary>
            public bool Capture
            {
                get { return this.capture; }
                set
                {
                    this.capture = value;
                }
            }

            /// <summary>
            /// Gets/Sets if the thread id should be brought to the beginning of each line of message
            /// written to the writer.
            /// </summary>
            public bool ThreadIdName
            {
                get { return this.prependThreadId; }
                set
                {
                    this.prependThreadId = value;
                }
            }

            /// <summary>
            /// Gets/Sets if the local time should be applied to the beginning of each line
            /// of message written to the writer.
            /// </summary>
            public bool Timestamp
            {
                get { return this.prependTime; }
                set
                {
                    this.prependTime = value;
                }
            }

            /// <summary>
            /// Writes a single character value out to the underlying TextBox component. Objects are 
            /// written to the component by building up a line in the memory of the writer with the
            /// corresponding data about the line.
            /// </summary>
            /// <param name="value">Character value to write.</param>
            public override void Write(char value)
            {
                try
                {
                    if (value == '\n')
                    {
                        // The end of line has been populated, flush it and reset
                        // newline signal.
                        if (line.Length == 0 || line[line.Length-1] != '\r')
                        {
                            // If we get a line feed, prefix it with a carraige return if it's not a Windows new line.
                            if ((line.MaxCapacity - line.Length) < 1)
                            {
                                FlushLine();
                            }
                            line.Append('\r');
                        }
                        line.Append(value);
                        FlushLine();
                        this.newline = true;
                    }
                    else
                    {
                        // The prefix is added only at the true start of a logical line. newline is
                        // set only after a '\n', and overflow flushes leave it false.
                        if (line.Length == 0 && newline)
                        {
                            // This is the beginning of a new line
                            // it should be proceeded with timestamp/threadid
                            // information.
                            DateTime date = DateTime.Now;

                            // Prepend time, if required.
                            if (prependTime)
                            {
                                // Add timestamp to the beginning of the line.
                                line.AppendFormat("{0:D2}:{1:D2}:{2:D2}.{3:D3} ", date.Hour, date.Minute, date.Second, date.Millisecond);
                            }
                            // Prepend thread ID, if required.
                            if (prependThreadId)
                            {
                                // With both options on, an extra space separates the prefixes,
                                // e.g. "09:05:03.007  [Main 1] ". A thread with no name gives "[
                                // 7] ".
                                if (line.Length > 0)
                                {
                                    line.AppendFormat(" ");
                                }
                                line.AppendFormat("[{0} {1}] ", Thread.CurrentThread.Name, Thread.CurrentThread.ManagedThreadId);
                            }
                            // Reset the newline signal
                            newline = false;
                        }
                        
                        line.Append(value);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Adding the data to the line takes it past the maximum capacity of the
                    // line, simply flush it and start a new one.
                    FlushLine();
                    line.Append(value);
                }
                base.Write(value);
            }

            public override Encoding Encoding
            {
                // The encoding is only reported. Text reaches the TextBox as strings, so it is
                // never encoded here.
                get { return Encoding.UTF8; }
            }

            private void FlushLine()
            {
                if (capture)
                {
                    // The text is copied to a string before the buffer is reset, because the
                    // delegate runs later on the UI thread.
                    string newLine = line.ToString();
                    Action appendTextAction = delegate
                    {
                        output.AppendText(newLine);
                    };
                    // Writes can arrive from any thread, so the TextBox is only touched through
                    // its Dispatcher.
                    output.Dispatcher.BeginInvoke(appendTextAction);
                }
                // The buffer is emptied even when capture is off, so output written while capture
                // is off is dropped, not kept for later.
                line.Length = 0;
            }
        }

    }
}
