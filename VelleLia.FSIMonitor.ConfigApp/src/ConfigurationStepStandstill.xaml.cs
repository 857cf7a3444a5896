/*
 * A WPF user control for the standstill step of a configuration editor: it loads the allowed
 * movement, the time window and the dedicated digital output for the configuration being edited,
 * and writes each edit straight back through ConfigStandstillHandler. Outside design mode the
 * constructor runs Init, which fills the text boxes and the output list, and then Update, which
 * sets the output's validation flag and selects the stored output in the list. Focus-loss handlers
 * and Validate recompute named validation flags and warning styles through ValidationsHandler.
 * While code changes the list, a shared flag is raised so that list events are not taken as user
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp {
  public partial class ConfigurationStepStandstill : UserControl {
    /// <summary>
    /// While true, ComboBoxStandstillOutput_UCEvent ignores every event, so filling or reselecting
    /// the list in code neither sets the edit status nor saves and clears outputs.
    /// </summary>
    private bool comboBoxStandstillOutput_Disabled = false;

    public ConfigurationStepStandstill() {
      BrushConverter bc = new BrushConverter();
      InitializeComponent();
      // This runs after InitializeComponent because gridMain exists only once the XAML has been
      // loaded.
      gridMain.Background = (Brush)bc.ConvertFrom(App.ColourMainBg);

      // In the designer, only the background is set and none of the data handlers are called.
      if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this)) {
        Init();
        Update();
      }
    }

    /// <summary>
    /// Preset also calls this after it has cleared the stored values, so the boxes and the list are
    /// rebuilt from the reset data.
    /// </summary>
    public void Init() {
      AlertValidate.Hide();
      InitStandstill();
      InitHelp();
    }

    private void InitStandstill() {
      // Set time unit id
      if (App.ConfigurationEditId > 0) {
        // The time unit is resolved only for an existing configuration (id above zero). A stored
        // value of -1 means none, so unit id 1 is written and used. App.CurrentUnitsTimeId feeds
        // the min/max checks in TextBoxLengthOfTime_LostFocus.
        int timeUnitId = (int)ConfigStandstillHandler.GetUnitTimeId(App.ConfigurationEditId);
        // If not exist, set seconds / 1
        if (timeUnitId == -1) {
          timeUnitId = 1;
          ConfigStandstillHandler.SetUnitTimeId(App.ConfigurationEditId, timeUnitId);
        }
        App.CurrentUnitsTimeId = timeUnitId;
      }

      // long.MinValue is the unset marker that Preset writes and CheckIfUnitsPositionDataIsEmpty
      // tests, and the converter is handed the stored value, which may be that marker.
      TextBoxMaxMovement.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigStandstillHandler.GetMaximumMovement(App.ConfigurationEditId));
      TextBoxLengthOfTime.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigStandstillHandler.GetMaximumTimeMovement(App.ConfigurationEditId));

      // The flag is raised before ItemsSource is replaced, so any selection event this causes is
      // ignored.
      comboBoxStandstillOutput_Disabled = true;

      #region Init combobox 'Standstill output'
      int config_setup_function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
      // Bits 3, 4 and 5 of the setup function value are read as end limits, overspeed and
      // acceleration in use.
      bool config_function_endLimitsIsInUse = ConvertHandler.IsBitSet(config_setup_function, 3);
      bool config_function_overspeedIsInUse = ConvertHandler.IsBitSet(config_setup_function, 4);
      bool config_function_accelerationIsInUse = ConvertHandler.IsBitSet(config_setup_function, 5);

      List<DigitalOutputs> digitalOutputs;
      // The two calls differ only in the first argument, which is true when any of the three
      // functions is in use.
      if (config_function_endLimitsIsInUse || config_function_overspeedIsInUse || config_function_accelerationIsInUse) {
        digitalOutputs = DigitalOutputs.GetDataByNotUsed(true, false, true);
      }
      else {
        digitalOutputs = DigitalOutputs.GetDataByNotUsed(false, false, true);
      }

      // The name is copied into DisplayText for each item so the combo box can show it.
      for (int i = 0; i < digitalOutputs.Count; i++) {
        digitalOutputs[i].DisplayText = digitalOutputs[i].DigitalOutputName;
      }

      ComboBoxStandstillOutput.ComboBox.ItemsSource = digitalOutputs;
      #endregion

      comboBoxStandstillOutput_Disabled = false;
    }

    /// <summary>
    /// Clear comes first, so repeated calls do not add the same entries twice. UpdateHelp builds
    /// the same content.
    /// </summary>
    private void InitHelp() {
      CustomisedDockPanelStandstill.Clear();
      CustomisedDockPanelStandstill.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Standstill");

      CustomisedDockPanelStandstill.AddTextCommon(CultureHandler.GetText("Set the maximum range of movement that should be allowed in the machine at standstill."));

      CustomisedDockPanelStandstill.AddText(CultureHandler.GetText("Allowed movement"), CultureHandler.GetText("Enter the maximum movement allowed in a measurable unit..."));
      CustomisedDockPanelStandstill.AddText(CultureHandler.GetText("Allowed movement in time"), CultureHandler.GetText("Enter maximum time for when movement is allowed..."));
      CustomisedDockPanelStandstill.AddText(CultureHandler.GetText("Standstill output"), CultureHandler.GetText("Select which output that will be dedicated to standstill..."));
    }

    /// <summary>
    /// This returns the step to blank: it clears the boxes and warnings, stores the unset markers
    /// (long.MinValue for the two numbers, -1 for the output id), marks all three validation names
    /// false, and then reloads through Init.
    /// </summary>
    public void Preset() {
      var colorButtonActive = FindResource("Style_Button_Active");

      TextBoxMaxMovement.TextBoxText = "";
      TextBoxMaxMovement.Warning = false;
      TextBoxLengthOfTime.TextBoxText = "";
      TextBoxLengthOfTime.Warning = false;
      ComboBoxStandstillOutput.Warning = false;

      ConfigStandstillHandler.SetMaximumMovement(App.ConfigurationEditId, long.MinValue);
      ConfigStandstillHandler.SetMaximumTimeMovement(App.ConfigurationEditId, long.MinValue);
      ConfigStandstillHandler.SetDigitalOutputId(App.ConfigurationEditId, -1);

      ValidationsHandler.SetValueByName("StandstillMaximumMovement", false);
      ValidationsHandler.SetValueByName("StandstillTimeMovement", false);
      ValidationsHandler.SetValueByName("StandstillOutput", false);

      Init();
    }

    /// <summary>
    /// Only the maximum movement is cleared here; the time value is left as it is. When warning is
    /// true, the box is restyled at once with the "Enter data" prompt.
    /// </summary>
    public void PresetIfUnitsPositionIsChanged(bool warning) {
      TextBoxMaxMovement.TextBoxText = "";

      ConfigStandstillHandler.SetMaximumMovement(App.ConfigurationEditId, long.MinValue);
      ValidationsHandler.SetValueByName("StandstillMaximumMovement", false);
      if (warning) {
        ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxMaxMovement, "StandstillMaximumMovement", "Enter data");
      }
    }

    /// <summary>
    /// This returns true only while the stored maximum movement is still long.MinValue, that is,
    /// never entered or cleared by Preset or PresetIfUnitsPositionIsChanged.
    /// </summary>
    public bool CheckIfUnitsPositionDataIsEmpty() {
      bool ret = true;

      if (ConfigStandstillHandler.GetMaximumMovement(App.ConfigurationEditId) != long.MinValue) ret = false;

      return ret;
    }

    /// <summary>
    /// The focus-loss handlers are reused with null event args, so validation follows the same
    /// save-and-check path as user input. Update then syncs the output flag and the selection.
    /// </summary>
    public void Validate() {
      TextBoxLengthOfTime_LostFocus(TextBoxLengthOfTime, null);
      TextBoxMaxMovement_LostFocus(TextBoxMaxMovement, null);
      ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxStandstillOutput, "StandstillOutput", "Select output");

      Update();
    }

    public void Update() {
      UpdateStandstill();
      UpdateHelp();
    }

    private void UpdateStandstill() {
      TextBlockMaxMovement.Text = CultureHandler.GetText("Allowed movement");
      TextBlockTimeMovement.Text = CultureHandler.GetText("Allowed movement in time");

      // Update selected Digital Output with Standstill
      if (ConfigStandstillHandler.GetDigitalOutputId(App.ConfigurationEditId) > 0) {
        // The output counts as valid only for a positive id, so the -1 written by Preset marks it
        // false.
        ValidationsHandler.SetValueByName("StandstillOutput", true);
      }
      else {
        ValidationsHandler.SetValueByName("StandstillOutput", false);
      }

      // Next: Set Digital Output id to the selected item in the combobox "StandstillOutputs"
      comboBoxStandstillOutput_Disabled = true;
      // For an existing configuration, the list is scanned while counting the index until an
      // item's id matches the stored one. That index is then selected and the output is saved as
      // the standstill output. If nothing matches, for example with id -1, the selection is left
      // unchanged.
      if (App.ConfigurationEditId > 0) {

        int index = 0;
        int standstillOutputId = (int)ConfigStandstillHandler.GetDigitalOutputId(App.ConfigurationEditId);

        // Each item is cast to DigitalOutputs, which holds because InitStandstill sets ItemsSource
        // to a list of them.
        foreach (DigitalOutputs dep in ComboBoxStandstillOutput.ComboBox.Items) {
          if (dep.DigitalOutputId == standstillOutputId) {
            // Save selected item in combobox = selected item
            ComboBoxStandstillOutput.ComboBox.SelectedIndex = index;
            // Set Digital Output to be used for Standstill output
            DigitalOutputsHandler.SaveStandstillOutput(standstillOutputId, true);

            break;
          }
          index++;
        }
      }
      // Finished: Set Digital Output id to the selected item in the combobox "StandstillOutputs"
      comboBoxStandstillOutput_Disabled = false;
    }

    private void UpdateHelp() {
      CustomisedDockPanelStandstill.Clear();
      CustomisedDockPanelStandstill.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Standstill");

      CustomisedDockPanelStandstill.AddTextCommon(CultureHandler.GetText("Set the maximum range of movement that should be allowed in the machine at standstill."));

      CustomisedDockPanelStandstill.AddText(CultureHandler.GetText("Allowed movement"), CultureHandler.GetText("Enter the maximum movement allowed in a measurable unit..."));
      CustomisedDockPanelStandstill.AddText(CultureHandler.GetText("Allowed movement in time"), CultureHandler.GetText("Enter maximum time for when movement is allowed..."));
      CustomisedDockPanelStandstill.AddText(CultureHandler.GetText("Standstill output"), CultureHandler.GetText("Select which output that will be dedicated to standstill..."));
    }

    public void CloseHelp() {
      CustomisedDockPanelStandstill.Close();
    }

    #region Fire UCEvent
    public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);
    // Event using the delegate
    public event UCEventHandler UCEvents;
    // Method to raise the event with a customtized eventdata

    private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e) {
      // With no subscribers the event is not raised.
      if (UCEvents != null)
        this.UCEvents(sender, e);
    }

    private void ConfigurationStepButton_Click(object sender, PageMain_Configuration.ConfigurationEventArgs e) {
      // The step-button event is forwarded with this control as sender and the same event data.
      RaiseUCEvent(this, e);
    }
    #endregion

    #region Events

    /// <summary>
    /// The converted text is always saved, but "Configuration.Status" becomes "Edit" only when it
    /// differs from the stored value.
    /// </summary>
    private void TextBoxMaxMovement_LostFocus(object sender, RoutedEventArgs e) {
      long value = ConvertHandler.ConvertText2Long(TextBoxMaxMovement.TextBoxText);
      if (value != ConfigStandstillHandler.GetMaximumMovement(App.ConfigurationEditId)) {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");
      }

      ConfigStandstillHandler.SetMaximumMovement(App.ConfigurationEditId, value);

      // getMaxPosition
      long maxPosition = ConfigurationStepSetup.GetMaxPosition(App.CurrentUnitsStandstillId);
      // Both bounds are inclusive and come from the standstill position unit. For example, with
      // min 1 and maxPosition 500, 500 is valid and 501 is not.
      long compare = MinMaxHandler.GetMin("StandstillMaximumMovement", MinMaxHandler.Units.Position, App.CurrentUnitsStandstillId);

      if ((value >= compare) & (value <= maxPosition)) {
        ValidationsHandler.SetValueByName("StandstillMaximumMovement", true);
      }
      else {
        ValidationsHandler.SetValueByName("StandstillMaximumMovement", false);
      }

      // Empty text gets the "Enter data" prompt. Otherwise the hint lists the min and max with the
      // standstill position unit text.
      if (TextBoxMaxMovement.TextBoxText == "") {
        ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxMaxMovement, "StandstillMaximumMovement", "Enter data");
      }
      else {
        string messageMin = CultureHandler.GetText("Min.") + " " + MinMaxHandler.GetMin("StandstillMaximumMovement", MinMaxHandler.Units.Position, App.CurrentUnitsStandstillId) + " " + CultureHandler.GetUnitText("#positionStandstill#");
        string messageMax = CultureHandler.GetText("Max.") + " " + maxPosition.ToString() + " " + CultureHandler.GetUnitText("#positionStandstill#");
        ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxMaxMovement, "StandstillMaximumMovement", messageMin + "\n" + messageMax);
      }
    }

    /// <summary>
    /// This follows the same save-then-validate steps as TextBoxMaxMovement_LostFocus, but the
    /// range check uses MinMaxHandler with the time unit in App.CurrentUnitsTimeId.
    /// </summary>
    private void TextBoxLengthOfTime_LostFocus(object sender, RoutedEventArgs e) {
      long value = ConvertHandler.ConvertText2Long(TextBoxLengthOfTime.TextBoxText);
      if (value != ConfigStandstillHandler.GetMaximumTimeMovement(App.ConfigurationEditId)) {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");
      }

      ConfigStandstillHandler.SetMaximumTimeMovement(App.ConfigurationEditId, value);

      if (MinMaxHandler.IsValueBetweenMinMax("StandstillTimeMovement", value, MinMaxHandler.Units.Time, App.CurrentUnitsTimeId)) {
        ValidationsHandler.SetValueByName("StandstillTimeMovement", true);
        // The style is applied to sender, which is TextBoxLengthOfTime both from the XAML event
        // and from Validate.
        ValidationsHandler.ChangeStyleCustomisedTextBox(this, sender, true, "Set limit");
      }
      else {
        ValidationsHandler.SetValueByName("StandstillTimeMovement", false);
        ValidationsHandler.ChangeStyleCustomisedTextBox(this, sender, false, "Set limit");
      }

      // The min/max hint is rebuilt on every call, whether or not the value is valid.
      string messageMin = CultureHandler.GetText("Min.") + " " + MinMaxHandler.GetMin("StandstillTimeMovement", MinMaxHandler.Units.Time, App.CurrentUnitsTimeId) + " " + CultureHandler.GetUnitText("#time#");
      string messageMax = CultureHandler.GetText("Max.") + " " + MinMaxHandler.GetMax("StandstillTimeMovement", MinMaxHandler.Units.Time, App.CurrentUnitsTimeId) + " " + CultureHandler.GetUnitText("#time#");
      ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxLengthOfTime, "StandstillTimeMovement", messageMin + "\n" + messageMax);
    }

    // CustomisedComboBoxStandstillOutput:UCEvent
    private void ComboBoxStandstillOutput_UCEvent(object sender, CustomisedComboBox.UCEventArgs e) {
      CustomisedComboBox CustomisedComboBox = sender as CustomisedComboBox;

      // Outside code-driven updates, any event type, not only a selection, sets the edit status.
      if (!comboBoxStandstillOutput_Disabled) {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");
        if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected) {
          // A null selection or an id of zero or less leaves the stored output unchanged.
          DigitalOutputs selectedOutput = CustomisedComboBox.ComboBox.SelectedItem as DigitalOutputs;

          if (selectedOutput != null) {
            long digitalOutputId = selectedOutput.DigitalOutputId;

            if (digitalOutputId > 0) {
              ConfigStandstillHandler.SetDigitalOutputId(App.ConfigurationEditId, digitalOutputId);
              // Set value
              ValidationsHandler.SetValueByName("StandstillOutput", true);
              // Set Digital Output to be used for Standstill output
              DigitalOutputsHandler.SaveStandstillOutput(digitalOutputId, true);

              // Reset using this output
              ConfigOverspeedHandler.Set0DigitalOutputId(App.ConfigurationEditId, -1);
              // Each positive selection resets all six overspeed, acceleration and end-limit
              // output ids to -1 and marks their validation names false, whatever outputs they
              // held before.
              ValidationsHandler.SetValueByName("Overspeed0Output", false);
              ConfigOverspeedHandler.Set1DigitalOutputId(App.ConfigurationEditId, -1);
              ValidationsHandler.SetValueByName("Overspeed1Output", false);
              ConfigAccelerationHandler.Set0DigitalOutputId(App.ConfigurationEditId, -1);
              ValidationsHandler.SetValueByName("Acceleration0Output", false);
              ConfigAccelerationHandler.Set1DigitalOutputId(App.ConfigurationEditId, -1);
              ValidationsHandler.SetValueByName("Acceleration1Output", false);
              ConfigEndLimitsHandler.SetDigitalOutput1Id(App.ConfigurationEditId, -1);
              ConfigEndLimitsHandler.SetDigitalOutput2Id(App.ConfigurationEditId, -1);
              ValidationsHandler.SetValueByName("EndlimitsOutput", false);
            }
          }
        }
        else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed) { // Mouse off
          // When the drop-down closes, the output's warning style is refreshed whether or not a
          // choice was made.
          ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxStandstillOutput, "StandstillOutput", "Select output");
        }
      }
    }
    #endregion
  }
}
