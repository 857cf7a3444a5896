/*
 * Stack panel that switches the widths of its descendants between two preset sizes depending on
 * how wide a window is. AdjustControls, shaped to be attached as a window event handler, picks
 * wide or narrow mode from the window's ActualWidth, then ApplyAvailableSize walks the logical
 * tree recursively and sets each eligible element's Width to its MaxWidth or MinWidth.
 * CountAvailableSize walks the same tree to total the finite MaxWidth values into instance
 * counters. Errors are written to the event log rather than thrown.
 */
using VelleLia.FSIMonitor.Common;
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.CRCApp
{
    public class StackPanelBase : System.Windows.Controls.StackPanel
    {
        /// <summary>
        /// Totals filled by CountAvailableSize; they are only ever added to, so repeated walks keep
        /// accumulating.
        /// </summary>
        private int myItemsCount;
        private double myItemsWidth;
        /// <summary>
        /// Its sign selects the mode: positive means wide, anything else narrow.
        /// </summary>
        private double myDiffWidth;

        public StackPanelBase()
        {
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // In the designer the panel draws nothing of its own.
            if (DesignerProperties.GetIsInDesignMode(this) == false)
            {
                base.OnRender(drawingContext);
            }
        }

        protected void AdjustControls(object sender, EventArgs e)
        {
            // The sender must be a Window; any other sender makes this cast throw.
            Window myWindow = (Window)sender;

            // Example: at ActualWidth 1280 the panel goes narrow and a child with MinWidth 150 and
            // MaxWidth 250 gets Width 150; at 1300 or more it gets 250.
            if (myWindow.ActualWidth < 1300)
            {
                myDiffWidth = -1;
            }
            else
            {
                myDiffWidth = 1;
            }

            ApplyAvailableSize(this);
        }

        private void CountAvailableSize(object myObject)
        {
            try
            {
                DependencyObject DependencyObject = myObject as DependencyObject;
                if (DependencyObject != null)
                {
                    foreach (object myChild in LogicalTreeHelper.GetChildren(DependencyObject))
                    {
                        Type myType = myChild.GetType();
                        PropertyInfo myMaxWidthProperty = myType.GetProperty("MaxWidth");
                        if (myMaxWidthProperty != null)
                        {
                            // The property must hold a double or the cast throws, and the catch
                            // below then abandons the rest of this level of the walk.
                            double myWidth = (double)myMaxWidthProperty.GetValue(myChild, null);
                            if (!double.IsInfinity(myWidth) && !double.IsNaN(myWidth))
                            {
                                myItemsCount = myItemsCount + 1;
                                myItemsWidth = myItemsWidth + myWidth;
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

        private void ApplyAvailableSize(object myObject)
        {
            try
            {
                DependencyObject DependencyObject = myObject as DependencyObject;
                if (DependencyObject != null)
                {
                    foreach (object myChild in LogicalTreeHelper.GetChildren(DependencyObject))
                    {
                        // The per-child catch logs one failing element while its siblings and its
                        // own children are still processed.
                        try
                        {
                            Type myType = myChild.GetType();
                            PropertyInfo myWidthProperty = myType.GetProperty("Width");
                            PropertyInfo myMinWidthProperty = myType.GetProperty("MinWidth");
                            PropertyInfo myMaxWidthProperty = myType.GetProperty("MaxWidth");

                            // ColumnDefinition is excluded because its Width is a GridLength, not
                            // a double.
                            if (myWidthProperty != null && myMinWidthProperty != null && myMaxWidthProperty != null && myType != typeof(ColumnDefinition))
                            {
                                double myWidth = (double)myWidthProperty.GetValue(myChild, null);
                                double myMinWidth = (double)myMinWidthProperty.GetValue(myChild, null);
                                double myMaxWidth = (double)myMaxWidthProperty.GetValue(myChild, null);

                                // Elements with automatic width (NaN) or an unbounded MaxWidth are
                                // left alone, so only elements given explicit finite sizes are
                                // resized.
                                if (!Double.IsInfinity(myWidth) && !Double.IsNaN(myWidth) && !Double.IsInfinity(myMinWidth) && !Double.IsNaN(myMinWidth) && !Double.IsInfinity(myMaxWidth) && !Double.IsNaN(myMaxWidth))
                                {
                                    if (myDiffWidth > 0)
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
                        catch (Exception ex)
                        {
                            EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace);
                        }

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
