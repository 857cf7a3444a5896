/*
 * Draws a horizontal progress line of configuration steps into gridMain: step images joined by
 * thin rectangles, with a localized label centred under each image. Init builds a map from
 * function code to name. Outside the designer, it asks ConfigSetupHandler for the function code of
 * the configuration being edited and passes it to CreateStepLine. CreateStepLine decodes that code
 * into a set of optional middle steps and calls one of Create3Steps to Create6Steps, each of which
 * frames the chosen steps with a leading Setup image and a trailing Acknowledge image. Each
 * builder records the shown sequence in functionArray, which GetBackStepLine and GetNextStepLine
 * later search for neighbours, and picks every picture through GetStepSymbol by comparing function
 * codes with functionActive. The image and rectangle fields are reused on each build, and
 * leftMargin is reset and then advanced element by element, so the builders must run as a whole
 * after the grid is cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Configuration;
using System.ComponentModel;

using VelleLia.FSIMonitor.SerialCom;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// ConfigurationStepLine.xaml  this form shows the current configuration entity and the entire setting way
    ///      this form presents the view of the Line to show where the configuration setup is or was
    /// </summary>
    public partial class ConfigurationStepLine : UserControl
    {
        #region Variables

        /// <summary>
        /// Current connector length in pixels; CreateStepLine overwrites it with lineMinWidth or
        /// lineMaxWidth before any rectangle is sized, so this initial value is replaced before it
        /// is used.
        /// </summary>
        private  int lineWidth =90;
        /// <summary>
        /// Chosen when ActualWidth is 1100 or less, which includes the 0 width the control has
        /// before its first layout pass.
        /// </summary>
        private int lineMinWidth = 75;
        /// <summary>
        /// Chosen only when ActualWidth is above 1100 at the moment CreateStepLine runs.
        /// </summary>
        private int lineMaxWidth = 90;
        /// <summary>
        /// Thickness of each connector rectangle, shared by all five.
        /// </summary>
        private int lineHeight = 2;
        /// <summary>
        /// Used for both the width and the height of every step image; half of it, 18 by integer
        /// division, centres each label under its image.
        /// </summary>
        private int imageWidth = 36;

        /// <summary>
        /// Running x offset along the line: each builder resets it to 77, adds imageWidth after
        /// each image and lineWidth after each rectangle, so every element's left edge depends on
        /// all elements placed before it.
        /// </summary>
        private int leftMargin = 77;

        /// <summary>
        /// Natural label sizes written by the builders right after Measure and used only to centre
        /// each label; each keeps the value from the latest build that reached that label.
        /// </summary>
        private System.Windows.Size label1Size;
        private System.Windows.Size label2Size;
        private System.Windows.Size label3Size;
        private System.Windows.Size label4Size;
        private System.Windows.Size label5Size;
        private System.Windows.Size label6Size;

        /// <summary>
        /// Step images are fields reused on every rebuild rather than created anew, so the grid
        /// must be cleared before they are added again; Create3Steps uses img1 to img3 and
        /// Create6Steps all six.
        /// </summary>
        private Image img1 = new Image();
        private Image img2 = new Image();
        private Image img3 = new Image();
        private Image img4 = new Image();
        private Image img5 = new Image();
        private Image img6 = new Image();

        /// <summary>
        /// Connectors between neighbouring images; a line of n images uses the first n-1 of them,
        /// and their size and colour are set in CreateStepLine before the builders position them.
        /// </summary>
        private Rectangle rect1 = new Rectangle();
        private Rectangle rect2 = new Rectangle();
        private Rectangle rect3 = new Rectangle();
        private Rectangle rect4 = new Rectangle();
        private Rectangle rect5 = new Rectangle();

        /// <summary>
        /// Function code of the currently active step, read from preferences in CreateStepLine and
        /// compared against each image's code in GetStepSymbol to choose the active, done or
        /// pending picture.
        /// </summary>
        int functionActive;

        /// <summary>
        /// every configuration step is identified by an int. we map this code to the name using this dictionary
        /// </summary>
        Dictionary<int, string> dictionaryFunctionName;
        /// <summary>
        /// Codes of the shown line from left to right: slots 0 and 1 hold 1 and 2, both for the
        /// first image, then the middle functions, then 0x40 for the closing image; slots after
        /// that are not written by the current build.
        /// </summary>
        int[] functionArray;
        /// <summary>
        /// Length of functionArray and the bound of both search loops; seven slots exactly fit the
        /// six-image line, whose two leading codes share the first image.
        /// </summary>
        private int MaxNumberOfSteps = 7;

        #endregion

        #region Functions

        /// <summary>
        /// constructor
        /// </summary>
        public ConfigurationStepLine()
        {
            // Converts the colour string from App into a brush for the background.
            BrushConverter bc =new BrushConverter();
            // Allocated before Init because Init may call CreateStepLine, whose builders write
            // into this array.
            functionArray = new int[MaxNumberOfSteps];
            // Must come before the background assignment and Init, since gridMain only exists once
            // the XAML has been loaded here.
            this.InitializeComponent();
            // ConvertFrom returns object, hence the cast to Brush.
            gridMain.Background = (Brush)bc.ConvertFrom(App.ColourMainBg);
            // Runs before the control has been laid out, so ActualWidth is still 0 and any line
            // built now uses the short connector width.
            Init();
        }

        /// <summary>
        /// it does all the initialisation
        /// if we in desing mode, than nothing happend (otherwise the designer is getting problem)
        /// if we are in the normal mode, than we get the functions of the edited configuration and create the step line
        /// </summary>
        public void Init()
        {
            // A fresh dictionary on every call, so calling Init again does not make Add throw on
            // keys already present.
            dictionaryFunctionName = new Dictionary<int, string>();
            // Only the Standstill, EndLimits, Overspeed and Acceleration entries are read by the
            // builders; their strings become CultureHandler text keys, so renaming one, such as
            // "End limits" with its space, changes the localized text looked up.
            dictionaryFunctionName.Add((Int32)ConfigurationStepSetup.ConfigurationFunction.Init, "Init" );
            dictionaryFunctionName.Add((Int32)ConfigurationStepSetup.ConfigurationFunction.Setup, "Setup" );
            dictionaryFunctionName.Add((Int32)ConfigurationStepSetup.ConfigurationFunction.Standstill, "Standstill" );
            dictionaryFunctionName.Add((Int32)ConfigurationStepSetup.ConfigurationFunction.EndLimits, "End limits" );
            dictionaryFunctionName.Add((Int32)ConfigurationStepSetup.ConfigurationFunction.Overspeed, "Overspeed" );
            dictionaryFunctionName.Add((Int32)ConfigurationStepSetup.ConfigurationFunction.Acceleration, "Acceleration" );
            dictionaryFunctionName.Add((Int32)ConfigurationStepSetup.ConfigurationFunction.Acknowledge, "Acknowledge" );


            // In the designer only the name map is built, so the grid shows just what the XAML
            // declares.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {

                // Function code of the configuration whose id App.ConfigurationEditId holds, cast
                // to int so CreateStepLine can decode it arithmetically.
                int step = (Int32)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                // Zero or negative codes build nothing, leaving the grid as the XAML declares it.
                if (step > 0)
                {

                    CreateStepLine(step);
                }
            }
        }

        /// <summary>
        /// it gives back the step which is before the given step
        ///     it can be used to change the line appearance. mainly to get back the rectangle between two steps
        /// </summary>
        /// <param name="stepLevel">the step which is after the required step</param>
        /// <returns>the required step</returns>
        public int GetBackStepLine(int stepLevel)
        {
            // Stays -1 when stepLevel is absent or found in slot 0, which has no predecessor.
            int retVal = -1;
            // Only the first slot that matches counts; all seven slots are scanned, including any
            // the latest build did not write.
            for ( int i=0; i < MaxNumberOfSteps; i++)
            {
                if (stepLevel == functionArray[i])
                {
                    if (i > 0)
                    {
                        // Example: after Create4Steps(Standstill, Overspeed) the array starts 1,
                        // 2, Standstill, Overspeed, 0x40, so asking for 0x40 returns the Overspeed
                        // code and asking for 1 returns -1.
                        retVal = functionArray[i - 1];
                    }
                    return retVal;
                }
            }
            return retVal;
        }

        /// <summary>
        /// it gives back the step which is after the given step
        ///     it can be used to change the line appearance. mainly to get back the rectangle between two steps
        /// </summary>
        /// <param name="stepLevel">the step which is before  the required step</param>
        /// <returns>the required step</returns>
        public int GetNextStepLine(int stepLevel)
        {
            // Stays -1 when stepLevel is absent or found in the final slot 6, which has no
            // successor.
            int retVal = -1;
            for (int i = 0; i < MaxNumberOfSteps; i++)
            {
                if (stepLevel == functionArray[i])
                {
                    // A match before slot 6 returns whatever the next slot holds, even one the
                    // latest build did not write, which is 0 if no build ever wrote it; after a
                    // three-image line, asking for 0x40 reads slot 4.
                    if (i < (MaxNumberOfSteps-1))
                    {
                        retVal = functionArray[i + 1];
                    }
                    return retVal;
                }
            }
            return retVal;
        }

        /// <summary>
        /// depending on the number of steps (how many steps we have) we create the appropriate step description line
        /// </summary>
        /// <param name="stepCode">it will be decoded to find the suitable step line</param>
        public void CreateStepLine(int stepCode)
        {
            // Converts the connector colour string, once per rectangle below.
            BrushConverter bc = new BrushConverter();
            Style lbStyle = FindResource("Style_Steps_Comment") as Style;

            // Every image is made square at imageWidth, however many will be placed.
            img1.Width = imageWidth;
            img1.Height = imageWidth;
            img2.Width = imageWidth;
            img2.Height = imageWidth;
            img3.Width = imageWidth;
            img3.Height = imageWidth;
            img4.Width = imageWidth;
            img4.Height = imageWidth;
            img5.Width = imageWidth;
            img5.Height = imageWidth;
            img6.Width = imageWidth;
            img6.Height = imageWidth;

            // ActualWidth is 0 until layout has run, so a build from the constructor always gets
            // lineMinWidth; only a later call on a control wider than 1100 pixels gets
            // lineMaxWidth.
            double formsize = ActualWidth;
            if (formsize > 1100) lineWidth = lineMaxWidth;
            else lineWidth = lineMinWidth;

            // All five connectors are sized even when fewer are placed, so a later build with more
            // images finds them ready.
            rect1.Width = lineWidth;
            rect2.Width = lineWidth;
            rect3.Width = lineWidth;
            rect4.Width = lineWidth;
            rect5.Width = lineWidth;
            rect1.Height = lineHeight;
            // Each rectangle gets its own brush converted from the same App colour string.
            rect1.Fill = (Brush)bc.ConvertFrom(App.ColourConfigurationStepLine);
            rect2.Height = lineHeight;
            rect2.Fill = (Brush)bc.ConvertFrom(App.ColourConfigurationStepLine);
            rect3.Height = lineHeight;
            rect3.Fill = (Brush)bc.ConvertFrom(App.ColourConfigurationStepLine);
            rect4.Height = lineHeight;
            rect4.Fill = (Brush)bc.ConvertFrom(App.ColourConfigurationStepLine);
            rect5.Height = lineHeight;
            rect5.Fill = (Brush)bc.ConvertFrom(App.ColourConfigurationStepLine);

            // Removes the fixed Init, Setup and Acknowledge parts from the code so the remainder
            // reflects only the optional middle steps; this relies on the code from
            // ConfigSetupHandler including all three.
            stepCode -= (Int32)ConfigurationStepSetup.ConfigurationFunction.Init;
            stepCode -= (Int32)ConfigurationStepSetup.ConfigurationFunction.Setup;
            stepCode -= (Int32)ConfigurationStepSetup.ConfigurationFunction.Acknowledge;

            // Read again on every build, so the pictures reflect the stored active step at that
            // moment.
            functionActive = PreferenceHandler.GetPreferenceIx("Configuration.Function.Active", 1);

            // The quotient is treated as a bit set of middle steps, 1 Standstill, 2 EndLimits, 4
            // Overspeed, 8 Acceleration, always drawn in that order. Example: quotient 13 is 1+4+8
            // and yields Create5Steps(Standstill, Overspeed, Acceleration), giving Setup,
            // Standstill, Overspeed, Acceleration, Acknowledge.
            switch (stepCode / (Int32)ConfigurationStepSetup.ConfigurationFunction.Standstill)
            {
                // No middle step: nothing is drawn, and the grid and functionArray keep what they
                // held before.
                case 0:
                    {
                        break;
                    }
                // A single bit set means one middle step and a three-image line.
                case 1:
                    {
                        Create3Steps(ConfigurationStepSetup.ConfigurationFunction.Standstill);
                        break;
                    }
                case 2:
                    {
                        Create3Steps(ConfigurationStepSetup.ConfigurationFunction.EndLimits);
                        break;
                    }
                // Two bits set give a four-image line with the lower bit's step first.
                case 3:
                    {
                        Create4Steps(ConfigurationStepSetup.ConfigurationFunction.Standstill, ConfigurationStepSetup.ConfigurationFunction.EndLimits);
                        break;
                    }
                case 4:
                    {
                        Create3Steps(ConfigurationStepSetup.ConfigurationFunction.Overspeed);
                        break;
                    }
                case 5:
                    {
                        Create4Steps(ConfigurationStepSetup.ConfigurationFunction.Standstill, ConfigurationStepSetup.ConfigurationFunction.Overspeed);
                        break;
                    }
                case 6:
                    {
                        Create4Steps(ConfigurationStepSetup.ConfigurationFunction.EndLimits, ConfigurationStepSetup.ConfigurationFunction.Overspeed);
                        break;
                    }
                // Three bits set give a five-image line.
                case 7:
                    {
                        Create5Steps(ConfigurationStepSetup.ConfigurationFunction.Standstill, ConfigurationStepSetup.ConfigurationFunction.EndLimits, ConfigurationStepSetup.ConfigurationFunction.Overspeed);
                        break;
                    }
                case 8:
                    {
                        Create3Steps(ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                        break;
                    }
                case 9:
                    {
                        Create4Steps(ConfigurationStepSetup.ConfigurationFunction.Standstill, ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                        break;
                    }
                case 10:
                    {
                        Create4Steps(ConfigurationStepSetup.ConfigurationFunction.EndLimits, ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                        break;
                    }
                case 11:
                    {
                        Create5Steps(ConfigurationStepSetup.ConfigurationFunction.Standstill, ConfigurationStepSetup.ConfigurationFunction.EndLimits, ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                        break;
                    }
                case 12:
                    {
                        Create4Steps(ConfigurationStepSetup.ConfigurationFunction.Overspeed, ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                        break;
                    }
                case 13:
                    {
                        Create5Steps(ConfigurationStepSetup.ConfigurationFunction.Standstill, ConfigurationStepSetup.ConfigurationFunction.Overspeed, ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                        break;
                    }
                case 14:
                    {
                        Create5Steps(ConfigurationStepSetup.ConfigurationFunction.EndLimits, ConfigurationStepSetup.ConfigurationFunction.Overspeed, ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                        break;
                    }
                // All four bits set give the only six-image line, which fills every slot of
                // functionArray.
                case 15:
                    {
                        Create6Steps(ConfigurationStepSetup.ConfigurationFunction.Standstill, ConfigurationStepSetup.ConfigurationFunction.EndLimits, ConfigurationStepSetup.ConfigurationFunction.Overspeed, ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                        break;
                    }
                // Quotients above 15 or below 0 fall here and draw nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// if we create 3 steps
        /// </summary>
        /// <param name="stepFunction">decides which config step we want to present</param>
        private void Create3Steps( ConfigurationStepSetup.ConfigurationFunction stepFunction )
        {
            BrushConverter bc = new BrushConverter();
            // Label style for this line; it is assigned before Measure so the measured width
            // reflects the styled font.
            Style lbStyle = FindResource("Style_Steps") as Style;

            Label lb1 = new Label();
            Label lb2 = new Label();
            Label lb3 = new Label();

            // everything is set in a grid
            leftMargin = 77;

            // leftMargin was just reset to 77, so the line always starts at the same x position
            // whatever an earlier build left there.
            lb1.Height = 28;
            lb1.HorizontalAlignment = HorizontalAlignment.Left;
            lb1.VerticalAlignment = VerticalAlignment.Center;
            lb1.Style = lbStyle;

            lb2.Height = 28;
            lb2.HorizontalAlignment = HorizontalAlignment.Left;
            lb2.VerticalAlignment = VerticalAlignment.Center;
            lb2.Style = lbStyle;

            lb3.Height = 28;
            lb3.HorizontalAlignment = HorizontalAlignment.Left;
            lb3.VerticalAlignment = VerticalAlignment.Center;
            lb3.Style = lbStyle;

            // Only the middle name comes from the map; an unmapped stepFunction makes the indexer
            // throw KeyNotFoundException before anything is cleared.
            string name3 = dictionaryFunctionName[(int)stepFunction];
            // Sequence becomes 1, 2, stepFunction, 0x40 for GetBackStepLine and GetNextStepLine;
            // slots 4 to 6 are not written here.
            functionArray[0] = 1;
            functionArray[1] = 2;
            functionArray[2] = (Int32)stepFunction;
            functionArray[3] = 0x40;

            // Removes the previous line; the reused image and rectangle fields would fail to be
            // added again while still children of the grid.
            gridMain.Children.Clear();

            // we set the picture depending on the activity
            if (functionActive == 1) img1.Source = new BitmapImage(new Uri(GetStepSymbol(1, 1), UriKind.Relative));
            else img1.Source = new BitmapImage(new Uri(GetStepSymbol(1, 2), UriKind.Relative));

            // The picture chosen above covers codes 1 and 2 together: with functionActive 1 it
            // uses code 1 and shows steps_active_1, otherwise code 2 shows steps_active_1 when
            // functionActive is 2, steps_done when it is above 2 and steps_1 when below. Images
            // and rectangles sit in row 1 and labels in row 2, spaced by margins.
            Grid.SetRow(img1, 1);
            Grid.SetColumn(img1, 0);
            img1.Margin = new Thickness(leftMargin, 0, 0, 0);
            img1.HorizontalAlignment = HorizontalAlignment.Left;
            img1.VerticalAlignment = VerticalAlignment.Center;
            gridMain.Children.Add(img1);

            // Tag keeps the untranslated key, and Content gets the text CultureHandler returns for
            // it.
            lb1.Tag = "Setup" ;
            lb1.Content = CultureHandler.GetText(lb1.Tag.ToString());
            // Measuring with unlimited space fills DesiredSize with the label's natural size,
            // needed here because the label has not been laid out yet.
            lb1.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label1Size = lb1.DesiredSize;
            // Centres the label under its image: left = leftMargin + 18 - half the label width;
            // for example a 60-pixel label at leftMargin 77 starts at 77+18-30 = 65, and the -5
            // top margin pulls it up toward the images.
            lb1.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label1Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb1, 2);
            Grid.SetColumn(lb1, 1);
            gridMain.Children.Add(lb1);
            // Moves to the image's right edge so the connector starts where the image ends.
            leftMargin += imageWidth;

            Grid.SetRow(rect1, 1);
            Grid.SetColumn(rect1, 1);
            rect1.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect1.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect1);
            // With 75-pixel connectors the three images start at 77, 188 and 299; with 90-pixel
            // ones at 77, 203 and 329.
            leftMargin += lineWidth;

            // The middle picture is active, done or pending by comparing stepFunction with
            // functionActive; the 2 only selects the numbered file.
            img2.Source = new BitmapImage(new Uri(GetStepSymbol(2, (int)stepFunction), UriKind.Relative));
            Grid.SetRow(img2, 1);
            Grid.SetColumn(img2, 0);
            img2.Margin = new Thickness(leftMargin, 0, 0, 0);
            img2.HorizontalAlignment = HorizontalAlignment.Left;
            img2.VerticalAlignment = VerticalAlignment.Center;
            gridMain.Children.Add(img2);
            lb2.Tag = name3;
            lb2.Content = CultureHandler.GetText(lb2.Tag.ToString());
            lb2.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label2Size = lb2.DesiredSize;
            lb2.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label2Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb2, 2);
            Grid.SetColumn(lb2, 1);
            gridMain.Children.Add(lb2);
            leftMargin += imageWidth;

            Grid.SetRow(rect2, 1);
            Grid.SetColumn(rect2, 1);
            rect2.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect2.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect2);
            leftMargin += lineWidth;

            // The closing picture compares the Acknowledge code but uses file number 3, so its
            // file follows its position in the line.
            img3.Source = new BitmapImage(new Uri(GetStepSymbol(3, (int)ConfigurationStepSetup.ConfigurationFunction.Acknowledge), UriKind.Relative));
            Grid.SetRow(img3, 1);
            Grid.SetColumn(img3, 1);
            img3.Margin = new Thickness(leftMargin, 0, 0, 0);
            img3.HorizontalAlignment = HorizontalAlignment.Left;
            img3.VerticalAlignment = VerticalAlignment.Center;
            gridMain.Children.Add(img3);
            lb3.Tag = "Acknowledge";
            lb3.Content = CultureHandler.GetText(lb3.Tag.ToString());
            lb3.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label3Size = lb3.DesiredSize;
            lb3.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label3Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb3, 2);
            Grid.SetColumn(lb3, 1);
            // Last label; no connector follows, so leftMargin stays at the closing image's right
            // edge until the next build resets it.
            gridMain.Children.Add(lb3);
        }

        /// <summary>
        /// if we create 4 steps
        /// </summary>
        /// <param name="stepFunction1">identify step</param>
        /// <param name="stepFunction2">identify step</param>
        private void Create4Steps(ConfigurationStepSetup.ConfigurationFunction stepFunction1, ConfigurationStepSetup.ConfigurationFunction stepFunction2)
        {
            BrushConverter bc = new BrushConverter();
            // Same layout steps as Create3Steps with a second middle image; here every element is
            // placed in column 1.
            Style lbStyle = FindResource("Style_Steps") as Style;

            Label lb1 = new Label();
            Label lb2 = new Label();
            Label lb3 = new Label();
            Label lb4 = new Label();


            // Reset so the first image always starts at x 77.
            leftMargin = 77;

            // Labels get a fixed height and the shared style before they are measured below.
            lb1.Height = 28;
            lb1.HorizontalAlignment = HorizontalAlignment.Left;
            lb1.VerticalAlignment = VerticalAlignment.Center;
            lb1.Style = lbStyle;

            lb2.Height = 28;
            lb2.HorizontalAlignment = HorizontalAlignment.Left;
            lb2.VerticalAlignment = VerticalAlignment.Center;
            lb2.Style = lbStyle;

            lb3.Height = 28;
            lb3.HorizontalAlignment = HorizontalAlignment.Left;
            lb3.VerticalAlignment = VerticalAlignment.Center;
            lb3.Style = lbStyle;

            lb4.Height = 28;
            lb4.HorizontalAlignment = HorizontalAlignment.Left;
            lb4.VerticalAlignment = VerticalAlignment.Center;
            lb4.Style = lbStyle;

            // Both middle names must be mapped, or the indexer throws before the grid is touched.
            string name3 = dictionaryFunctionName[(int)stepFunction1];
            string name4 = dictionaryFunctionName[(int)stepFunction2];
            // Sequence becomes 1, 2, stepFunction1, stepFunction2, 0x40; slots 5 and 6 are not
            // written here.
            functionArray[0] = 1;
            functionArray[1] = 2;
            functionArray[2] = (Int32)stepFunction1;
            functionArray[3] = (Int32)stepFunction2;
            functionArray[4] = 0x40;

            // Clears the old line so the reused fields can be added again.
            gridMain.Children.Clear();

            if (functionActive == 1)
                img1.Source = new BitmapImage(new Uri(GetStepSymbol(1, 1), UriKind.Relative));
            else
                img1.Source = new BitmapImage(new Uri(GetStepSymbol(1, 2), UriKind.Relative));
            // First picture already chosen from functionActive exactly as in Create3Steps.
            Grid.SetRow(img1, 1);
            Grid.SetColumn(img1, 1);
            img1.Margin = new Thickness(leftMargin, 0, 0, 0);
            img1.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img1);

            lb1.Tag = "Setup";
            lb1.Content = CultureHandler.GetText(lb1.Tag.ToString());
            lb1.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label1Size = lb1.DesiredSize;
            // Same centring rule: image centre minus half the measured label width.
            lb1.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label1Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb1, 2);
            Grid.SetColumn(lb1, 1);
            gridMain.Children.Add(lb1);
            leftMargin += imageWidth;

            Grid.SetRow(rect1, 1);
            Grid.SetColumn(rect1, 1);
            rect1.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect1.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect1);
            // With 75-pixel connectors the four images start at 77, 188, 299 and 410.
            leftMargin += lineWidth;

            // Second image shows stepFunction1's state with file number 2.
            img2.Source = new BitmapImage(new Uri(GetStepSymbol(2, (int)stepFunction1), UriKind.Relative));
            Grid.SetRow(img2, 1);
            Grid.SetColumn(img2, 1);
            img2.Margin = new Thickness(leftMargin, 0, 0, 0);
            img2.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img2);
            lb2.Tag = name3;
            lb2.Content = CultureHandler.GetText(lb2.Tag.ToString());
            lb2.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label2Size = lb2.DesiredSize;
            lb2.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label2Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb2, 2);
            Grid.SetColumn(lb2, 1);
            gridMain.Children.Add(lb2);
            leftMargin += imageWidth;

            Grid.SetRow(rect2, 1);
            Grid.SetColumn(rect2, 1);
            rect2.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect2.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect2);
            leftMargin += lineWidth;

            // Third image shows stepFunction2's state with file number 3.
            img3.Source = new BitmapImage(new Uri(GetStepSymbol(3, (int)stepFunction2), UriKind.Relative));
            Grid.SetRow(img3, 1);
            Grid.SetColumn(img3, 1);
            img3.Margin = new Thickness(leftMargin, 0, 0, 0);
            img3.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img3);
            lb3.Tag = name4;
            lb3.Content = CultureHandler.GetText(lb3.Tag.ToString());
            lb3.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label3Size = lb3.DesiredSize;
            lb3.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label3Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb3, 2);
            Grid.SetColumn(lb3, 1);
            gridMain.Children.Add(lb3);
            leftMargin += imageWidth;

            Grid.SetRow(rect3, 1);
            Grid.SetColumn(rect3, 1);
            rect3.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect3.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect3);
            leftMargin += lineWidth;

            // Closing image compares the Acknowledge code and uses file number 4.
            img4.Source = new BitmapImage(new Uri(GetStepSymbol(4, (int)ConfigurationStepSetup.ConfigurationFunction.Acknowledge), UriKind.Relative));
            Grid.SetRow(img4, 1);
            Grid.SetColumn(img4, 1);
            img4.Margin = new Thickness(leftMargin, 0, 0, 0);
            img4.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img4);
            lb4.Tag = "Acknowledge";
            lb4.Content = CultureHandler.GetText(lb4.Tag.ToString());
            lb4.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label4Size = lb4.DesiredSize;
            lb4.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label4Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb4, 2);
            Grid.SetColumn(lb4, 1);
            // No connector after the last label, so leftMargin is not advanced again.
            gridMain.Children.Add(lb4);
        }

        /// <summary>
        /// if we create 5 steps
        /// </summary>
        /// <param name="stepFunction1">identify step</param>
        /// <param name="stepFunction2">identify step</param>
        /// <param name="stepFunction3">identify step</param>
        private void Create5Steps(ConfigurationStepSetup.ConfigurationFunction stepFunction1, ConfigurationStepSetup.ConfigurationFunction stepFunction2, ConfigurationStepSetup.ConfigurationFunction stepFunction3)
        {
            BrushConverter bc = new BrushConverter();
            // Same layout steps again, with three middle images and four connectors.
            Style lbStyle = FindResource("Style_Steps") as Style;

            Label lb1 = new Label();
            Label lb2 = new Label();
            Label lb3 = new Label();
            Label lb4 = new Label();
            Label lb5 = new Label();

            // Reset so the first image always starts at x 77.
            leftMargin = 77;

            lb1.Height = 28;
            lb1.HorizontalAlignment = HorizontalAlignment.Left;
            lb1.VerticalAlignment = VerticalAlignment.Center;
            lb1.Style = lbStyle;

            lb2.Height = 28;
            lb2.HorizontalAlignment = HorizontalAlignment.Left;
            lb2.VerticalAlignment = VerticalAlignment.Center;
            lb2.Style = lbStyle;

            lb3.Height = 28;
            lb3.HorizontalAlignment = HorizontalAlignment.Left;
            lb3.VerticalAlignment = VerticalAlignment.Center;
            lb3.Style = lbStyle;

            lb4.Height = 28;
            lb4.HorizontalAlignment = HorizontalAlignment.Left;
            lb4.VerticalAlignment = VerticalAlignment.Center;
            lb4.Style = lbStyle;

            lb5.Height = 28;
            lb5.HorizontalAlignment = HorizontalAlignment.Left;
            lb5.VerticalAlignment = VerticalAlignment.Center;
            lb5.Style = lbStyle;

            // All three middle names must be mapped, or the indexer throws before the grid is
            // cleared.
            string name3 = dictionaryFunctionName[(int)stepFunction1];
            string name4 = dictionaryFunctionName[(int)stepFunction2];
            string name5 = dictionaryFunctionName[(int)stepFunction3];
            // Sequence becomes 1, 2, stepFunction1, stepFunction2, stepFunction3, 0x40; slot 6 is
            // not written here.
            functionArray[0] = 1;
            functionArray[1] = 2;
            functionArray[2] = (Int32)stepFunction1;
            functionArray[3] = (Int32)stepFunction2;
            functionArray[4] = (Int32)stepFunction3;
            functionArray[5] = 0x40;

            // Clears the old line before the reused fields are added again.
            gridMain.Children.Clear();

            if (functionActive == 1)
                img1.Source = new BitmapImage(new Uri(GetStepSymbol(1, 1), UriKind.Relative));
            else
                img1.Source = new BitmapImage(new Uri(GetStepSymbol(1, 2), UriKind.Relative));
            Grid.SetRow(img1, 1);
            Grid.SetColumn(img1, 1);
            img1.Margin = new Thickness(leftMargin, 0, 0, 0);
            img1.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img1);

            lb1.Tag = "Setup";
            lb1.Content = CultureHandler.GetText(lb1.Tag.ToString());
            lb1.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label1Size = lb1.DesiredSize;
            // Label centred under the first image using its measured width.
            lb1.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label1Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb1, 2);
            Grid.SetColumn(lb1, 1);
            gridMain.Children.Add(lb1);
            leftMargin += imageWidth;

            Grid.SetRow(rect1, 1);
            Grid.SetColumn(rect1, 1);
            rect1.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect1.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect1);
            leftMargin += lineWidth;

            // Second image reflects stepFunction1, file number 2.
            img2.Source = new BitmapImage(new Uri(GetStepSymbol(2, (int)stepFunction1), UriKind.Relative));
            Grid.SetRow(img2, 1);
            Grid.SetColumn(img2, 1);
            img2.Margin = new Thickness(leftMargin, 0, 0, 0);
            img2.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img2);
            lb2.Tag = name3;
            lb2.Content = CultureHandler.GetText(lb2.Tag.ToString());
            lb2.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label2Size = lb2.DesiredSize;
            lb2.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label2Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb2, 2);
            Grid.SetColumn(lb2, 1);
            gridMain.Children.Add(lb2);
            leftMargin += imageWidth;

            Grid.SetRow(rect2, 1);
            Grid.SetColumn(rect2, 1);
            rect2.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect2.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect2);
            leftMargin += lineWidth;

            // Third image reflects stepFunction2, file number 3.
            img3.Source = new BitmapImage(new Uri(GetStepSymbol(3, (int)stepFunction2), UriKind.Relative));
            Grid.SetRow(img3, 1);
            Grid.SetColumn(img3, 1);
            img3.Margin = new Thickness(leftMargin, 0, 0, 0);
            img3.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img3);
            lb3.Tag = name4;
            lb3.Content = CultureHandler.GetText(lb3.Tag.ToString());
            lb3.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label3Size = lb3.DesiredSize;
            lb3.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label3Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb3, 2);
            Grid.SetColumn(lb3, 1);
            gridMain.Children.Add(lb3);
            leftMargin += imageWidth;

            Grid.SetRow(rect3, 1);
            Grid.SetColumn(rect3, 1);
            rect3.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect3.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect3);
            leftMargin += lineWidth;

            // Fourth image reflects stepFunction3, file number 4.
            img4.Source = new BitmapImage(new Uri(GetStepSymbol(4, (int)stepFunction3), UriKind.Relative));
            Grid.SetRow(img4, 1);
            Grid.SetColumn(img4, 1);
            img4.Margin = new Thickness(leftMargin, 0, 0, 0);
            img4.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img4);
            lb4.Tag = name5;
            lb4.Content = CultureHandler.GetText(lb4.Tag.ToString());
            lb4.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label4Size = lb4.DesiredSize;
            lb4.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label4Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb4, 2);
            Grid.SetColumn(lb4, 1);
            gridMain.Children.Add(lb4);
            leftMargin += imageWidth;

            Grid.SetRow(rect4, 1);
            Grid.SetColumn(rect4, 1);
            rect4.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect4.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect4);
            // With 75-pixel connectors the five images start at 77, 188, 299, 410 and 521.
            leftMargin += lineWidth;

            // Closing image compares the Acknowledge code and uses file number 5.
            img5.Source = new BitmapImage(new Uri(GetStepSymbol(5, (int)ConfigurationStepSetup.ConfigurationFunction.Acknowledge), UriKind.Relative));
            Grid.SetRow(img5, 1);
            Grid.SetColumn(img5, 1);
            img5.Margin = new Thickness(leftMargin, 0, 0, 0);
            img5.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img5);
            lb5.Tag = "Acknowledge";
            lb5.Content = CultureHandler.GetText(lb5.Tag.ToString());
            lb5.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label5Size = lb5.DesiredSize;
            lb5.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label5Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb5, 2);
            Grid.SetColumn(lb5, 1);
            // Last label; rect5 stays unused in a five-image line.
            gridMain.Children.Add(lb5);

        }

        /// <summary>
        /// if we create 6 steps
        /// </summary>
        /// <param name="stepFunction1">identify step</param>
        /// <param name="stepFunction2">identify step</param>
        /// <param name="stepFunction3">identify step</param>
        /// <param name="stepFunction4">identify step</param>
        private void Create6Steps(
            ConfigurationStepSetup.ConfigurationFunction stepFunction1, ConfigurationStepSetup.ConfigurationFunction stepFunction2, 
            ConfigurationStepSetup.ConfigurationFunction stepFunction3,ConfigurationStepSetup.ConfigurationFunction stepFunction4)
        {
            BrushConverter bc = new BrushConverter();
            // Same layout steps for the full line: four middle images and all five connectors.
            Style lbStyle = FindResource("Style_Steps") as Style;


            Label lb1 = new Label();
            Label lb2 = new Label();
            Label lb3 = new Label();
            Label lb4 = new Label();
            Label lb5 = new Label();
            Label lb6 = new Label();

            // Reset so the first image always starts at x 77.
            leftMargin = 77;


            lb1.Height = 28;
            lb1.HorizontalAlignment = HorizontalAlignment.Left;
            lb1.VerticalAlignment = VerticalAlignment.Center;
            lb1.Style = lbStyle;

            lb2.Height = 28;
            lb2.HorizontalAlignment = HorizontalAlignment.Left;
            lb2.VerticalAlignment = VerticalAlignment.Center;
            lb2.Style = lbStyle;

            lb3.Height = 28;
            lb3.HorizontalAlignment = HorizontalAlignment.Left;
            lb3.VerticalAlignment = VerticalAlignment.Center;
            lb3.Style = lbStyle;

            lb4.Height = 28;
            lb4.HorizontalAlignment = HorizontalAlignment.Left;
            lb4.VerticalAlignment = VerticalAlignment.Center;
            lb4.Style = lbStyle;

            lb5.Height = 28;
            lb5.HorizontalAlignment = HorizontalAlignment.Left;
            lb5.VerticalAlignment = VerticalAlignment.Center;
            lb5.Style = lbStyle;

            lb6.Height = 28;
            lb6.HorizontalAlignment = HorizontalAlignment.Left;
            lb6.VerticalAlignment = VerticalAlignment.Center;
            lb6.Style = lbStyle;

            // All four middle names are looked up; each must be in the map.
            string name3 = dictionaryFunctionName[(int)stepFunction1];
            string name4 = dictionaryFunctionName[(int)stepFunction2];
            string name5 = dictionaryFunctionName[(int)stepFunction3];
            string name6 = dictionaryFunctionName[(int)stepFunction4];
            // Fills all seven slots: 1, 2, the four middle codes, then 0x40, so no stale value
            // from an earlier build remains.
            functionArray[0] = 1;
            functionArray[1] = 2;
            functionArray[2] = (Int32)stepFunction1;
            functionArray[3] = (Int32)stepFunction2;
            functionArray[4] = (Int32)stepFunction3;
            functionArray[5] = (Int32)stepFunction4;
            functionArray[6] = 0x40;

            // Clears the old line before the reused fields are added again.
            gridMain.Children.Clear();

            if (functionActive == 1)
                img1.Source = new BitmapImage(new Uri(GetStepSymbol(1, 1), UriKind.Relative));
            else
                img1.Source = new BitmapImage(new Uri(GetStepSymbol(1, 2), UriKind.Relative));
            Grid.SetRow(img1, 1);
            Grid.SetColumn(img1, 1);
            img1.Margin = new Thickness(leftMargin, 0, 0, 0);
            img1.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img1);

            lb1.Tag = "Setup";
            lb1.Content = CultureHandler.GetText(lb1.Tag.ToString());
            lb1.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label1Size = lb1.DesiredSize;
            // Label centred under the first image using its measured width.
            lb1.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label1Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb1, 2);
            Grid.SetColumn(lb1, 1);
            gridMain.Children.Add(lb1);
            leftMargin += imageWidth;

            Grid.SetRow(rect1, 1);
            Grid.SetColumn(rect1, 1);
            rect1.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect1.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect1);
            leftMargin += lineWidth;

            // Middle images two to five show stepFunction1 to stepFunction4 with file numbers 2 to
            // 5.
            img2.Source = new BitmapImage(new Uri(GetStepSymbol(2, (int)stepFunction1), UriKind.Relative));
            Grid.SetRow(img2, 1);
            Grid.SetColumn(img2, 1);
            img2.Margin = new Thickness(leftMargin, 0, 0, 0);
            img2.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img2);
            lb2.Tag = name3;
            lb2.Content = CultureHandler.GetText(lb2.Tag.ToString());
            lb2.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label2Size = lb2.DesiredSize;
            lb2.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label2Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb2, 2);
            Grid.SetColumn(lb2, 1);
            gridMain.Children.Add(lb2);
            leftMargin += imageWidth;

            Grid.SetRow(rect2, 1);
            Grid.SetColumn(rect2, 1);
            rect2.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect2.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect2);
            leftMargin += lineWidth;

            img3.Source = new BitmapImage(new Uri(GetStepSymbol(3, (int)stepFunction2), UriKind.Relative));
            Grid.SetRow(img3, 1);
            Grid.SetColumn(img3, 1);
            img3.Margin = new Thickness(leftMargin, 0, 0, 0);
            img3.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img3);
            lb3.Tag = name4;
            lb3.Content = CultureHandler.GetText(lb3.Tag.ToString());
            lb3.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label3Size = lb3.DesiredSize;
            lb3.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label3Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb3, 2);
            Grid.SetColumn(lb3, 1);
            gridMain.Children.Add(lb3);
            leftMargin += imageWidth;

            Grid.SetRow(rect3, 1);
            Grid.SetColumn(rect3, 1);
            rect3.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect3.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect3);
            leftMargin += lineWidth;

            img4.Source = new BitmapImage(new Uri(GetStepSymbol(4, (int)stepFunction3), UriKind.Relative));
            Grid.SetRow(img4, 1);
            Grid.SetColumn(img4, 1);
            img4.Margin = new Thickness(leftMargin, 0, 0, 0);
            img4.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img4);
            lb4.Tag = name5;
            lb4.Content = CultureHandler.GetText(lb4.Tag.ToString());
            lb4.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label4Size = lb4.DesiredSize;
            lb4.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label4Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb4, 2);
            Grid.SetColumn(lb4, 1);
            gridMain.Children.Add(lb4);
            leftMargin += imageWidth;

            Grid.SetRow(rect4, 1);
            Grid.SetColumn(rect4, 1);
            rect4.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect4.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect4);
            leftMargin += lineWidth;

            img5.Source = new BitmapImage(new Uri(GetStepSymbol(5, (int)stepFunction4), UriKind.Relative));
            Grid.SetRow(img5, 1);
            Grid.SetColumn(img5, 1);
            img5.Margin = new Thickness(leftMargin, 0, 0, 0);
            img5.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img5);
            lb5.Tag = name6;
            lb5.Content = CultureHandler.GetText(lb5.Tag.ToString());
            lb5.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label5Size = lb5.DesiredSize;
            lb5.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label5Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb5, 2);
            Grid.SetColumn(lb5, 1);
            gridMain.Children.Add(lb5);
            leftMargin += imageWidth;

            // Fifth connector, placed only in this six-image line.
            Grid.SetRow(rect5, 1);
            Grid.SetColumn(rect5, 1);
            rect5.Margin = new Thickness(leftMargin, 0, 0, 0);
            rect5.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(rect5);
            // The closing image starts at 77 + 5 × (36 + 75) = 632 with short connectors, or 77 +
            // 5 × (36 + 90) = 707 with long ones.
            leftMargin += lineWidth;

            // Unlike the other builders, the closing picture compares the literal 0x40 with
            // functionActive instead of the Acknowledge code; it uses file number 6.
            img6.Source = new BitmapImage(new Uri(GetStepSymbol(6, 0x40), UriKind.Relative));
            Grid.SetRow(img6, 1);
            Grid.SetColumn(img6, 1);
            img6.Margin = new Thickness(leftMargin, 0, 0, 0);
            img6.HorizontalAlignment = HorizontalAlignment.Left;
            gridMain.Children.Add(img6);
            lb6.Tag = "Acknowledge";
            lb6.Content = CultureHandler.GetText(lb6.Tag.ToString());
            lb6.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
            label6Size = lb6.DesiredSize;
            lb6.Margin = new Thickness(leftMargin + (imageWidth / 2) - (label6Size.Width / 2), -5, 0, 0);
            Grid.SetRow(lb6, 2);
            Grid.SetColumn(lb6, 1);
            gridMain.Children.Add(lb6);

       }

        /// <summary>
        /// it creates the picture path through the step and the function
        /// </summary>
        /// <param name="step">number</param>
        /// <param name="function">required step number</param>
        /// <returns></returns>
        private string GetStepSymbol(int step, int function)
        {
            // The path names an image in the ConfigApp assembly's Images folder; callers wrap it
            // in a relative Uri for BitmapImage.
            string retVal = "";
            // Exactly one of three pictures: equal to functionActive gives the numbered active
            // file, a lower code the shared done file, a higher code the numbered pending file.
            // Example with functionActive 8: step 3 with function 4 gives steps_done.png, function
            // 8 gives steps_active_3.png, function 16 gives steps_3.png.
            if (functionActive == function)
                retVal = "\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\steps_active_" + Convert.ToString(step) + ".png";
            else if (function < functionActive) retVal = "\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\steps_done.png";
            else retVal = "\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\steps_" + Convert.ToString(step) + ".png";
                // Done and pending pictures only follow the left-to-right order of the line when
                // the function codes increase from left to right.
                return retVal;
        }

        #endregion
    }
}
