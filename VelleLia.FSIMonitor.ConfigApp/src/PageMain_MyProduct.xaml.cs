/*
 * A collapsible side panel that shows identification and status data read from the connected unit.
 * Update_Delegate makes a series of synchronous reads through
 * MainWindow.Instance.CurrentSerialCom, turns the returned words into display strings, then queues
 * one dispatcher callback that writes them all into the text blocks. The rest of the class slides
 * the panel between an expanded and a collapsed position by animating its Margin. Two
 * DispatcherTimers hold back the swap of icons and heading text until the slide has had time to
 * finish. The visibility of textblockVertical doubles as the record of which state the panel is
 * in, and the LeftMargin setter reads it to re-apply that state at once.
 */
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.SerialCom;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System;
using System.Windows.Media;
using System.ComponentModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class PageMain_MyProduct : UserControl
    {
        /// <summary>
        /// Fires once after an expand slide (it stops itself on its first tick) to reveal
        /// imageHide.
        /// </summary>
        DispatcherTimer dispatcherTimerShow = new DispatcherTimer();
        /// <summary>
        /// Fires once after a collapse slide to switch icons and heading text to the collapsed
        /// layout.
        /// </summary>
        DispatcherTimer dispatcherTimerHide = new DispatcherTimer();

        /// <summary>
        /// Left margin of the expanded position; the collapsed position is derived from it by
        /// subtracting maxWidth - minWidth.
        /// </summary>
        private double leftMargin;

        /// <summary>
        /// With 313 and 48 the panel slides by 265 px, so when collapsed its right edge sits at
        /// leftMargin + 48 and only that 48 px strip stays past the expanded left edge.
        /// </summary>
        private int maxWidth = 313;
        private int minWidth = 48;
        /// <summary>
        /// Length of both slides in milliseconds, also used as the timer interval so the visual
        /// swap happens as the slide ends.
        /// </summary>
        private int slideTime = 250;
        public PageMain_MyProduct()
        {
            BrushConverter bc = new BrushConverter();
            InitializeComponent();

            // App.ColourMyProductBg is parsed by BrushConverter, so it must be a string the
            // converter accepts or ConvertFrom throws.
            gridMain.Background = (Brush)bc.ConvertFrom(App.ColourMyProductBg);

            // In the designer the panel is left expanded with no animation or timers.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                imageShow.Visibility = Visibility.Hidden;
                imageHide.Visibility = Visibility.Visible;
                // The width is fixed at the expanded size; collapsing only moves the margin, it
                // never changes Width.
                Width = maxWidth;
                // Starts the panel collapsed with the normal 250 ms slide; leftMargin is still 0
                // here, so the margin goes from 0 to -265 and the hide timer then flips icons and
                // text to the collapsed layout.
                item_Hide_MouseUp(null, null);
            }
        }
        #region methods

        /// <summary>
        /// Reads every shown value from the unit in sequence on the calling thread, then hands all
        /// results to one BeginInvoke so the text blocks are written on MainWindow's dispatcher. A
        /// GetValue result of 0 counts as success; for a failed read the field is shown empty, or
        /// as 0 days for the proof test.
        /// </summary>
        public void Update_Delegate()
        {
            byte data00;
            byte data01;
            byte data02;
            byte data03;
            string machine = "";
            int value;
            string serial;
            string part;
            string prePart;
            string postPart;
            string codeKey = "";
            string productionDate;
            int error = 0;
            int error2 = 0;
            int error3 = 0;
            int error4 = 0;
            int error5 = 0;
            int prooftest;
            int multiTurnRes;
            int singleTurnRes;
            string resolution;
            Visibility resolutionVisibility = Visibility.Hidden;
            string temperature;
            uint rawPosition;
            string rawPositionLsb;
            string commissioningDate;
            string lastConfigured;
            string lastConfiguredBy;
            data00 = 0;
            data01 = 0;
            data02 = 0;
            data03 = 0;
            // Text fields arrive as 4-byte words; the five SetupIdentification words give up to 20
            // characters, taken in order data00 to data03.
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification1, out data00, out data01, out data02, out data03);
            // Convert.ToChar maps each byte to the char with the same code, so zero bytes become
            // '\0' and are stripped afterwards.
            machine = Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification2, out data00, out data01, out data02, out data03);
            machine += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification3, out data00, out data01, out data02, out data03);
            machine += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification4, out data00, out data01, out data02, out data03);
            machine += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error5 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupIdentification5, out data00, out data01, out data02, out data03);
            machine += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            // Removing '\0' drops the padding of short names, so a name of 6 characters read as 20
            // bytes becomes a 6-character string.
            machine = machine.Replace("\0", "");
            // A failure on any one of the five words blanks the whole name rather than showing a
            // partial string.
            if (error > 0 || error2 > 0 || error3 > 0 || error4 > 0 || error5 > 0)
            {
                machine = "";
            }
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitSerialnumber, out value);
            serial = "";
            if (error == 0)
            {
                serial = value.ToString();
            }
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitPartnumber, out value);
            part = "";
            if (error == 0)
            {
                // The number is right-padded with zeros to 9 digits and split 7 + 2; for example
                // 123456789 gives "1234567-89" and 1234567 gives "123456700", shown as
                // "1234567-00".
                part = value.ToString().PadRight(9, '0');
                prePart = part.Substring(0, 7);
                postPart = part.Substring(7, 2);
                part = prePart + "-" + postPart;
            }
            // The code key is built the same way from four words, up to 16 characters; after '\0'
            // removal it is also used below to decide whether resolution is shown.
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.ProductCodeKey1, out data00, out data01, out data02, out data03);
            codeKey = Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.ProductCodeKey2, out data00, out data01, out data02, out data03);
            codeKey += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.ProductCodeKey3, out data00, out data01, out data02, out data03);
            codeKey += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.ProductCodeKey4, out data00, out data01, out data02, out data03);
            codeKey += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            codeKey = codeKey.Replace("\0", "");
            if (error > 0 || error2 > 0 || error3 > 0 || error4 > 0)
            {
                codeKey = "";
            }
            // The three dates come as integers and are turned into text by
            // ConvertHandler.ConvertDec2TextDate; each is read and checked on its own.
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitProductionDate, out value);
            productionDate = "";
            if (error == 0)
            {
                productionDate = ConvertHandler.ConvertDec2TextDate(value);
            }
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitCommissioningDate, out value);
            commissioningDate = "";
            if (error == 0)
            {
                commissioningDate = ConvertHandler.ConvertDec2TextDate(value);
            }
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredDate, out value);
            lastConfigured = "";
            if (error == 0)
            {
                lastConfigured = ConvertHandler.ConvertDec2TextDate(value);
            }
            // Same five-word text scheme as the machine name, blanked if any of the five reads
            // fails.
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy1, out data00, out data01, out data02, out data03);
            lastConfiguredBy = Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy2, out data00, out data01, out data02, out data03);
            lastConfiguredBy += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy3, out data00, out data01, out data02, out data03);
            lastConfiguredBy += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy4, out data00, out data01, out data02, out data03);
            lastConfiguredBy += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            error5 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.UnitLastConfiguredBy5, out data00, out data01, out data02, out data03);
            lastConfiguredBy += Convert.ToChar(data00).ToString() + Convert.ToChar(data01).ToString() + Convert.ToChar(data02).ToString() + Convert.ToChar(data03).ToString();
            lastConfiguredBy = lastConfiguredBy.Replace("\0", "");
            if (error > 0 || error2 > 0 || error3 > 0 || error4 > 0 || error5 > 0)
            {
                lastConfiguredBy = "";
            }

            // The volatile value is a count of seconds; it is turned into whole days only when the
            // UI is written.
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.SecondsToProofTest, out value);
            prooftest = 0;
            if (error == 0)
            {
                prooftest = value;
            }
            // error2 holds the multiturn read and error the singleturn read; both must succeed
            // before any resolution text is built.
            error2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.UnitResolutionMultiturnPos1, out multiTurnRes);
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.UnitResolutionSingleturnPos1, out singleTurnRes);
            resolution = "";
            // Visible is set up front, so if either resolution read fails the row still shows,
            // with empty text.
            resolutionVisibility = Visibility.Visible;
            if (error == 0 && error2 == 0)
            {
                // The resolution row is hidden for code keys of at least 10 characters whose index
                // 8 is '9' and index 9 is '1' to '6'; for example a key with "...93" at those
                // positions hides it. The indexes refer to the key after '\0' removal.
                if (!(codeKey.Length >= (10) && codeKey[8] == '9' && (codeKey[9] == '1' || codeKey[9] == '2' || codeKey[9] == '3' || codeKey[9] == '4' || codeKey[9] == '5' || codeKey[9] == '6')))
                {
                    // Resolutions are shown in bits via ConvertHandler.GetResolutionInBits, with
                    // the word "bits" taken from CultureHandler for the current language.
                    resolution = "ST: " + ConvertHandler.GetResolutionInBits(singleTurnRes).ToString() + " " + CultureHandler.GetText("bits");
                    // A multiturn bit count of 0 or less is shown as the localized "NA" instead of
                    // a number.
                    if (ConvertHandler.GetResolutionInBits(multiTurnRes) > 0)
                    {
                        resolution += ", MT: " + ConvertHandler.GetResolutionInBits(multiTurnRes).ToString() + " " + CultureHandler.GetText("bits");
                    }
                    else
                    {
                        resolution += ", MT: " + CultureHandler.GetText("NA");
                    }
                }
                else
                {

                    resolutionVisibility = Visibility.Hidden;

                }
            }

            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.UnitTemperatureEnDatCoder, out value);
            temperature = "";

            if (error == 0)
            {
                // Only the low 16 bits are used, the two lowest are then dropped, and the rest is
                // scaled by 1/32; for example raw 3200 gives 800 after the shift and 25.0, shown
                // as "25° C".
                value = value & 0xFFFF; 
                value = value >> 2;
                double doubleTemperature = (double)value / 32;   
                // Math.Round with no mode rounds halves to even, so 25.5 shows as 26 and 26.5 also
                // shows as 26.
                value = (int)Math.Round(doubleTemperature);
                temperature = value.ToString() + "° C";
            }
            rawPosition = 0;
            rawPositionLsb = "";
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.rawPositionDataMsb, out value);
            error = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.rawPositionDataLsb, out value);
            if (error == 0)
            {
                rawPosition = (uint)value;
                rawPositionLsb = rawPosition.ToString();
            }

            // BeginInvoke queues the update and returns at once, so the text blocks change some
            // time after this method has returned; the lambda only uses locals already filled in
            // above.
            MainWindow.Instance.Dispatcher.BeginInvoke(new Action(() =>
            {
                #region MyProduct
                textblockMachine.Text = machine;
                textblockSerial.Text = serial;
                textblockPart.Text = part;
                textblockProductionDate.Text = productionDate;
                textblockCommissioningDate.Text = commissioningDate;
                textblockLastConfigured.Text = lastConfigured;
                textblockLastConfiguredBy.Text = lastConfiguredBy;
                // Integer division by 86400 seconds per day truncates, so 200000 seconds shows as
                // 2 days and anything under one day as 0.
                textblockProoftest.Text = (prooftest / 86400).ToString() + " " + CultureHandler.GetText("day(s) left");
                textblockResolution.Text = resolution;
                textblockTemperature.Text = temperature;
                textblockCodeKey.Text = codeKey;
                textblockRawDataLsb.Text = rawPositionLsb;
                // This is the only place the resolution row's visibility is set; showRectangles
                // does not touch stackPanelResolution.
                stackPanelResolution.Visibility = resolutionVisibility;
                #endregion
            }));
        }
        #endregion
        /// <summary>
        /// Setting this does not animate; it moves the panel at once to the matching position for
        /// the state it is currently in.
        /// </summary>
        public double LeftMargin
        {
            get
            {
                return leftMargin;
            }
            set
            {
                leftMargin = value;

                // A visible textblockVertical means the collapsed layout; during a collapse slide
                // it is still hidden until the hide timer fires, so a change then re-applies the
                // expanded position.
                if (this.textblockVertical.Visibility == Visibility.Visible)
                {
                    this.item_Hide_Init();
                }
                else
                {
                    this.item_Show_Init();
                }
            }
        }
        /// <summary>
        /// Expands the panel: the margin slides from the collapsed position back to leftMargin over
        /// slideTime, with the top margin fixed at 40.
        /// </summary>
        private void item_Show_MouseUp(object sender, EventArgs e)
        {
            ThicknessAnimation showItemAnimation = new ThicknessAnimation();
            // The (int) casts drop any fraction of leftMargin, so 10.7 is animated as 10.
            showItemAnimation.From = new Thickness((int)leftMargin - (maxWidth - minWidth), 40, 0, 0);
            showItemAnimation.To = new Thickness((int)leftMargin, 40, 0, 0);
            showItemAnimation.Duration = TimeSpan.FromMilliseconds(slideTime);
            // The animation finds its target through this control's Name, resolved by Begin(this)
            // below.
            Storyboard.SetTargetName(showItemAnimation, this.Name);
            Storyboard.SetTargetProperty(showItemAnimation, new PropertyPath(MarginProperty));

            Storyboard myStory = new Storyboard();
            myStory.Children.Add(showItemAnimation);

            // The timer's first tick stops it, so imageHide appears once, about when the slide
            // ends.
            dispatcherTimerShow.Tick += new EventHandler(dispatcherTimerShow_Tick);
            dispatcherTimerShow.Interval = new TimeSpan(0, 0, 0, 0, slideTime);
            dispatcherTimerShow.Start();

            // Rectangles and horizontal heading are shown before the slide starts, so the content
            // is visible while it moves in.
            showRectangles(true);
            imageShow.Visibility = Visibility.Hidden;
            textblockVertical.Visibility = Visibility.Hidden;
            textblockHorizontal.Visibility = Visibility.Visible;
            myStory.Begin(this);

        }
        /// <summary>
        /// Jumps straight to the expanded position; a 1 ms animation with From equal to To is used
        /// because an earlier storyboard holds its final Margin, which would mask a plain Margin
        /// assignment.
        /// </summary>
        void item_Show_Init()
        {
            ThicknessAnimation showItemAnimation = new ThicknessAnimation();
            showItemAnimation.From = new Thickness((int)leftMargin, 40, 0, 0);
            showItemAnimation.To = new Thickness((int)leftMargin, 40, 0, 0);
            showItemAnimation.Duration = TimeSpan.FromMilliseconds(1);
            Storyboard.SetTargetName(showItemAnimation, this.Name);
            Storyboard.SetTargetProperty(showItemAnimation, new PropertyPath(MarginProperty));

            Storyboard myStory = new Storyboard();
            myStory.Children.Add(showItemAnimation);

            dispatcherTimerShow.Tick += new EventHandler(dispatcherTimerShow_Tick);
            // The 1 ms interval makes the imageHide swap follow the jump almost at once.
            dispatcherTimerShow.Interval = new TimeSpan(0, 0, 0, 0, 1);
            dispatcherTimerShow.Start();

            showRectangles(true);
            imageShow.Visibility = Visibility.Hidden;
            textblockVertical.Visibility = Visibility.Hidden;
            textblockHorizontal.Visibility = Visibility.Visible;
            myStory.Begin(this);

        }

        /// <summary>
        /// Ends the expand sequence; imageShow and the text blocks were already switched when the
        /// slide began.
        /// </summary>
        void dispatcherTimerShow_Tick(object sender, EventArgs e)
        {
            dispatcherTimerShow.Stop();

            imageHide.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Collapses the panel: the margin slides 265 px left of leftMargin over slideTime; the
        /// constructor calls it with null arguments, which is fine since neither is read.
        /// </summary>
        private void item_Hide_MouseUp(object sender, EventArgs e)
        {
            ThicknessAnimation showItemAnimation = new ThicknessAnimation();
            showItemAnimation.From = new Thickness((int)leftMargin, 40, 0, 0);
            showItemAnimation.To = new Thickness((int)leftMargin - (maxWidth - minWidth), 40, 0, 0);
            showItemAnimation.Duration = TimeSpan.FromMilliseconds(slideTime);
            Storyboard.SetTargetName(showItemAnimation, this.Name);
            Storyboard.SetTargetProperty(showItemAnimation, new PropertyPath(MarginProperty));

            Storyboard myStory = new Storyboard();
            myStory.Children.Add(showItemAnimation);
            
            dispatcherTimerHide.Tick += new EventHandler(dispatcherTimerHide_Tick);
            dispatcherTimerHide.Interval = new TimeSpan(0, 0, 0, 0, slideTime);
            dispatcherTimerHide.Start();
          
            // Content disappears at the start of the collapse, while icons and heading text wait
            // for the hide timer.
            showRectangles(false);

            myStory.Begin(this);

        }
        /// <summary>
        /// Jumps straight to the collapsed position with the same 1 ms, From equals To animation
        /// used by item_Show_Init.
        /// </summary>
        void item_Hide_Init()
        {
            ThicknessAnimation showItemAnimation = new ThicknessAnimation();
            showItemAnimation.From = new Thickness((int)leftMargin - (maxWidth - minWidth), 40, 0, 0);
            showItemAnimation.To = new Thickness((int)leftMargin - (maxWidth - minWidth), 40, 0, 0);
            showItemAnimation.Duration = TimeSpan.FromMilliseconds(1);
            Storyboard.SetTargetName(showItemAnimation, this.Name);
            Storyboard.SetTargetProperty(showItemAnimation, new PropertyPath(MarginProperty));

            Storyboard myStory = new Storyboard();
            myStory.Children.Add(showItemAnimation);

            dispatcherTimerHide.Tick += new EventHandler(dispatcherTimerHide_Tick);
            dispatcherTimerHide.Interval = new TimeSpan(0, 0, 0, 0, 1);
            dispatcherTimerHide.Start();

            showRectangles(false);
            
            myStory.Begin(this);

        }

        /// <summary>
        /// Finishes a collapse by putting up imageShow and the vertical heading; the visible
        /// vertical heading is what later marks the panel as collapsed.
        /// </summary>
        void dispatcherTimerHide_Tick(object sender, EventArgs e)
        {
            dispatcherTimerHide.Stop();

            imageShow.Visibility = Visibility.Visible;
            imageHide.Visibility = Visibility.Hidden;
            textblockVertical.Visibility = Visibility.Visible;
            textblockHorizontal.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows or hides the 13 rectangles and the data text blocks together; textblockProoftest
        /// and textblockRawDataLsb are not in this list and keep their own visibility.
        /// </summary>
        private void showRectangles(bool show)
        {
            if (show)
            {
                Rectangle1.Visibility = Visibility.Visible;
                Rectangle2.Visibility = Visibility.Visible;
                Rectangle3.Visibility = Visibility.Visible;
                Rectangle4.Visibility = Visibility.Visible;
                Rectangle5.Visibility = Visibility.Visible;
                Rectangle6.Visibility = Visibility.Visible;
                Rectangle7.Visibility = Visibility.Visible;
                Rectangle8.Visibility = Visibility.Visible;
                Rectangle9.Visibility = Visibility.Visible;
                Rectangle10.Visibility = Visibility.Visible;
                Rectangle11.Visibility = Visibility.Visible;
                Rectangle12.Visibility = Visibility.Visible;
                Rectangle13.Visibility = Visibility.Visible;
                textblockMachine.Visibility = Visibility.Visible;
                textblockSerial.Visibility = Visibility.Visible;
                textblockProductionDate.Visibility = Visibility.Visible;
                textblockCommissioningDate.Visibility = Visibility.Visible;
                textblockLastConfigured.Visibility = Visibility.Visible;
                textblockLastConfiguredBy.Visibility = Visibility.Visible;
                textblockResolution.Visibility = Visibility.Visible;
                textblockTemperature.Visibility = Visibility.Visible;
                textblockCodeKey.Visibility = Visibility.Visible;
                textblockPart.Visibility = Visibility.Visible;
            }
            else
            {
                Rectangle1.Visibility = Visibility.Hidden;
                Rectangle2.Visibility = Visibility.Hidden;
                Rectangle3.Visibility = Visibility.Hidden;
                Rectangle4.Visibility = Visibility.Hidden;
                Rectangle5.Visibility = Visibility.Hidden;
                Rectangle6.Visibility = Visibility.Hidden;
                Rectangle7.Visibility = Visibility.Hidden;
                Rectangle8.Visibility = Visibility.Hidden;
                Rectangle9.Visibility = Visibility.Hidden;
                Rectangle10.Visibility = Visibility.Hidden;
                Rectangle11.Visibility = Visibility.Hidden;
                Rectangle12.Visibility = Visibility.Hidden;
                Rectangle13.Visibility = Visibility.Hidden;
                textblockMachine.Visibility = Visibility.Hidden;
                textblockSerial.Visibility = Visibility.Hidden;
                textblockProductionDate.Visibility = Visibility.Hidden;
                textblockCommissioningDate.Visibility = Visibility.Hidden;
                textblockLastConfigured.Visibility = Visibility.Hidden;
                textblockLastConfiguredBy.Visibility = Visibility.Hidden;
                textblockResolution.Visibility = Visibility.Hidden;
                textblockTemperature.Visibility = Visibility.Hidden;
                textblockCodeKey.Visibility = Visibility.Hidden;
                textblockPart.Visibility = Visibility.Hidden;
            }
        }
    }
}
