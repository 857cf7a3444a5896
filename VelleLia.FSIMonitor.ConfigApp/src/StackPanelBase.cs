/*
 * Switches descendants of this panel between their minimum and maximum widths as the main window
 * resizes. On each render outside design mode, AdjustControls is hooked to the main window's
 * SizeChanged. On each resize it picks MaxWidth when the window is at least 1366 wide and MinWidth
 * otherwise. It then walks the logical tree recursively and writes that value into each element's
 * Width through reflection. CountAvailableSize walks the tree the same way and adds finite
 * MaxWidth values to the two counter fields. Exceptions are written to the event log, not
 * rethrown.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using System.Diagnostics;

using VelleLia.FSIMonitor.Common;


namespace VelleLia.FSIMonitor.ConfigApp
{
    public class StackPanelBase : StackPanel
    {
        /// <summary>
        /// Counters filled by CountAvailableSize; nothing in this class resets them between walks.
        /// </summary>
        private int myItemsCount = 0;
        private double myItemsWidth = 0;
        /// <summary>
        /// Set by AdjustControls before each ApplyAvailableSize walk, which reads it for every
        /// element.
        /// </summary>
        private bool useMaxWidth = false;

        public StackPanelBase()
        {

        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // OnRender runs on every render pass, so removing before adding keeps exactly one
                // subscription.
                MainWindow.Instance.SizeChanged -= AdjustControls;
                MainWindow.Instance.SizeChanged += AdjustControls;

                base.OnRender(drawingContext);
            }
        }

        /// <summary>
        /// The sender is cast to Window, so this handler only works on a Window's SizeChanged. For
        /// example, at 1280 wide elements get MinWidth, and at 1920 wide they get MaxWidth.
        /// </summary>
        protected void AdjustControls(object sender, EventArgs e)
        {
            Window senderWindow = (Window)sender;

            // decide which properties should be applied
            if (senderWindow.ActualWidth < 1366)
            {
                useMaxWidth = false;
            }
            else
            {
                useMaxWidth = true;
            }

            // set the available widths
            ApplyAvailableSize(this);

            // Asks the main window to redraw after the widths have changed.
            MainWindow.Instance.InvalidateVisual();
        }


        // count if too much or too little space is available for the column definitions
        private void CountAvailableSize(object myObject)
        {
            try
            {
                // A child that is not a DependencyObject, such as plain text content, becomes null
                // here and ends the recursion on that branch.
                DependencyObject myObjekt = myObject as DependencyObject;

                if (myObjekt != null)
                {
                    foreach (object myChild in LogicalTreeHelper.GetChildren(myObjekt))
                    {
                        Type myChildType = myChild.GetType();

                        // Looked up by name, so any type with a MaxWidth property counts,
                        // including ColumnDefinition.
                        PropertyInfo myMaxWidthProperty = myChildType.GetProperty("MaxWidth");

                        if (myMaxWidthProperty != null)
                        {
                            double myMaxWidth = (double)myMaxWidthProperty.GetValue(myChild, null);

                            // MaxWidth defaults to positive infinity in WPF, so only elements with
                            // an explicit finite limit are counted.
                            if (!Double.IsInfinity(myMaxWidth) && !Double.IsNaN(myMaxWidth))
                            {
                                myItemsCount++;
                                myItemsWidth += myMaxWidth;
                            }
                        }

                        CountAvailableSize(myChild);
                    }
                }
            }
            catch (Exception ex)
            {
                EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace);
            }
        }


        // set the available widths
        private void ApplyAvailableSize(object myObject)
        {
            try
            {
                DependencyObject myObjekt = myObject as DependencyObject;

                if (myObjekt != null)
                {
                    foreach (object myChild in LogicalTreeHelper.GetChildren(myObjekt))
                    {
                        // This inner try means one failing child is logged, and the walk still
                        // goes on to its descendants and siblings.
                        try
                        {
                            Type myChildType = myChild.GetType();

                            PropertyInfo myWidthProperty = myChildType.GetProperty("Width");
                            PropertyInfo myMinWidthProperty = myChildType.GetProperty("MinWidth");
                            PropertyInfo myMaxWidthProperty = myChildType.GetProperty("MaxWidth");

                            // ColumnDefinition is skipped because its Width is a GridLength, and
                            // the double cast below would fail.
                            if (myWidthProperty != null && myMinWidthProperty != null && myMaxWidthProperty != null && myChildType != typeof(ColumnDefinition))
                            {
                                double myWidth = 0;
                                double myMinWidth = 0;
                                double myMaxWidth = 0;

                                myWidth = (double)myWidthProperty.GetValue(myChild, null);
                                myMinWidth = (double)myMinWidthProperty.GetValue(myChild, null);
                                myMaxWidth = (double)myMaxWidthProperty.GetValue(myChild, null);

                                // Width defaults to NaN (auto), so only elements with an explicit
                                // Width and a finite MaxWidth change. For example, Width 200,
                                // MinWidth 150 and MaxWidth 300 become 300 or 150.
                                if (!Double.IsInfinity(myWidth) && !Double.IsNaN(myWidth) &&
                                    !Double.IsInfinity(myMinWidth) && !Double.IsNaN(myMinWidth) &&
                                    !Double.IsInfinity(myMaxWidth) && !Double.IsNaN(myMaxWidth))
                                {
                                    if (useMaxWidth)
                                    {
                                        myWidthProperty.SetValue(myChild, myMaxWidth, null);
                                    }
                                    else
                                    {
                                        myWidthProperty.SetValue(myChild, myMinWidth, null);
                                    }
                                }
                            }
                        }
                        catch (Exception ex) { EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace); }

                        // Recursion sits outside the inner try, so descendants are visited even
                        // when this child was not resized.
                        ApplyAvailableSize(myChild);
                    }
                }
            }
            catch (Exception ex)
            {
                EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace);
            }
        }
    }
}
