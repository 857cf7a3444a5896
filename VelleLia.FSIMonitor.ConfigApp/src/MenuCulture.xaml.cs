/*
 * Shows a combo box of the cultures stored in the Cultures table and switches the application's UI
 * culture when the user picks one. The constructor loads the list and settles the starting culture
 * in this order: the saved "Culture.Latest" preference, then the operating system's UI culture if
 * the table contains it, then the entry under key "1" of CultureHandler.Cultures. The result is
 * saved back as the preference. A user selection stores the new culture, reinitialises
 * CultureHandler and CultureActiveHandler, and then refreshes the main window's configuration
 * steps and overview.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using VelleLia.FSIMonitor.Common;
using System.Globalization;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaktionslogik für MenuCulture.xaml
    /// </summary>
    public partial class MenuCulture : UserControl
    {

       

        public MenuCulture()
        {
            InitializeComponent();

            // Skips database and preference access in the designer. SelectedValue is still set
            // below from whatever App.CurrentCulture already holds.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                List<DBModel.Cultures> all = DBModel.Cultures.GetAllCultures();

                for (int i = 0; i < all.Count; i++)
                {
                    // Turns each stored flag name into a path under App.ResourcePathImages by
                    // changing the loaded objects in place before they are bound.
                    all[i].CultureFlagname = App.ResourcePathImages + all[i].CultureFlagname;
                }



                comboBoxCultures.ItemsSource = all;

                string latest = PreferenceHandler.GetPreference("Culture.Latest");
                // An empty preference is taken as unset. Only in that case is the system culture
                // checked and a value saved.
                if (latest == "")
                {
                    string sysThreadCulture = CultureInfo.CurrentUICulture.Name.ToString();

                    if (!DBModel.Cultures.ExistCode(sysThreadCulture))
                    {
                        App.CurrentCulture = VelleLia.FSIMonitor.Common.CultureHandler.Cultures["1"];
                    }
                    else
                    {
                        App.CurrentCulture = sysThreadCulture;
                    }
                    // Saving the choice means the next start reads it back through the else
                    // branch.
                    PreferenceHandler.SetPreference("Culture.Latest", App.CurrentCulture);
                }
                else
                {
                    App.CurrentCulture = latest;

                }
            }



            comboBoxCultures.SelectedValue = App.CurrentCulture;
		}

        private void ComboBoxCultures_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            ComboBox comboBox = (ComboBox)sender;
            DBModel.Cultures selected = (DBModel.Cultures)comboBox.SelectedItem;
            // Reacts only while the drop-down is open, so the programmatic SelectedValue
            // assignment in the constructor does not start the whole reapply sequence.
            if (( selected != null) && ( comboBox.IsDropDownOpen )  )
            {
                App.CurrentCulture = selected.CultureCode;
                PreferenceHandler.SetPreference("Culture.Latest", App.CurrentCulture);

              

                // A value of -1 or less means there is no configuration function, and then the
                // step line is not rebuilt.
                int currentConfigFunctionID = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);

                // Both handlers are reinitialised before any Apply or Update call, so the
                // refreshed controls read the newly selected culture.
                CultureHandler.Init();
                CultureActiveHandler.Init();

                if (currentConfigFunctionID > -1)
                {
                    MainWindow.Instance.pageMain_Configuration.configurationStepLine.CreateStepLine(currentConfigFunctionID);
                }
                CultureHandler.Apply(MainWindow.Instance);
                MainWindow.Instance.pageMain_Configuration.configurationStepInit.Update();
                MainWindow.Instance.pageMain_Configuration.configurationStepSetup.Update();
                MainWindow.Instance.pageMain_Configuration.configurationStepOverview.Update();
                MainWindow.Instance.pageMain_Configuration.configurationStepStandstill.Update();
                MainWindow.Instance.pageMain_Configuration.configurationStepEndLimits.Update();
                MainWindow.Instance.pageMain_Configuration.configurationStepOverspeed.Update();
                MainWindow.Instance.pageMain_Configuration.configurationStepAcceleration.Update();


                // Forces the main window to redraw after its texts have been replaced.
                MainWindow.Instance.InvalidateVisual();
                CultureActiveHandler.Apply(MainWindow.Instance.pageMain_OverView);
                


                



            }
            

        }






    }
}
