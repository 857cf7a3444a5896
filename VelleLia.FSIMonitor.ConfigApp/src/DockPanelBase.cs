/*
 * Gives a DockPanel base that, once rendered outside the designer, listens to the main window's
 * size changes. On each change it sets the Width of descendants in its logical tree to either
 * their MinWidth or their MaxWidth. AdjustControls picks narrow or wide mode from the window
 * width, ApplyAvailableSize walks the tree recursively and sets widths through reflection, and
 * then the main window is invalidated. Exceptions during the walk are sent to the event log
 * instead of being thrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public class DockPanelBase : DockPanel
    {
        #region Fields

        private int myItemsCount;
        private double myItemsWidth;
        /// <summary>
        /// Positive means wide mode (use MaxWidth), anything else means narrow mode (use MinWidth).
        /// AdjustControls sets it before each walk.
        /// </summary>
        private double myDiffWidth;

        #endregion Fields

        #region Constructors

        public DockPanelBase() : base () {
            
        }

        #endregion Constructors

        #region Protected methods

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            // In design mode neither the subscription nor base rendering happens, so the designer
            // never touches MainWindow.Instance.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Removing before adding keeps a single subscription however often OnRender runs.
                // Delegate removal matches on target and method, so the new delegate removes the
                // earlier one.
                MainWindow.Instance.SizeChanged -= new SizeChangedEventHandler(AdjustControls);
                MainWindow.Instance.SizeChanged += new SizeChangedEventHandler(AdjustControls);
                base.OnRender(drawingContext);
            }
        }

        protected void AdjustControls(object sender, EventArgs e)
        {
            // Assumes the sender is a Window, as it is when the event is raised by
            // MainWindow.Instance.SizeChanged.
            Window window = (Window)sender;

            // Example: an ActualWidth of 1280 gives -1 (narrow); 1300 or more gives 1 (wide).
            if (window.ActualWidth < 1300)
            {
                myDiffWidth = -1;
            }
            else
            {
                myDiffWidth = 1;
            }

            // Starts at this panel, so all of its logical descendants are visited.
            ApplyAvailableSize(this);

            MainWindow.Instance.InvalidateVisual();
        }

        #endregion Protected methods

        #region Private methods

        private void CountAvailableSize(object myObject)
        {
            try
            {
                DependencyObject myParentObject = myObject as DependencyObject;

                if (myParentObject != null)
                {
                    foreach (object myChild in LogicalTreeHelper.GetChildren(myParentObject))
                    {
                        Type myType = myChild.GetType();

                        PropertyInfo myPropertyInfoMaxWidth = myType.GetProperty("MaxWidth");

                        if (myPropertyInfoMaxWidth != null)
                        {
                            double myMaxWidth = Convert.ToDouble(myPropertyInfoMaxWidth.GetValue(myChild, null));

                            if (!double.IsInfinity(myMaxWidth) && !double.IsNaN(myMaxWidth))
                            {
                                myItemsCount += 1;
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

        private void ApplyAvailableSize(object myObject)
        {
            try
            {
                // Children that are not DependencyObjects, such as plain string content, fail the
                // as cast and end that branch. Each recursive call has its own try, so an
                // exception in one child's subtree is logged there and the parent moves on to the
                // next sibling.
                DependencyObject myParentObject = myObject as DependencyObject;

                if (myParentObject != null)
                {
                    foreach (object myChild in LogicalTreeHelper.GetChildren(myParentObject))
                    {
                        Type myType = myChild.GetType();

                        PropertyInfo myPropertyInfoWidth = myType.GetProperty("Width");
                        PropertyInfo myPropertyInfoMinWidth = myType.GetProperty("MinWidth");
                        PropertyInfo myPropertyInfoMaxWidth = myType.GetProperty("MaxWidth");

                        if (myPropertyInfoWidth != null && myPropertyInfoMinWidth != null && myPropertyInfoMaxWidth != null)
                        {
                            double myWidth = Convert.ToDouble(myPropertyInfoWidth.GetValue(myChild, null));
                            double myMinWidth = Convert.ToDouble(myPropertyInfoMinWidth.GetValue(myChild, null));
                            double myMaxWidth = Convert.ToDouble(myPropertyInfoMaxWidth.GetValue(myChild, null));

                            // WPF leaves Width at NaN and MaxWidth at Infinity unless they are
                            // set, so only children with an explicit Width and a finite MaxWidth
                            // change. Example: Width 200, MinWidth 150, MaxWidth 300 becomes 150
                            // in narrow mode and 300 in wide mode.
                            if (!double.IsInfinity(myWidth) && !double.IsNaN(myWidth) && !double.IsInfinity(myMinWidth) && !double.IsNaN(myMinWidth) && !double.IsInfinity(myMaxWidth) && !double.IsNaN(myMaxWidth))
                            {
                                if (myDiffWidth > 0)
                                {
                                    myPropertyInfoWidth.SetValue(myChild, myMaxWidth, null);
                                }
                                else
                                {
                                    myPropertyInfoWidth.SetValue(myChild, myMinWidth, null);
                                }
                            }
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

        #endregion Private methods
    }
}
