/*
 * Drives the end limit and digital zero set part of a configuration step, keeping three things in
 * step with each other: the per-configuration data held by ConfigEndLimitsHandler, the pass/fail
 * flags held by ValidationsHandler, and the visible controls. The commissioning buttons, the radio
 * buttons and the timer ticks set currentStatus and then call InitEndLimits, which redraws layout,
 * buttons and validations for that status from the stored data. Device access goes through
 * MainWindow.Instance.CurrentSerialCom: StartCommissioning writes a date and the commissioning
 * mode, each Set button writes a register and reads a 64-bit position back as two words, and
 * ButtonEndCommissioning_UCEvent writes the operating mode. A one-second timer polls
 * App.UnitInStandstill and hands the result to the UI thread. Text box and check box handlers
 * store entered values, with Int64.MinValue kept for an empty value, and check them against
 * MinMaxHandler ranges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.SerialCom;
using System.Timers;
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using System.Windows.Media.TextFormatting;

namespace VelleLia.FSIMonitor.ConfigApp
{
  #region ConfigurationStepEndLimits

  public partial class ConfigurationStepEndLimits 
  {
    #region EVENTS

    /// <summary>
    /// Signature for UCEvents handlers; the arguments are the ConfigurationEventArgs coming from
    /// the step's navigation control, passed on unchanged.
    /// </summary>
    public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);

    /// <summary>
    /// Raised by ConfigurationStepButton_Click for every navigation event, so the hosting page
    /// receives back and forward clicks made in this step.
    /// </summary>
    public event UCEventHandler UCEvents;

    /// <summary>
    /// Forwards an event to the UCEvents subscribers; the null check makes raising a no-op when
    /// nobody has subscribed.
    /// </summary>
    private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
    {
      if (UCEvents != null)
      {
        UCEvents(sender, e); // THIS IS THE CALLING / RAISING OF AN EVENT
      }
    }

    #endregion    

    #region STATUS

    /// <summary>
    /// States read by the switch in InitEndLimits. Init is set on load and after resets, Start
    /// after a successful StartCommissioning, Running and RunningStopped by each timer tick, the
    /// three IsSet values by the Set buttons after a good read-back, and Ended after the operating
    /// mode is written. End is assigned only inside the OperatingRangeIsSet3 case and has no case
    /// of its own, so a redraw in End repeats only the parts of InitEndLimits outside the switch.
    /// </summary>
    private enum Status
    {
      Init,
      Start,
      Running,
      RunningStopped,
      LimitIsSet1,
      LimitIsSet2,
      OperatingRangeIsSet3,
      End,
      Ended
    }

    #endregion

    #region REGISTERS

    /// <summary>
    /// The configuration and volatile write commands, and the read command used to read values
    /// back.
    /// </summary>
    private const byte CommandWriteConfiguration = (byte)SerialHandler.Command.Write_FSM_Configuration;
    private const byte CommandWriteVolatile = (byte)SerialHandler.Command.Write_Volatile_Data;
    private const byte CommandReadConfiguration = (byte)SerialHandler.Command.Read_FSM_Configuration;
    private const byte RegisterCommissioningDate = (byte)Map.ConfigurationData.UnitCommissioningDate;
    private const byte RegisterMode = (byte)Map.VolatileData.CommissioningEnable;
    /// <summary>
    /// Values written to RegisterMode: ModeCommissioning by StartCommissioning and ModeOperating by
    /// ButtonEndCommissioning_UCEvent.
    /// </summary>
    private const uint ModeCommissioning = 129;
    private const uint ModeOperating = 0;
    /// <summary>
    /// Each position is read as a register pair, MSW and LSW.
    /// </summary>
    private const byte RegisterEndLimit1Msw = 72;
    private const byte RegisterEndLimit1Lsw = 73;
    private const byte RegisterEndLimit2Msw = 74;
    private const byte RegisterEndLimit2Lsw = 75;
    /// <summary>
    /// The operating range pair is used when zero position is off and the zero position pair when
    /// it is on; ButtonOperatingRange_UCEvent picks between them.
    /// </summary>
    private const byte RegisterOperatingRangeMsw = 76;
    private const byte RegisterOperatingRangeLsw = 77;
    private const byte RegisterZeroPositionMsw = 78;
    private const byte RegisterZeroPositionLsw = 79;

    #endregion

    #region VARIABLES

    /// <summary>
    /// While true, both radio button Checked handlers return at once. Code sets it around its own
    /// IsChecked changes, so a radio button set from code does not run the reset and message box
    /// logic meant for user clicks.
    /// </summary>
    private bool radioButtonEndLimits_Disabled;

    /// <summary>
    /// Same kind of guard for ComboBoxEndLimitOutput_UCEvent. It is held true while InitEndLimits
    /// replaces the item source and selects the stored output, so those changes are not stored as
    /// user edits.
    /// </summary>
    private bool comboBoxEndLimitOutput_Disabled;

    /// <summary>
    /// Current step of the commissioning sequence. It must be set before InitEndLimits is called,
    /// because the switch there redraws buttons and validations for whatever value it holds.
    /// </summary>
    Status currentStatus;

    /// <summary>
    /// One-shot timer that its own handler re-arms, so while enabled it ticks about once a second.
    /// The Start case enables it; the Ended case, Preset and the radio button resets disable it.
    /// </summary>
    System.Timers.Timer timerSimulate;

    #endregion   

    #region INIT

    /// <summary>
    /// Builds the control and creates the timer disabled; outside the designer it then loads the
    /// stored configuration into the controls.
    /// </summary>
    public ConfigurationStepEndLimits()
    {
      BrushConverter converter = new BrushConverter();

      InitializeComponent();
      // InitializeComponent has to run first so that gridMain exists; BrushConverter turns the
      // App.ColourMainBg value into the Brush used as background.
      this.gridMain.Background = (Brush)converter.ConvertFrom(App.ColourMainBg);

      // With AutoReset false, Elapsed fires once per enable. OnTimerSimulate disables and
      // re-enables the timer, which restarts the 1000 ms interval, so Elapsed handlers do not run
      // concurrently.
      timerSimulate = new System.Timers.Timer(1000);
      timerSimulate.AutoReset = false;
      timerSimulate.Enabled = false;
      timerSimulate.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerSimulate);


      // GetIsInDesignMode is true inside the XAML designer; skipping Init and Update there keeps
      // the designer from reading configuration data or serial state.
      if (!DesignerProperties.GetIsInDesignMode(this))
      {
        Init();
        Update();
      }
    }

    /// <summary>
    /// Resets the step to its starting look; Preset also calls it after clearing the stored data.
    /// </summary>
    public void Init()
    {
      this.AlertValidate.Hide();
      this.AlertCommunication.Hide();

      // Status must be Init before InitEndLimits runs, so that its switch rebuilds the buttons
      // from the stored IsSet flags and not from a commissioning step.
      currentStatus = Status.Init;
      InitEndLimits();
      InitHelp();
      InitZeroSet();
    }

    /// <summary>
    /// Redraws the end limit section from stored data and currentStatus. It also writes back a
    /// normalised end limit count and validation flags. It runs after every state change, so each
    /// pass starts again from the stored values rather than from what the controls showed before.
    /// </summary>
    private void InitEndLimits()
    {
      // With zero position on, the count choice and the first panel are hidden, and the operating
      // range prompt becomes a zero position prompt.
      if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId))
      {
        StackPanelNumberOfEndLimits.Visibility = Visibility.Collapsed;
        StackPanel1.Visibility = Visibility.Collapsed;
        TextBlockOperatingRange.Text = CultureHandler.GetText("Run the machine to zero position");
        // When App.UnitFunctionIsSupported is false and the mode flag tested here is set,
        // StackPanelOperatingRange4 is the only commissioning panel left visible.
        if(!App.UnitFunctionIsSupported && App.VelleLiaMode)
        {
          StackPanelStartCommissioning.Visibility = Visibility.Collapsed;
          StackPanel0.Visibility = Visibility.Collapsed;
          StackPanelOperatingRange.Visibility = Visibility.Collapsed;
          StackPanelOperatingRange2.Visibility = Visibility.Collapsed;
          StackPanelOperatingRange3.Visibility = Visibility.Collapsed;
          StackPanelOperatingRange4.Visibility = Visibility.Visible;
          StackPanelEndCommissioning.Visibility = Visibility.Collapsed;
        }
        else
        {
          StackPanelStartCommissioning.Visibility = Visibility.Visible;
          StackPanel0.Visibility = Visibility.Collapsed;
          StackPanelOperatingRange.Visibility = Visibility.Visible;
          StackPanelOperatingRange2.Visibility = Visibility.Collapsed;
          StackPanelOperatingRange3.Visibility = Visibility.Visible;
          StackPanelOperatingRange4.Visibility = Visibility.Visible;
          StackPanelEndCommissioning.Visibility = Visibility.Visible;
        }
      }
      else
      {
        // Without zero position, the count choice, the first panel and the second operating range
        // panel are shown; panels 3 and 4 are hidden.
        StackPanelNumberOfEndLimits.Visibility = Visibility.Visible;
        StackPanelOperatingRange2.Visibility = Visibility.Visible;
        StackPanelOperatingRange3.Visibility = Visibility.Collapsed;
        StackPanelOperatingRange4.Visibility = Visibility.Collapsed;
        StackPanel1.Visibility = Visibility.Visible;
        TextBlockOperatingRange.Text = CultureHandler.GetText("Run the machine to operating range");
        StackPanelStartCommissioning.Visibility = Visibility.Visible;
        StackPanel0.Visibility = Visibility.Visible;
        StackPanelOperatingRange.Visibility = Visibility.Visible;
        StackPanelEndCommissioning.Visibility = Visibility.Visible;
      }

      // The guard goes up before the radio buttons are set below, because setting IsChecked raises
      // Checked and would otherwise run the user-click reset.
      radioButtonEndLimits_Disabled = true;
      // Normalises the count: zero position always uses 2, and a stored count below 1 becomes 1.
      // The count is stored only when bit 3 of the setup function is set, otherwise 0 is stored,
      // while the local count keeps 1 or 2 for drawing. Example: stored 0, zero position off and
      // bit 3 clear give local 1, stored 0 and RadioButtonEndLimits1 checked.
      Int64 endLimitsCounts = ConfigEndLimitsHandler.GetCounts(App.ConfigurationEditId);
      if (endLimitsCounts < 1 || ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId))
      {
        if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId))
        {
          endLimitsCounts = 2;
        }
        else
        {
          endLimitsCounts = 1;
        }
        Int64 function = ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
        if (ConvertHandler.IsBitSet((int)function, 3))
        {
          ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, endLimitsCounts);
        }
        else
        {
          ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, 0);
        }
      }

      // The local count picks the radio button: 1 checks the first, any other positive count
      // checks the second.
      if (endLimitsCounts > 0)
      {
        if (endLimitsCounts == 1)
        {
          RadioButtonEndLimits1.IsChecked = true;
        }
        else
        {
          RadioButtonEndLimits2.IsChecked = true;
        }
      }
      else
      {
        endLimitsCounts = 1;
        if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId))
        {
          endLimitsCounts = 2;
        }        
        RadioButtonEndLimits1.IsChecked = true;
        Int64 function = ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
        if (ConvertHandler.IsBitSet((int)function, 3))
        {
          ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, endLimitsCounts);
        }
        else
        {
          ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, 0);
        }
      }

      radioButtonEndLimits_Disabled = false;

      // The end limit 1 panel is shown only without zero position. The end limit 2 panel is shown
      // only without zero position and with a local count other than 1.
      if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId))
      {
        StackPanelEndLimit1.Visibility = Visibility.Collapsed;
      }
      else
      {
        StackPanelEndLimit1.Visibility = Visibility.Visible;
      }
      if (endLimitsCounts == 1 || ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId))
      {
        StackPanelEndLimit2.Visibility = Visibility.Collapsed;
      }
      else
      {
        StackPanelEndLimit2.Visibility = Visibility.Visible;
      }

      // Fills the output combo from DigitalOutputs.GetDataByNotUsed, copying each output name into
      // DisplayText, then selects the item whose DigitalOutputId equals the stored
      // DigitalOutput1Id. If no item matches, SelectedIndex is not touched.
      comboBoxEndLimitOutput_Disabled = true;
      List<DigitalOutputs> dataList = DigitalOutputs.GetDataByNotUsed(false, true, true);
      if (dataList != null)
      {
        for (int i = 0; i < dataList.Count; i++)
        {
          dataList[i].DisplayText = dataList[i].DigitalOutputName;
        }
        this.ComboBoxEndLimitOutput.ComboBox.ItemsSource = dataList;
      }
      // comboBoxTypIndex advances in the same order as the Items collection, so it equals the
      // index of the match when the loop breaks.
      int comboBoxTypIndex = 0;
      int itemData = (int) ConfigEndLimitsHandler.GetDigitalOutput1Id(App.ConfigurationEditId);
      foreach (DigitalOutputs cbItem in ComboBoxEndLimitOutput.ComboBox.Items)
      {
        if (cbItem.DigitalOutputId == itemData)
        {
          ComboBoxEndLimitOutput.ComboBox.SelectedIndex = comboBoxTypIndex;
          break;
        }
        comboBoxTypIndex++;
      }
      comboBoxEndLimitOutput_Disabled = false;

      // Zero position is read once here and used by all cases of the switch.
      bool zeroPosition = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId);
      switch (currentStatus)
      {
        // Init: if every step needed for the current layout is stored as set, commissioning is
        // shown as finished and every end limit validation passes. Needed steps: without zero
        // position, limit 1 and the range for a local count of 1, plus limit 2 for a count of 2;
        // with zero position, only the range. Example: count 2 with limit 1 and range set but
        // limit 2 not set takes the else branch.
        case Status.Init:
          if
          (
            (
              !zeroPosition &&
              endLimitsCounts == 1 &&
              ConfigEndLimitsHandler.Get1IsSet(App.ConfigurationEditId) &&
              ConfigEndLimitsHandler.GetOpRIsSet(App.ConfigurationEditId)
            ) ||
            (
              !zeroPosition &&
              endLimitsCounts == 2 &&
              ConfigEndLimitsHandler.Get1IsSet(App.ConfigurationEditId) &&
              ConfigEndLimitsHandler.Get2IsSet(App.ConfigurationEditId) &&
              ConfigEndLimitsHandler.GetOpRIsSet(App.ConfigurationEditId)
            ) ||
            (
              zeroPosition &&
              ConfigEndLimitsHandler.GetOpRIsSet(App.ConfigurationEditId)
            )
          )
          {
            this.ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActiveDone;
            this.ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
            this.ButtonLimit1.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
            this.ButtonLimit2.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
            this.ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
            this.ButtonLimit1.ButtonContent = CultureHandler.GetText("End limit 1 is set");
            this.ButtonLimit2.ButtonContent = CultureHandler.GetText("End limit 2 is set");
            if (zeroPosition)
            {
              this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Zero set is set");
            }
            else
            {
              this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Operating range is set");
            }
            ValidationsHandler.SetValueByName("Endlimit1", true);
            ValidationsHandler.SetValueByName("Endlimit2", true);
            ValidationsHandler.SetValueByName("EndlimitOpRange", true);
            ValidationsHandler.SetValueByName("EndlimitsStarted", true);
            ValidationsHandler.SetValueByName("EndlimitsEnded", true);
            ValidationsHandler.SetValueByName("EndlimitOpRangeRevolutions", true);
          }
          else
          {
            // Not complete: each Set button shows done or disabled according to its stored flag,
            // and its validation follows that flag. The started and ended validations are cleared,
            // so the sequence has to be run again.
            this.ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActive;
            this.ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActive;
            if (ConfigEndLimitsHandler.Get1IsSet(App.ConfigurationEditId))
            {
              this.ButtonLimit1.Type = CustomisedButton.Types.ButtonActiveDone;
              this.ButtonLimit1.ButtonContent = CultureHandler.GetText("End limit 1 is set");
              ValidationsHandler.SetValueByName("Endlimit1", true);
            }
            else
            {
              this.ButtonLimit1.Type = CustomisedButton.Types.ButtonActiveDisabled;
              this.ButtonLimit1.ButtonContent = CultureHandler.GetText("Set limit 1");
              ValidationsHandler.SetValueByName("Endlimit1", false);
            }
            if (ConfigEndLimitsHandler.Get2IsSet(App.ConfigurationEditId))
            {
              this.ButtonLimit2.Type = CustomisedButton.Types.ButtonActiveDone;
              this.ButtonLimit2.ButtonContent = CultureHandler.GetText("End limit 2 is set");
              ValidationsHandler.SetValueByName("Endlimit2", true);
            }
            else
            {
              this.ButtonLimit2.Type = CustomisedButton.Types.ButtonActiveDisabled;
              this.ButtonLimit2.ButtonContent = CultureHandler.GetText("Set limit 2");
              ValidationsHandler.SetValueByName("Endlimit2", false);
            }
            if (ConfigEndLimitsHandler.GetOpRIsSet(App.ConfigurationEditId))
            {
              this.ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActiveDone;
              if (zeroPosition)
              {
                this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Zero set is set");
              }
              else
              {
                this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Operating range is set");
              }
              ValidationsHandler.SetValueByName("EndlimitOpRange", true);
            }
            else
            {
              this.ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActiveDisabled;
              if (zeroPosition)
              {
                this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Set zero set");
              }
              else
              {
                this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Set operating range");
              }
              ValidationsHandler.SetValueByName("EndlimitOpRange", false);
            }
            // The stored count then sets the limit flags again: below 2, Endlimit1 becomes false
            // and Endlimit2 true; otherwise both become false. These values replace the ones just
            // written from the IsSet flags.
            ValidationsHandler.SetValueByName("EndlimitsStarted", false);
            ValidationsHandler.SetValueByName("EndlimitsEnded", false);
            if (ConfigEndLimitsHandler.GetCounts((App.ConfigurationEditId)) < 2)
            {
              ValidationsHandler.SetValueByName("Endlimit1", false);
              ValidationsHandler.SetValueByName("Endlimit2", true);
            }
            else
            {
              ValidationsHandler.SetValueByName("Endlimit1", false);
              ValidationsHandler.SetValueByName("Endlimit2", false);
            }
            // With zero position and a stored zero position range above 0, both limit flags and
            // the range text flag pass. Without zero position, EndlimitOpRangeRevolutions is set
            // true whatever the text box holds. With zero position and no range above 0, it keeps
            // its previous value.
            if (zeroPosition && ConfigEndLimitsHandler.GetOpRZeroPosition(App.ConfigurationEditId) > 0)
            {
              ValidationsHandler.SetValueByName("Endlimit1", true);
              ValidationsHandler.SetValueByName("Endlimit2", true);
              ValidationsHandler.SetValueByName("EndlimitOpRangeRevolutions", true);
            }
            else if (!zeroPosition)
            {
              ValidationsHandler.SetValueByName("EndlimitOpRangeRevolutions", true);
            }
            // Without unit function support in VelleLia mode the commissioning panels are hidden
            // (see the first block of this method). Their validations are therefore marked as
            // passed so they cannot block saving.
            if (!App.UnitFunctionIsSupported && App.VelleLiaMode)
            {
              ValidationsHandler.SetValueByName("EndlimitOpRange", true);
              ValidationsHandler.SetValueByName("EndlimitsStarted", true);
              ValidationsHandler.SetValueByName("EndlimitsEnded", true);
            }
          }
          // Names and the range value are loaded only in Init. The name boxes stay read-only until
          // the Start case enables them, and the stored range is shown through
          // ConvertMinLong2EmptySpace, like the zero set durations.
          this.TextBoxEndLimit1.Hint = CultureHandler.GetText("e.g. top");
          this.TextBoxEndLimit1.TextBox.Text = ConfigEndLimitsHandler.Get1Name(App.ConfigurationEditId);
          this.TextBoxEndLimit2.Hint = CultureHandler.GetText("e.g. bottom");
          this.TextBoxEndLimit2.TextBox.Text = ConfigEndLimitsHandler.Get2Name(App.ConfigurationEditId);
          this.TextBoxOperatingRange.TextBox.Text = ConvertHandler.ConvertMinLong2EmptySpace(ConfigEndLimitsHandler.GetOpRZeroPosition(App.ConfigurationEditId));
          this.TextBoxEndLimit1.Enabled = false;
          this.TextBoxEndLimit2.Enabled = false;
          break;
        // Start: commissioning is marked as started and the step flags are cleared (Endlimit2 only
        // when two limits are stored). All Set buttons become active, the name boxes open for
        // editing and the standstill timer starts.
        case Status.Start:
          ValidationsHandler.SetValueByName("EndlimitsStarted", true);
          ValidationsHandler.SetValueByName("Endlimit1", false);
          if (ConfigEndLimitsHandler.GetCounts(App.ConfigurationEditId) == 2)
          {
            ValidationsHandler.SetValueByName("Endlimit2", false);
          }
          ValidationsHandler.SetValueByName("EndlimitOpRange", false);

          ValidationsHandler.ChangeStyleCustomisedButton(this, ButtonStartCommissioning, true, "Start commissioning");
          this.ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
          this.ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActive;
          this.ButtonLimit1.Type = CustomisedButton.Types.ButtonActive;
          this.ButtonLimit2.Type = CustomisedButton.Types.ButtonActive;
          this.ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActive;
          this.TextBoxEndLimit1.Enabled = true;
          this.TextBoxEndLimit2.Enabled = true;
          timerSimulate.Enabled = true;
          break;
        // Running is set by a tick without standstill. Each Set button gets the animated variant
        // of its done or not-done style; texts and validations are left unchanged.
        case Status.Running:
          if (ConfigEndLimitsHandler.Get1IsSet(App.ConfigurationEditId))
          {
            this.ButtonLimit1.Type = CustomisedButton.Types.ButtonActiveDoneAnimated;
          }
          else
          {
            this.ButtonLimit1.Type = CustomisedButton.Types.ButtonActiveAnimated;
          }
          if (ConfigEndLimitsHandler.Get2IsSet(App.ConfigurationEditId))
          {
            this.ButtonLimit2.Type = CustomisedButton.Types.ButtonActiveDoneAnimated;
          }
          else
          {
            this.ButtonLimit2.Type = CustomisedButton.Types.ButtonActiveAnimated;
          }
          if (ConfigEndLimitsHandler.GetOpRIsSet(App.ConfigurationEditId))
          {
            this.ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActiveDoneAnimated;
          }
          else
          {
            this.ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActiveAnimated;
          }

          break;
        // RunningStopped is set by a tick with standstill. Buttons go back to the static active or
        // done styles, with texts matching the stored flags.
        case Status.RunningStopped:
          if (ConfigEndLimitsHandler.Get1IsSet(App.ConfigurationEditId))
          {
            this.ButtonLimit1.Type = CustomisedButton.Types.ButtonActiveDone;
            this.ButtonLimit1.ButtonContent = CultureHandler.GetText("End limit 1 is set");
          }
          else
          {
            this.ButtonLimit1.Type = CustomisedButton.Types.ButtonActive;
            this.ButtonLimit1.ButtonContent = CultureHandler.GetText("Set limit 1");
          }
          if (ConfigEndLimitsHandler.Get2IsSet(App.ConfigurationEditId))
          {
            this.ButtonLimit2.Type = CustomisedButton.Types.ButtonActiveDone;
            this.ButtonLimit2.ButtonContent = CultureHandler.GetText("End limit 2 is set");
          }
          else
          {
            this.ButtonLimit2.Type = CustomisedButton.Types.ButtonActive;
            this.ButtonLimit2.ButtonContent = CultureHandler.GetText("Set limit 2");
          }
          if (ConfigEndLimitsHandler.GetOpRIsSet(App.ConfigurationEditId))
          {
            this.ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActiveDone;
            if (zeroPosition)
            {
              this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Zero set is set");
            }
            else
            {
              this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Operating range is set");
            }
          }
          else
          {
            this.ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActive;
            if (zeroPosition)
            {
              this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Set zero set");
            }
            else
            {
              this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Set operating range");
            }
          }
          break;
        // LimitIsSet1 and LimitIsSet2 mark their limit as done and restyle that button against its
        // now passing validation; the other buttons keep their current look.
        case Status.LimitIsSet1:
          this.ButtonLimit1.Type = CustomisedButton.Types.ButtonActiveDone;
          this.ButtonLimit1.ButtonContent = CultureHandler.GetText("End limit 1 is set");

          ValidationsHandler.SetValueByName("Endlimit1", true);          
          ValidationsHandler.CheckStyleCustomisedButton(this, ButtonLimit1, "Endlimit1");
          break;
        case Status.LimitIsSet2:
          this.ButtonLimit2.Type = CustomisedButton.Types.ButtonActiveDone;
          this.ButtonLimit2.ButtonContent = CultureHandler.GetText("End limit 2 is set");

          ValidationsHandler.SetValueByName("Endlimit2", true);
          ValidationsHandler.CheckStyleCustomisedButton(this, ButtonLimit2, "Endlimit2");
          break;
        // OperatingRangeIsSet3 marks the range as done and makes End commissioning active again.
        // With zero position, it also passes both limit flags.
        case Status.OperatingRangeIsSet3:
          this.ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActiveDone;
          if (zeroPosition)
          {
            this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Zero set is set");
          }
          else
          {
            this.ButtonOperatingRange.ButtonContent = CultureHandler.GetText("Operating range is set");
          }
          this.ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActive;
          this.ButtonEndCommissioning.ButtonContent = CultureHandler.GetText("End commissioning");

          ValidationsHandler.SetValueByName("EndlimitOpRange", true);
          ValidationsHandler.CheckStyleCustomisedButton(this, ButtonOperatingRange, "EndlimitOpRange");
          if (zeroPosition)
          {
            ValidationsHandler.SetValueByName("Endlimit1", true);
            ValidationsHandler.SetValueByName("Endlimit2", true);
          }

          // Moving to End, which has no case, keeps later redraws from repeating this step until a
          // Set button or a timer tick changes the status.
          currentStatus = Status.End;
          break;
        // Ended: all buttons show done without hover, the names are locked, EndlimitsEnded passes
        // and the timer stops polling standstill.
        case Status.Ended:
          ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActiveDone;
          ButtonLimit1.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
          ButtonLimit2.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
          ButtonOperatingRange.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
          ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
          TextBoxEndLimit1.Enabled = false;
          TextBoxEndLimit2.Enabled = false;

          ValidationsHandler.SetValueByName("EndlimitsEnded", true);
          ValidationsHandler.CheckStyleCustomisedButton(this, ButtonEndCommissioning, "EndlimitsEnded");

          timerSimulate.Enabled = false;
          break;
      }


      // When the setup enables external end limit reset and the encoder data format version is
      // exactly 3, the whole commissioning block is hidden. The count is then forced to 2 and
      // every end limit and zero set validation passes, overriding what the switch set. This runs
      // on every redraw, after the switch.
      if (ConfigSetupHandler.GetExternalEndLimitReset(App.ConfigurationEditId) && ConfigSetupHandler.GetDataFormatVersionFromEncoder() == 3)
      {
        StackPanelCommisioningTotal.Visibility = Visibility.Collapsed;
        ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, 2);
        RadioButtonEndLimits1.IsChecked = false;
        RadioButtonEndLimits2.IsChecked = true;
        ValidationsHandler.SetValueByName("EndlimitsStarted", true);
        ValidationsHandler.SetValueByName("Endlimit1", true);
        ValidationsHandler.SetValueByName("Endlimit2", true);
        ValidationsHandler.SetValueByName("EndlimitOpRange", true);
        ValidationsHandler.SetValueByName("EndlimitsEnded", true);
        ValidationsHandler.SetValueByName("EndlimitOpRangeRevolutions", true);
        ValidationsHandler.SetValueByName("ZeroSetInput", true);
        ValidationsHandler.SetValueByName("ZeroSetInputType", true);
        ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", true);
        ValidationsHandler.SetValueByName("ZeroSetEnableInput", true);
        ValidationsHandler.SetValueByName("ZeroSetEnableMethod", true);
        ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", true);
        ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", true);
      }
      else
      {
        StackPanelCommisioningTotal.Visibility = Visibility.Visible;
      }
    }

    /// <summary>
    /// Rebuilds both help panels. Entries depend on zero position; with external end limit reset
    /// and encoder format 3, the first panel keeps only the common text and the output entry.
    /// </summary>
    private void InitHelp()
    {
      bool zeroPosition = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId);

      bool reseted = false;
      if (ConfigSetupHandler.GetExternalEndLimitReset(App.ConfigurationEditId) && ConfigSetupHandler.GetDataFormatVersionFromEncoder() == 3)
      {
        reseted = true;
      }

      this.CustomisedDockPanelEndLimits.Clear();
      // Only the numbering prefix is added here; the remaining text comes from CultureHandler
      // keys.
      this.CustomisedDockPanelEndLimits.TextBlockHeader.Text = "1. " + CultureHandler.GetText("End limits");
      this.CustomisedDockPanelEndLimits.AddTextCommon(CultureHandler.GetText("The end limits will define the permitted operating range..."));
      if (!reseted)
      {
        if (!zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Number of end limits"), CultureHandler.GetText("Select number of end limits..."));
        }
        this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Start commissioning"), CultureHandler.GetText("Before clicking ''Start commissioning''..."));
        if (!zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Name end limit"), CultureHandler.GetText("Add text for additional information. If left empty the denomination will be..."));
        }
        if (!zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Run the machine to preferred position"), CultureHandler.GetText("In order to activate the button ''Set limit''..."));
        }
        else
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Run the machine to zero position"), CultureHandler.GetText("In order to activate the button ''Set zero position''..."));
        }
        if (!zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Operating range"), CultureHandler.GetText("The unit requires information of how to find the permitted operating range..."));
        }
        this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End commissioning"), CultureHandler.GetText("Before clicking on ''End commissioning''..."));
        if (zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Operating range (#positionEndLimits#) +/-"), CultureHandler.GetText("Determine the allowed operating range in..."));
        }
      }
      // The output entry is added in every case, including the reset case.
      this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End limit output"), CultureHandler.GetText("Select output for end limit activation."));

      // The zero set panel always gets the same four entries; InitZeroSet decides whether the
      // panel is visible.
      this.CustomisedDockPanelZeroSet.Clear();
      this.CustomisedDockPanelZeroSet.TextBlockHeader.Text = "2. " + CultureHandler.GetText("Digital zero set");
      this.CustomisedDockPanelZeroSet.AddTextCommon(CultureHandler.GetText("Digital zero set help"));      
      this.CustomisedDockPanelZeroSet.AddText(CultureHandler.GetText("Zero set single pulse duration"), CultureHandler.GetText("Zero set single pulse duration help"));
      this.CustomisedDockPanelZeroSet.AddText(CultureHandler.GetText("Zero set enable pulse prolognation"), CultureHandler.GetText("Zero set enable pulse prolognation help"));
      this.CustomisedDockPanelZeroSet.AddText(CultureHandler.GetText("Zero set enable inactive duration"), CultureHandler.GetText("Zero set enable inactive duration help"));
    }

    /// <summary>
    /// Sets up the digital zero set controls and stores matching defaults. The external zero set
    /// needs digital inputs 2 and 3 free and zero position on, and the encoder format version
    /// decides whether the panel is shown. Durations are read before any write, so the checked path
    /// validates what was stored.
    /// </summary>
    private void InitZeroSet()
    {
      Int64 externalZeroSet = ConfigEndLimitsHandler.GetExternalZeroSet(App.ConfigurationEditId);
      Int64 zeroSetEnablePulseProlognation = ConfigEndLimitsHandler.GetZeroSetEnablePulseProlognation(App.ConfigurationEditId);
      Int64 zeroSetSinglePulseDuration = ConfigEndLimitsHandler.GetZeroSetSinglePulseDuration(App.ConfigurationEditId);
      Int64 zeroSetEnableInactiveDuration = ConfigEndLimitsHandler.GetZeroSetEnableInactiveDuration(App.ConfigurationEditId);

      bool isValid1 = false;
      bool isValid2 = false;
      bool isValid3 = false;

      bool free = IsDigitalInputTwoAndThreeFree();

      checkBoxWarning.Visibility = Visibility.Collapsed;

      // If inputs 2 and 3 are not both free, external zero set is switched off in storage and
      // locally, so the check box comes out unchecked below.
      if (!free)
      {
        externalZeroSet = 0;
        ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, false);
      }

      if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId))
      {
        // Encoder format 3 or higher hides all zero set controls and treats external zero set as
        // off, whatever was stored.
        if(ConfigSetupHandler.GetDataFormatVersionFromEncoder() >= 3)
        {
          externalZeroSet = 0;
          CustomisedDockPanelZeroSet.Visibility = Visibility.Collapsed;
          StackPanelZeroSetDigitalInputEnable.Visibility = Visibility.Collapsed;
          StackPanelZeroSetInput.Visibility = Visibility.Collapsed;
        }
        else
        {
          CustomisedDockPanelZeroSet.Visibility = Visibility.Visible;
          StackPanelZeroSetDigitalInputEnable.Visibility = Visibility.Visible;
        }

        // The check box follows the stored setting; any value above 0 counts as on.
        if (externalZeroSet > 0)
        {
          CheckBoxZeroSetDigitalInput.IsChecked = true;
        }
        else
        {
          CheckBoxZeroSetDigitalInput.IsChecked = false;
        }
        // Checked: fixed values are stored for the input type (2), enable method (8), input (2)
        // and enable input (3), so those validations pass. The three durations pass only if their
        // stored values lie inside the MinMaxHandler range in ms.
        if(CheckBoxZeroSetDigitalInput.IsChecked == true)
        {
          StackPanelZeroSetInput.Visibility = Visibility.Visible;
          DigitalInputsHandler.SaveZeroPositionInput(true);

          ConfigEndLimitsHandler.SetZeroSetDigitalInputTypeId(App.ConfigurationEditId, 2);
          ConfigEndLimitsHandler.SetZeroSetEnableMethod(App.ConfigurationEditId, 8);
          ConfigEndLimitsHandler.SetZeroSetDigitalInput(App.ConfigurationEditId, 2);
          ConfigEndLimitsHandler.SetZeroSetEnableDigitalInput(App.ConfigurationEditId, 3);
          ValidationsHandler.SetValueByName("ZeroSetInput", true);
          ValidationsHandler.SetValueByName("ZeroSetInputType", true);
          ValidationsHandler.SetValueByName("ZeroSetEnableInput", true);
          ValidationsHandler.SetValueByName("ZeroSetEnableMethod", true);

          isValid1 = IsValueValid("ZeroSetSinglePulseDuration", zeroSetSinglePulseDuration, "ms");
          isValid2 = IsValueValid("ZeroSetEnableInactiveDuration", zeroSetEnableInactiveDuration, "ms");
          isValid3 = IsValueValid("ZeroSetEnablePulseProlognation", zeroSetEnablePulseProlognation, "ms");

          ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", isValid1);
          ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", isValid2);
          ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", isValid3);
        }
        else
        {
          // Unchecked with zero position: the zero position input is released and the settings are
          // cleared, with -1 for ids and methods and Int64.MinValue for durations. Every zero set
          // validation passes.
          DigitalInputsHandler.SaveZeroPositionInput(false);
          ConfigEndLimitsHandler.SetZeroSetDigitalInput(App.ConfigurationEditId, -1);
          ConfigEndLimitsHandler.SetZeroSetDigitalInputTypeId(App.ConfigurationEditId, -1);
          ConfigEndLimitsHandler.SetZeroSetSinglePulseDuration(App.ConfigurationEditId, Int64.MinValue);
          ConfigEndLimitsHandler.SetZeroSetEnableDigitalInput(App.ConfigurationEditId, -1);
          ConfigEndLimitsHandler.SetZeroSetEnableMethod(App.ConfigurationEditId, -1);
          ConfigEndLimitsHandler.SetZeroSetEnablePulseProlognation(App.ConfigurationEditId, Int64.MinValue);
          ConfigEndLimitsHandler.SetZeroSetEnableInactiveDuration(App.ConfigurationEditId, Int64.MinValue);
          ValidationsHandler.SetValueByName("ZeroSetInput", true);
          ValidationsHandler.SetValueByName("ZeroSetInputType", true);
          ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", true);
          ValidationsHandler.SetValueByName("ZeroSetEnableInput", true);
          ValidationsHandler.SetValueByName("ZeroSetEnableMethod", true);
          ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", true);
          ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", true);
        }


      }
      else
      {
        // Without zero position, everything is hidden and cleared the same way, but with 0 for ids
        // and methods, the same values Preset and the check box handler store.
        CustomisedDockPanelZeroSet.Visibility = Visibility.Collapsed;
        StackPanelZeroSetDigitalInputEnable.Visibility = Visibility.Collapsed;
        StackPanelZeroSetInput.Visibility = Visibility.Collapsed;
        CheckBoxZeroSetDigitalInput.IsChecked = false;
        ConfigEndLimitsHandler.SetZeroSetDigitalInput(App.ConfigurationEditId, 0);
        ConfigEndLimitsHandler.SetZeroSetDigitalInputTypeId(App.ConfigurationEditId, 0);        
        ConfigEndLimitsHandler.SetZeroSetSinglePulseDuration(App.ConfigurationEditId, Int64.MinValue);
        ConfigEndLimitsHandler.SetZeroSetEnableDigitalInput(App.ConfigurationEditId, 0);
        ConfigEndLimitsHandler.SetZeroSetEnableMethod(App.ConfigurationEditId, 0);
        ConfigEndLimitsHandler.SetZeroSetEnablePulseProlognation(App.ConfigurationEditId, Int64.MinValue);
        ConfigEndLimitsHandler.SetZeroSetEnableInactiveDuration(App.ConfigurationEditId, Int64.MinValue);
        ValidationsHandler.SetValueByName("ZeroSetInput", true);
        ValidationsHandler.SetValueByName("ZeroSetInputType", true);
        ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", true);
        ValidationsHandler.SetValueByName("ZeroSetEnableInput", true);
        ValidationsHandler.SetValueByName("ZeroSetEnableMethod", true);
        ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", true);
        ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", true);
      }
      List<DigitalInputs> dataList = DigitalInputs.GetDataByNotUsed(false, true, true, true);
      for (int i = 0; i < dataList.Count; i++)
      {
        dataList[i].DisplayText = dataList[i].DigitalInputName;
      }
      // The duration boxes are filled from storage after any clearing above, so they show the
      // values as left by this method.
      TextBoxZeroSetEnableInactiveDuration.TextBox.Text = ConvertHandler.ConvertMinLong2EmptySpace(ConfigEndLimitsHandler.GetZeroSetEnableInactiveDuration(App.ConfigurationEditId));
      TextBoxZeroSetEnablePulseProlognation.TextBox.Text = ConvertHandler.ConvertMinLong2EmptySpace(ConfigEndLimitsHandler.GetZeroSetEnablePulseProlognation(App.ConfigurationEditId));
      TextBoxZeroSetSinglePulseDuration.TextBox.Text = ConvertHandler.ConvertMinLong2EmptySpace(ConfigEndLimitsHandler.GetZeroSetSinglePulseDuration(App.ConfigurationEditId));
    }

    /// <summary>
    /// Resets every end limit and zero set value of the edited configuration: empty names, output
    /// ids -1, IsSet flags false, values and durations Int64.MinValue, zero set ids 0. It then
    /// fails the matching validations, stops the timer and redraws through Init.
    /// </summary>
    public void Preset()
    {
      this.FindResource("Style_TextBox_OnlyFigures");
      this.FindResource("Style_Button_Active");
      TextBoxEndLimit1.TextBox.Text = "";
      TextBoxEndLimit2.TextBox.Text = "";
      TextBoxOperatingRange.TextBox.Text = "";
      ComboBoxEndLimitOutput.Warning = false;
      ButtonStartCommissioning.Warning = false;
      ButtonEndCommissioning.Warning = false;
      ButtonLimit1.Warning = false;
      ButtonLimit2.Warning = false;
      // A stored count of 0 is normalised by InitEndLimits, reached through Init below, according
      // to zero position and function bit 3.
      ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, 0);
      ConfigEndLimitsHandler.Set1Name(App.ConfigurationEditId, "");
      ConfigEndLimitsHandler.Set2Name(App.ConfigurationEditId, "");
      ConfigEndLimitsHandler.SetDigitalOutput1Id(App.ConfigurationEditId, -1);
      ConfigEndLimitsHandler.SetDigitalOutput2Id(App.ConfigurationEditId, -1);
      ConfigEndLimitsHandler.Set1IsSet(App.ConfigurationEditId, false);
      ConfigEndLimitsHandler.Set2IsSet(App.ConfigurationEditId, false);
      ConfigEndLimitsHandler.SetOpRIsSet(App.ConfigurationEditId, false);
      ConfigEndLimitsHandler.Set1Value(App.ConfigurationEditId, Int64.MinValue);
      ConfigEndLimitsHandler.Set2Value(App.ConfigurationEditId, Int64.MinValue);
      ConfigEndLimitsHandler.SetOpRValue(App.ConfigurationEditId, Int64.MinValue);
      ConfigEndLimitsHandler.SetOpRZeroPosition(App.ConfigurationEditId, Int64.MinValue);

      ConfigEndLimitsHandler.SetZeroSetDigitalInput(App.ConfigurationEditId, 0);
      ConfigEndLimitsHandler.SetZeroSetDigitalInputTypeId(App.ConfigurationEditId, 0);
      ConfigEndLimitsHandler.SetZeroSetSinglePulseDuration(App.ConfigurationEditId, Int64.MinValue);
      ConfigEndLimitsHandler.SetZeroSetEnableDigitalInput(App.ConfigurationEditId, 0);
      ConfigEndLimitsHandler.SetZeroSetEnableMethod(App.ConfigurationEditId, 0);
      ConfigEndLimitsHandler.SetZeroSetEnablePulseProlognation(App.ConfigurationEditId, Int64.MinValue);
      ConfigEndLimitsHandler.SetZeroSetEnableInactiveDuration(App.ConfigurationEditId, Int64.MinValue);
      ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, false);

      // These flags stay failing until Init, which runs last, recomputes them from the cleared
      // data.
      ValidationsHandler.SetValueByName("Endlimit1", false);
      ValidationsHandler.SetValueByName("Endlimit2", false);
      ValidationsHandler.SetValueByName("EndlimitOpRange", false);
      ValidationsHandler.SetValueByName("EndlimitsOutput", false);
      ValidationsHandler.SetValueByName("EndlimitsEnded", false);
      ValidationsHandler.SetValueByName("EndlimitOpRangeRevolutions", false);

      ValidationsHandler.SetValueByName("ZeroSetInput", false);
      ValidationsHandler.SetValueByName("ZeroSetInputType", false);
      ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", false);
      ValidationsHandler.SetValueByName("ZeroSetEnableInput", false);
      ValidationsHandler.SetValueByName("ZeroSetEnableMethod", false);
      ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", false);
      ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", false);

      timerSimulate.Enabled = false;

      currentStatus = Status.Init;
      Init();
    }

    /// <summary>
    /// Called when the end limit position units change. The entered zero position range is cleared
    /// in the box and in storage, and its validation fails. With warning true, the box gets the
    /// "Enter data" hint; if the box then shows a warning, its LostFocus handler runs directly
    /// (null event args, which it does not read) to recompute the flags and the min/max message for
    /// the empty text.
    /// </summary>
    public void PresetIfUnitsEndLimitsIsChanged(bool warning)
    {
      this.TextBoxOperatingRange.TextBoxText = "";
      ConfigEndLimitsHandler.SetOpRZeroPosition(App.ConfigurationEditId, Int64.MinValue);
      ValidationsHandler.SetValueByName("EndlimitOpRangeRevolutions", false);

      if (warning)
      {
        ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxOperatingRange, "EndlimitOpRangeRevolutions", CultureHandler.GetText("Enter data"));
      }
      if (TextBoxOperatingRange.Warning)
      {
        TextBoxOperatingRange_LostFocus(TextBoxOperatingRange, null);
      }
    }

    /// <summary>
    /// Returns true only while the stored zero position range is Int64.MinValue; any other stored
    /// value, including 0, gives false.
    /// </summary>
    public bool CheckIfUnitsEndLimitsDataIsEmpty()
    {
      bool result = true;

      if (ConfigEndLimitsHandler.GetOpRZeroPosition(App.ConfigurationEditId) != Int64.MinValue)
      {
        result = false;
      }


      return result;
    }

    /// <summary>
    /// Applies warning styles for every end limit validation, then calls Update. With fewer than
    /// two stored limits, only ButtonLimit1 is styled, and if the setup's digital output type is
    /// the "End limits" type, Endlimit2 fails and an Ok message is shown. The combo is styled
    /// before Update recomputes EndlimitsOutput.
    /// </summary>
    public void Validate()
    {
      ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxEndLimitOutput, "EndlimitsOutput", "Select output");
      ValidationsHandler.CheckStyleCustomisedButton(this, ButtonStartCommissioning, "EndlimitsStarted");
      ValidationsHandler.CheckStyleCustomisedButton(this, ButtonEndCommissioning, "EndlimitsEnded");

      if (ConfigEndLimitsHandler.GetCounts((App.ConfigurationEditId)) < 2)
      {
        long digitalOutputTypeId = ConfigSetupHandler.GetDigitalOutputTypeId(App.ConfigurationEditId);
        if (digitalOutputTypeId == DigitalOutputsTypesHandler.GetId("End limits"))
        {
          ValidationsHandler.SetValueByName("Endlimit2", false);

          string notificationText = CultureHandler.GetText("Signal output for End limits is enabled...");

          MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, notificationText);        
        }

        ValidationsHandler.CheckStyleCustomisedButton(this, ButtonLimit1, "Endlimit1");
      }
      else
      {
        ValidationsHandler.CheckStyleCustomisedButton(this, ButtonLimit1, "Endlimit1");
        ValidationsHandler.CheckStyleCustomisedButton(this, ButtonLimit2, "Endlimit2");
      }
      ValidationsHandler.CheckStyleCustomisedButton(this, ButtonOperatingRange, "EndlimitOpRange");
      ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxOperatingRange, "EndlimitOpRangeRevolutions", "Enter data");

      Update();
    }

    /// <summary>
    /// Recomputes the output validation and rebuilds both help panels; called from the constructor
    /// and at the end of Validate.
    /// </summary>
    public void Update()
    {
      UpdateEndLimits();
      UpdateHelp();
    }

    /// <summary>
    /// The output validation passes only when the stored DigitalOutput1Id is above 0; the -1 stored
    /// by the resets and the radio handlers fails it.
    /// </summary>
    private void UpdateEndLimits()
    {
      if (ConfigEndLimitsHandler.GetDigitalOutput1Id(App.ConfigurationEditId) > 0)
      {
        ValidationsHandler.SetValueByName("EndlimitsOutput", true);
      }
      else
      {
        ValidationsHandler.SetValueByName("EndlimitsOutput", false);
      }
    }


    /// <summary>
    /// Builds the same help entries as InitHelp, re-reading the zero position and reset settings on
    /// each call.
    /// </summary>
    private void UpdateHelp()
    {
      bool zeroPosition = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId);

      bool reseted = false;
      if (ConfigSetupHandler.GetExternalEndLimitReset(App.ConfigurationEditId) && ConfigSetupHandler.GetDataFormatVersionFromEncoder() == 3)
      {
        reseted = true;
      }

      this.CustomisedDockPanelEndLimits.Clear();
      this.CustomisedDockPanelEndLimits.TextBlockHeader.Text = "1. " + CultureHandler.GetText("End limits");
      this.CustomisedDockPanelEndLimits.AddTextCommon(CultureHandler.GetText("The end limits will define the permitted operating range..."));
      if (!reseted)
      {
        if (!zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Number of end limits"), CultureHandler.GetText("Select number of end limits..."));
        }
        this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Start commissioning"), CultureHandler.GetText("Before clicking ''Start commissioning''..."));
        if (!zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Name end limit"), CultureHandler.GetText("Add text for additional information. If left empty the denomination will be..."));
        }
        if (!zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Run the machine to preferred position"), CultureHandler.GetText("In order to activate the button ''Set limit''..."));
        }
        else
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Run the machine to zero position"), CultureHandler.GetText("In order to activate the button ''Set zero position''..."));
        }
        if (!zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Operating range"), CultureHandler.GetText("The unit requires information of how to find the permitted operating range..."));
        }
        this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End commissioning"), CultureHandler.GetText("Before clicking on ''End commissioning''..."));
        if (zeroPosition)
        {
          this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("Operating range (#positionEndLimits#) +/-"), CultureHandler.GetText("Determine the allowed operating range in..."));
        }
      }
      this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End limit output"), CultureHandler.GetText("Select output for end limit activation."));

      this.CustomisedDockPanelZeroSet.Clear();
      this.CustomisedDockPanelZeroSet.TextBlockHeader.Text = "2. " + CultureHandler.GetText("Digital zero set");
      this.CustomisedDockPanelZeroSet.AddTextCommon(CultureHandler.GetText("Digital zero set help"));
      this.CustomisedDockPanelZeroSet.AddText(CultureHandler.GetText("Zero set single pulse duration"), CultureHandler.GetText("Zero set single pulse duration help"));
      this.CustomisedDockPanelZeroSet.AddText(CultureHandler.GetText("Zero set enable pulse prolognation"), CultureHandler.GetText("Zero set enable pulse prolognation help"));
      this.CustomisedDockPanelZeroSet.AddText(CultureHandler.GetText("Zero set enable inactive duration"), CultureHandler.GetText("Zero set enable inactive duration help"));
    }

    /// <summary>
    /// Only the end limits help panel is closed; the zero set panel is left as it is.
    /// </summary>
    public void CloseHelp()
    {
      CustomisedDockPanelEndLimits.Close();
    }

    #endregion

    #region TIMER

    /// <summary>
    /// A System.Timers.Timer without a synchronizing object raises Elapsed on a thread pool thread,
    /// so UI work is posted with Dispatcher.BeginInvoke. Standstill leads to StopRun, otherwise
    /// StartRun, and each redraws through InitEndLimits. Disabling and then enabling restarts the
    /// one-second interval, so polling goes on until Ended, Preset or a radio reset disables the
    /// timer.
    /// </summary>
    private void OnTimerSimulate(object source, ElapsedEventArgs e)
    {
      timerSimulate.Enabled = false;
      if (App.UnitInStandstill)
      {
        this.Dispatcher.BeginInvoke((System.Action)(() =>
        {
          this.StopRun();
        }));
      }
      else
      {
        this.Dispatcher.BeginInvoke((System.Action)(() =>
        {
          this.StartRun();
        }));
      }
      timerSimulate.Enabled = true;
    }

    /// <summary>
    /// A tick replaces whatever status a Set button left. The Running and RunningStopped cases only
    /// restyle buttons from the stored IsSet flags, so stored results and validations are kept.
    /// </summary>
    private void StartRun()
    {
      currentStatus = Status.Running;
      InitEndLimits();
    }

    private void StopRun()
    {
      currentStatus = Status.RunningStopped;
      InitEndLimits();
    }

    #endregion

    #region CLICK EVENT

    /// <summary>
    /// Every event from the navigation control is forwarded; for Back, the status is reset to Init
    /// first, so a later redraw takes the Init branch.
    /// </summary>
    private void ConfigurationStepButton_Click(object sender, PageMain_Configuration.ConfigurationEventArgs e)
    {
      if (e.Type == PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonBack_Clicked)
      {
        currentStatus = Status.Init;
        RaiseUCEvent(this, e);
      }
      else
      {
        RaiseUCEvent(this, e);
      }
    }

    /// <summary>
    /// User picked one end limit. If commissioning was started, the user must confirm, because the
    /// change clears all IsSet flags; declining puts the radio buttons back under the guard.
    /// Without a started commissioning, the reset happens at once.
    /// </summary>
    private void RadioButtonEndLimits1_Checked(object sender, RoutedEventArgs e)
    {
      if (!radioButtonEndLimits_Disabled)
      {
        // The configuration is marked as edited before the question, so it is marked even if the
        // user declines.
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");

        if (ValidationsHandler.GetValueByName("EndlimitsStarted"))
        {
          string notificationText = CultureHandler.GetText("Changing number of end limits requires...");
          CustomisedMessageBox.Result notificationAnswer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, notificationText);
          if (notificationAnswer == CustomisedMessageBox.Result.Yes)
          {
            // The timer stops, count 1 is stored, all three IsSet flags are cleared, and an Init
            // redraw shows the step as not commissioned.
            timerSimulate.Enabled = false;
            ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, 1);
            ConfigEndLimitsHandler.Set1IsSet(App.ConfigurationEditId, false);
            ConfigEndLimitsHandler.Set2IsSet(App.ConfigurationEditId, false);
            ConfigEndLimitsHandler.SetOpRIsSet(App.ConfigurationEditId, false);
            currentStatus = Status.Init;
            InitEndLimits();
          }
          else
          {
            // Reverting under the guard keeps both Checked handlers from running again for this
            // change made by code.
            radioButtonEndLimits_Disabled = true;
            RadioButtonEndLimits1.IsChecked = false;
            RadioButtonEndLimits2.IsChecked = true;
            radioButtonEndLimits_Disabled = false;

          }
        }
        else
        {
          timerSimulate.Enabled = false;
          ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, 1);
          ConfigEndLimitsHandler.Set1IsSet(App.ConfigurationEditId, false);
          ConfigEndLimitsHandler.Set2IsSet(App.ConfigurationEditId, false);
          ConfigEndLimitsHandler.SetOpRIsSet(App.ConfigurationEditId, false);
          currentStatus = Status.Init;
          InitEndLimits();
        }

        // With one limit selected, limit 2's name and output are cleared and the step is redrawn.
        if (RadioButtonEndLimits1.IsChecked == true)
        {
          ConfigEndLimitsHandler.Set2Name(App.ConfigurationEditId, "");
          ConfigEndLimitsHandler.SetDigitalOutput2Id(App.ConfigurationEditId, -1);
          InitEndLimits();
        }

        // Runs after either answer, so the output selection, both stored output ids and the output
        // validation are cleared each time the handler gets past the guard.
        ComboBoxEndLimitOutput.ComboBox.SelectedIndex = -1;
        ConfigEndLimitsHandler.SetDigitalOutput1Id(App.ConfigurationEditId, -1);
        ConfigEndLimitsHandler.SetDigitalOutput2Id(App.ConfigurationEditId, -1);
        ValidationsHandler.SetValueByName("EndlimitsOutput", false);
      }
    }

    /// <summary>
    /// Mirror of the one-limit handler with count 2. It has no extra clearing of limit 2's name,
    /// and it also clears the output selection afterwards.
    /// </summary>
    private void RadioButtonEndLimits2_Checked(object sender, RoutedEventArgs e)
    {
      if (!radioButtonEndLimits_Disabled)
      {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");

        if (ValidationsHandler.GetValueByName("EndlimitsStarted"))
        {
          string notificationText = CultureHandler.GetText("Changing number of end limits requires...");
          CustomisedMessageBox.Result notificationAnswer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, notificationText);
          if (notificationAnswer == CustomisedMessageBox.Result.Yes)
          {
            timerSimulate.Enabled = false;
            ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, 2);
            ConfigEndLimitsHandler.Set1IsSet(App.ConfigurationEditId, false);
            ConfigEndLimitsHandler.Set2IsSet(App.ConfigurationEditId, false);
            ConfigEndLimitsHandler.SetOpRIsSet(App.ConfigurationEditId, false);
            currentStatus = Status.Init;
            InitEndLimits();
          }
          else
          {
            radioButtonEndLimits_Disabled = true;
            RadioButtonEndLimits1.IsChecked = true;
            RadioButtonEndLimits2.IsChecked = false;
            radioButtonEndLimits_Disabled = false;
          }
        }
        else
        {
          timerSimulate.Enabled = false;
          ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, 2);
          ConfigEndLimitsHandler.Set1IsSet(App.ConfigurationEditId, false);
          ConfigEndLimitsHandler.Set2IsSet(App.ConfigurationEditId, false);
          ConfigEndLimitsHandler.SetOpRIsSet(App.ConfigurationEditId, false);
          currentStatus = Status.Init;
          InitEndLimits();
        }

        ComboBoxEndLimitOutput.ComboBox.SelectedIndex = -1;
        ConfigEndLimitsHandler.SetDigitalOutput1Id(App.ConfigurationEditId, -1);
        ConfigEndLimitsHandler.SetDigitalOutput2Id(App.ConfigurationEditId, -1);
        ValidationsHandler.SetValueByName("EndlimitsOutput", false);
      }
    }

    /// <summary>
    /// Starts commissioning when connected or in demo mode; otherwise it only asks the user to
    /// connect. If App.Commissioning is still false, a Yes/No confirmation comes first; otherwise
    /// StartCommissioning runs at once. Afterwards App.Commissioning shows whether the writes
    /// succeeded, and on failure focus goes back to the start button.
    /// </summary>
    private void ButtonStartCommissioning_UCEvent(object sender, CustomisedButton.UCEventArgs e)
    {
      if (App.SerialComConnected || App.SerialComDemoMode)
      {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");
        
        if (!App.Commissioning)
        {
          string notificationText = CultureHandler.GetText("During commissioning the machine will be in operating mode.");
          notificationText = notificationText + " " + CultureHandler.GetText("Do you wish to continue?");

          CustomisedMessageBox.Result notificationAnswer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, notificationText);
          if (notificationAnswer == CustomisedMessageBox.Result.Yes)
          {
            StartCommissioning();
            // With zero position on, focus moves to the first name box; without it, focus is not
            // moved.
            if (App.Commissioning)
            {
              if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId))
              {
                TextBoxEndLimit1.SetFocus = true;
              }
            }
            else
            {
              ButtonStartCommissioning.SetFocus = true;
            }
          }
          else
          {
            ButtonStartCommissioning.SetFocus = true;
          }
        }
        else
        {
          StartCommissioning();            
          if (App.Commissioning)
          {
            if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId))
            {
              TextBoxEndLimit1.SetFocus = true;
            }
          }
          else
          {
            ButtonStartCommissioning.SetFocus = true;
          }
        }
      }
      else
      {
        MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
      }
    }

    /// <summary>
    /// Puts the device into commissioning mode; both writes are always attempted. Only when both
    /// succeed is App.Commissioning set, the IsSet flags cleared and the step redrawn twice: first
    /// as Init, so every Set button shows not done, then as Start, to activate the buttons and
    /// start the timer. Any failure leaves App.Commissioning false and the step unchanged.
    /// </summary>
    private void StartCommissioning()
    {
      int retDate = 1;
      int retMode = 1;

      // ConvertDate2Dec converts the current local time, and the result is sent as an unsigned
      // value.
      int convertedTimeStamp = ConvertHandler.ConvertDate2Dec(DateTime.Now);
      // The commissioning date write comes first and the mode write second. Each return value must be 0;
      // the starting value 1 means anything not written counts as a failure.
      retDate = MainWindow.Instance.CurrentSerialCom.SetValue(CommandWriteConfiguration, RegisterCommissioningDate, (uint)convertedTimeStamp);
      retMode = MainWindow.Instance.CurrentSerialCom.SetValue(CommandWriteVolatile, RegisterMode, ModeCommissioning);

      if (retDate == 0 && retMode == 0)
      {
        App.Commissioning = true;
        ConfigEndLimitsHandler.Set1IsSet(App.ConfigurationEditId, false);
        ConfigEndLimitsHandler.Set2IsSet(App.ConfigurationEditId, false);
        ConfigEndLimitsHandler.SetOpRIsSet(App.ConfigurationEditId, false);
        currentStatus = Status.Init;
        InitEndLimits();
        currentStatus = Status.Start;
        InitEndLimits();
      }
      else
      {
        App.Commissioning = false;
      }      
    }

    /// <summary>
    /// Captures end limit 1. It writes 2147483648 to the limit's MSW register, reads both words
    /// back and stores the combined position with Set1IsSet. Any non-zero return shows a
    /// communication warning and leaves storage unchanged.
    /// </summary>
    private void ButtonLimit1_UCEvent(object sender, CustomisedButton.UCEventArgs e)
    {
      int ret = 1;
      int valueMsw = 1;
      long retLong = Int64.MinValue;

      ret = MainWindow.Instance.CurrentSerialCom.SetValue(CommandWriteConfiguration, RegisterEndLimit1Msw, 2147483648);

      if (ret == 0)
      {
        ret = MainWindow.Instance.CurrentSerialCom.GetValue(CommandReadConfiguration, RegisterEndLimit1Msw, out valueMsw);
        int valueLsw = 0;
        int ret2 = MainWindow.Instance.CurrentSerialCom.GetValue(CommandReadConfiguration, RegisterEndLimit1Lsw, out valueLsw);

        if (ret == 0 && ret2 == 0)
        {
          // The MSW read is passed first and the LSW second to form the stored 64-bit value. Both
          // reads must return 0, otherwise nothing is stored.
          retLong = ConvertHandler.ConvertIntegers2Long((uint)valueMsw, (uint)valueLsw);
          ConfigEndLimitsHandler.Set1Value(App.ConfigurationEditId, retLong);
          ConfigEndLimitsHandler.Set1IsSet(App.ConfigurationEditId, true);

          // With only one end limit, limit 2's MSW is written the same way but not read back; its
          // value is stored as 0 and marked as set, so Get2IsSet reports true.
          if (RadioButtonEndLimits2.IsChecked == false)
          {
            ret = MainWindow.Instance.CurrentSerialCom.SetValue(CommandWriteConfiguration, RegisterEndLimit2Msw, 2147483648);
            if (ret == 0)
            {
              ConfigEndLimitsHandler.Set2Value(App.ConfigurationEditId, 0);
              ConfigEndLimitsHandler.Set2IsSet(App.ConfigurationEditId, true);

            }
            else
            {
              // A failed write for limit 2 only raises the warning; limit 1 stays stored and the
              // step still moves to LimitIsSet1.
              AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
            }

          }
          currentStatus = Status.LimitIsSet1;
          InitEndLimits();
        }
        else
        {
          AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
        }
      }
      else
      {
       AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
      }
    }

    /// <summary>
    /// Same capture for end limit 2 through its own register pair, ending in LimitIsSet2.
    /// </summary>
    private void ButtonLimit2_UCEvent(object sender, CustomisedButton.UCEventArgs e)
    {
      int ret = 1;
      int valueMsw = 1;
      long retLong = Int64.MinValue;
      ret = MainWindow.Instance.CurrentSerialCom.SetValue(CommandWriteConfiguration, RegisterEndLimit2Msw, 2147483648);

      if (ret == 0)
      {
        ret = MainWindow.Instance.CurrentSerialCom.GetValue(CommandReadConfiguration, RegisterEndLimit2Msw, out valueMsw);
        int valueLsw = 0;
        int ret2 = MainWindow.Instance.CurrentSerialCom.GetValue(CommandReadConfiguration, RegisterEndLimit2Lsw, out valueLsw);
        if (ret == 0 && ret2 == 0)
        {
          retLong = ConvertHandler.ConvertIntegers2Long((uint)valueMsw, (uint)valueLsw);
          ConfigEndLimitsHandler.Set2Value(App.ConfigurationEditId, retLong);
          ConfigEndLimitsHandler.Set2IsSet(App.ConfigurationEditId, true);
          currentStatus = Status.LimitIsSet2;
          InitEndLimits();
        }
        else
        {
          AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
        }
      }
      else
      {
        AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
      }
    }

    /// <summary>
    /// Captures the operating range or, with zero position on, the zero position, through the
    /// matching register pair. The result always goes to OpRValue and OpRIsSet, and the step moves
    /// to OperatingRangeIsSet3.
    /// </summary>
    private void ButtonOperatingRange_UCEvent(object sender, CustomisedButton.UCEventArgs e)
    {
      int ret = 1;
      int valueMsw = 1;
      long retLong = Int64.MinValue;
      bool zeroPosition = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId);
      byte registerMsw;
      byte registerLsw;
      if (zeroPosition)
      {
        registerMsw = RegisterZeroPositionMsw;
        registerLsw = RegisterZeroPositionLsw;
      }
      else
      {
        registerMsw = RegisterOperatingRangeMsw;
        registerLsw = RegisterOperatingRangeLsw;
      }

      ret = MainWindow.Instance.CurrentSerialCom.SetValue(CommandWriteConfiguration, registerMsw, 2147483648);

      if (ret == 0)
      {
        ret = MainWindow.Instance.CurrentSerialCom.GetValue(CommandReadConfiguration, registerMsw, out valueMsw);
        int valueLsw = 0;
        int ret2 = MainWindow.Instance.CurrentSerialCom.GetValue(CommandReadConfiguration, registerLsw, out valueLsw);
        if (ret == 0 && ret2 == 0)
        {
          retLong = ConvertHandler.ConvertIntegers2Long((uint)valueMsw, (uint)valueLsw);
          ConfigEndLimitsHandler.SetOpRValue(App.ConfigurationEditId, retLong);
          ConfigEndLimitsHandler.SetOpRIsSet(App.ConfigurationEditId, true);
          currentStatus = Status.OperatingRangeIsSet3;
          InitEndLimits();
        }
        else
        {
          AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
        }
      }
      else
      {
        AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
      }
    }

    /// <summary>
    /// Ends commissioning. It is allowed with zero position on, or otherwise when Endlimit1,
    /// Endlimit2 and EndlimitOpRange all pass; in any other case the click does nothing. After the
    /// Ok message, the operating mode is written; success clears App.Commissioning, moves to Ended
    /// and focuses the output combo.
    /// </summary>
    private void ButtonEndCommissioning_UCEvent(object sender, CustomisedButton.UCEventArgs e)
    {
      bool zeroPosition = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId);
      if (
          (
            (!zeroPosition && ValidationsHandler.GetValueByName("Endlimit1")) &&
            (ValidationsHandler.GetValueByName("Endlimit2")) &&
            (ValidationsHandler.GetValueByName("EndlimitOpRange"))
          )
          || zeroPosition
        )
      {
        string notificationText = CultureHandler.GetText("By ending the commissioning the machine will enter ...");

          CustomisedMessageBox.Result notificationAnswer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, notificationText);
          if (notificationAnswer == CustomisedMessageBox.Result.Ok)
          {
            int ret = MainWindow.Instance.CurrentSerialCom.SetValue(CommandWriteVolatile, RegisterMode, ModeOperating);

            // A failed write leaves App.Commissioning true and the status unchanged, and focus
            // goes back to the end button.
            if (ret == 0)
            {
              App.Commissioning = false;
              currentStatus = Status.Ended;
              InitEndLimits();
              ComboBoxEndLimitOutput.SetFocus = true;
            }
            else
            {
              ButtonEndCommissioning.SetFocus = true;
            }

          }
          else
          {
            ButtonEndCommissioning.SetFocus = true;
          }        
      }
    }


    /// <summary>
    /// The name is stored on every focus loss, empty text included.
    /// </summary>
    private void TextBoxEndLimit1_LostFocus(object sender, RoutedEventArgs e)
    {
      ConfigEndLimitsHandler.Set1Name(App.ConfigurationEditId, TextBoxEndLimit1.TextBox.Text);
    }

    private void TextBoxEndLimit2_LostFocus(object sender, RoutedEventArgs e)
    {
      ConfigEndLimitsHandler.Set2Name(App.ConfigurationEditId, TextBoxEndLimit2.TextBox.Text);
    }

    /// <summary>
    /// Stores the zero position range from the text box and checks it; the value is stored even
    /// when out of range. It is valid from the MinMaxHandler position minimum up to
    /// ConfigurationStepSetup.GetMaxZeroPosition(); outside that range, end limit 1 is marked not
    /// set and all three flags fail. Example: with minimum 1 and maximum 500, 500 passes and 600
    /// fails.
    /// </summary>
    private void TextBoxOperatingRange_LostFocus(object sender, RoutedEventArgs e)
    {
      long value = ConvertHandler.ConvertText2Long(TextBoxOperatingRange.TextBoxText);

      // Only a changed value marks the configuration as edited.
      if (value != ConfigEndLimitsHandler.GetOpRZeroPosition(App.ConfigurationEditId))
      {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");
      }

      ConfigEndLimitsHandler.SetOpRZeroPosition(App.ConfigurationEditId, value);

      long myMaxPosition = 0;
      myMaxPosition = ConfigurationStepSetup.GetMaxZeroPosition();
      if(value >= MinMaxHandler.GetMin("EndLimitsOperatingRangeZeroPosition", MinMaxHandler.Units.Position, App.CurrentUnitsEndLimitsId) && value <= myMaxPosition)
      {
        ValidationsHandler.SetValueByName("Endlimit1", true);
        ValidationsHandler.SetValueByName("Endlimit2", true);
        ValidationsHandler.SetValueByName("EndlimitOpRangeRevolutions", true);
      }
      else
      {
        ConfigEndLimitsHandler.Set1IsSet(App.ConfigurationEditId, false);

        ValidationsHandler.SetValueByName("Endlimit1", false);
        ValidationsHandler.SetValueByName("Endlimit2", false);
        ValidationsHandler.SetValueByName("EndlimitOpRangeRevolutions", false);
      }

      // The min/max text is built on every call, and the box is styled against Endlimit1, which is
      // set together with the range flag above.
      string notificationText2 = CultureHandler.GetText("Min.") + " " + MinMaxHandler.GetMin("EndLimitsOperatingRangeZeroPosition", MinMaxHandler.Units.Position, App.CurrentUnitsEndLimitsId).ToString() + " " + CultureHandler.GetUnitText("#positionEndLimits#");
      string notificationText = CultureHandler.GetText("Max.") + " " + myMaxPosition.ToString() + " " + CultureHandler.GetUnitText("#positionEndLimits#");

      ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxOperatingRange, "Endlimit1", notificationText2 + "\n" + notificationText);
    }

    /// <summary>
    /// Stores the user's output choice; only items with an id above 0 are stored. With one end
    /// limit, the id goes to slot 1 and -1 to slot 2; with two, the same id goes to both. Closing
    /// the drop-down restyles the combo against EndlimitsOutput.
    /// </summary>
    private void ComboBoxEndLimitOutput_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
    {
      if (!comboBoxEndLimitOutput_Disabled)
      {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");

        var correctSender = sender as CustomisedComboBox;
        if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected)
        {
          var selectedItem = correctSender.ComboBox.SelectedItem as DigitalOutputs;
          if (selectedItem != null)
          {
            long selectedItemData = selectedItem.DigitalOutputId;
            if (selectedItemData > 0)
            {
              if (RadioButtonEndLimits1.IsChecked == true)
              {
                ConfigEndLimitsHandler.SetDigitalOutput1Id(App.ConfigurationEditId, selectedItemData);
                ConfigEndLimitsHandler.SetDigitalOutput2Id(App.ConfigurationEditId, -1);
              }
              else
              {
                ConfigEndLimitsHandler.SetDigitalOutput1Id(App.ConfigurationEditId, selectedItemData);
                ConfigEndLimitsHandler.SetDigitalOutput2Id(App.ConfigurationEditId, selectedItemData);
              }
              ValidationsHandler.SetValueByName("EndlimitsOutput", true);
            }
          }
        }
        else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed)
        {
          ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxEndLimitOutput, "EndlimitsOutput", "Select output");
        }
      }
    }

    #endregion

    /// <summary>
    /// Turns the external digital zero set on or off, which needs inputs 2 and 3 free. Turning it
    /// on stores the same fixed input and method values as InitZeroSet and fails the three duration
    /// flags until values are entered. Turning it off clears the stored settings to 0 and
    /// Int64.MinValue.
    /// </summary>
    private void CheckBoxZeroSetDigitalInput_Click(object sender, RoutedEventArgs e)
    {
      bool free = IsDigitalInputTwoAndThreeFree();
      if (free)
      {
        checkBoxWarning.Visibility = Visibility.Collapsed;
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");
        if (CheckBoxZeroSetDigitalInput.IsChecked == true)
        {
          ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, true);
          DigitalInputsHandler.SaveZeroPositionInput(true);
          StackPanelZeroSetInput.Visibility = Visibility.Visible;
          ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", false);
          ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", false);
          ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", false);
          ValidationsHandler.SetValueByName("ZeroSetInput", true);
          ValidationsHandler.SetValueByName("ZeroSetInputType", true);
          ValidationsHandler.SetValueByName("ZeroSetEnableInput", true);
          ValidationsHandler.SetValueByName("ZeroSetEnableMethod", true);
          ConfigEndLimitsHandler.SetZeroSetDigitalInputTypeId(App.ConfigurationEditId, 2);
          ConfigEndLimitsHandler.SetZeroSetEnableMethod(App.ConfigurationEditId, 8);
          ConfigEndLimitsHandler.SetZeroSetDigitalInput(App.ConfigurationEditId, 2);
          ConfigEndLimitsHandler.SetZeroSetEnableDigitalInput(App.ConfigurationEditId, 3);
        }
        else
        {
          ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, false);
          DigitalInputsHandler.SaveZeroPositionInput(false);
          StackPanelZeroSetInput.Visibility = Visibility.Collapsed;
          ConfigEndLimitsHandler.SetZeroSetDigitalInput(App.ConfigurationEditId, 0);
          ConfigEndLimitsHandler.SetZeroSetDigitalInputTypeId(App.ConfigurationEditId, 0);
          ConfigEndLimitsHandler.SetZeroSetSinglePulseDuration(App.ConfigurationEditId, Int64.MinValue);
          ConfigEndLimitsHandler.SetZeroSetEnableDigitalInput(App.ConfigurationEditId, 0);
          ConfigEndLimitsHandler.SetZeroSetEnableMethod(App.ConfigurationEditId, 0);
          ConfigEndLimitsHandler.SetZeroSetEnablePulseProlognation(App.ConfigurationEditId, Int64.MinValue);
          ConfigEndLimitsHandler.SetZeroSetEnableInactiveDuration(App.ConfigurationEditId, Int64.MinValue);
          ValidationsHandler.SetValueByName("ZeroSetInput", true);
          ValidationsHandler.SetValueByName("ZeroSetInputType", true);
          ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", true);
          ValidationsHandler.SetValueByName("ZeroSetEnableMethod", true);
          ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", true);
          ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", true);
        }
      }
      else
      {
        // If the inputs are not free, the warning appears only when the click tried to check the
        // box; the box is then forced off and cleared as when unchecking.
        if (CheckBoxZeroSetDigitalInput.IsChecked == true)
        {
          checkBoxWarning.Visibility = Visibility.Visible;
        }
        CheckBoxZeroSetDigitalInput.IsChecked = false;
        ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, false);
        DigitalInputsHandler.SaveZeroPositionInput(false);
        StackPanelZeroSetInput.Visibility = Visibility.Collapsed;
        ConfigEndLimitsHandler.SetZeroSetDigitalInput(App.ConfigurationEditId, 0);
        ConfigEndLimitsHandler.SetZeroSetDigitalInputTypeId(App.ConfigurationEditId, 0);
        ConfigEndLimitsHandler.SetZeroSetSinglePulseDuration(App.ConfigurationEditId, Int64.MinValue);
        ConfigEndLimitsHandler.SetZeroSetEnableDigitalInput(App.ConfigurationEditId, 0);
        ConfigEndLimitsHandler.SetZeroSetEnableMethod(App.ConfigurationEditId, 0);
        ConfigEndLimitsHandler.SetZeroSetEnablePulseProlognation(App.ConfigurationEditId, Int64.MinValue);
        ConfigEndLimitsHandler.SetZeroSetEnableInactiveDuration(App.ConfigurationEditId, Int64.MinValue);
        ValidationsHandler.SetValueByName("ZeroSetInput", true);
        ValidationsHandler.SetValueByName("ZeroSetInputType", true);
        ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", true);
        ValidationsHandler.SetValueByName("ZeroSetEnableMethod", true);
        ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", true);
        ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", true);
      }
    }

    /// <summary>
    /// Returns true only when ids 2 and 3 both appear in the list from
    /// DigitalInputs.GetDataByNotUsed(false, true, true, false); other ids are ignored. Example:
    /// ids 1, 2 and 4 give false; ids 2, 3 and 5 give true.
    /// </summary>
    private bool IsDigitalInputTwoAndThreeFree()
    {
      bool resultInput2 = false;
      bool resultInput3 = false;

      List<DigitalInputs> dataList = DigitalInputs.GetDataByNotUsed(false, true, true, false);
      foreach (DigitalInputs item in dataList)
      {
        if (item.DigitalInputId == 2)
        {
          resultInput2 = true;
        }
        else if (item.DigitalInputId == 3)
        {
          resultInput3 = true;
        }
      }


      if (resultInput2)
      {
        return resultInput3;
      }
      return false;
    }

    /// <summary>
    /// Looks up the MinMaxHandler limits for name in time units, picking the unit through
    /// UnitsTime.GetDataByValue(timeUnitString). It passes when the value lies between min and max,
    /// both ends included, and hands the limits back for the message text. Example: min 10 and max
    /// 1000 accept 10 and 1000 but reject 9.
    /// </summary>
    private bool IsValueValid(string name, long value, string timeUnitString, out long myMinPosition, out long myMaxPosition)
    {
      bool result = false;

      UnitsTime unitsTime = UnitsTime.GetDataByValue(timeUnitString);
      myMinPosition = MinMaxHandler.GetMin(name, MinMaxHandler.Units.Time, unitsTime.UnitTimeId);
      myMaxPosition = MinMaxHandler.GetMax(name, MinMaxHandler.Units.Time, unitsTime.UnitTimeId);

      if (value >= myMinPosition && value <= myMaxPosition)
      {
        result = true;
      }

      return result;
    }

    /// <summary>
    /// Overload for callers that need only the result; the limits are discarded.
    /// </summary>
    private bool IsValueValid(string name, long value, string timeUnitString)
    {
      long myMinPosition = -1;
      long myMaxPosition = -1;

      return IsValueValid(name, value, timeUnitString, out myMinPosition,out myMaxPosition);
    }

    /// <summary>
    /// A valid inactive duration is stored and its flag passes. An invalid one stores
    /// Int64.MinValue, fails the flag and rewrites the box from the cleared stored value. The
    /// limits returned by IsValueValid feed the min/max text in both cases.
    /// </summary>
    private void TextBoxZeroSetEnableInactiveDuration_LostFocus(object sender, RoutedEventArgs e)
    {
      long value = ConvertHandler.ConvertText2Long(TextBoxZeroSetEnableInactiveDuration.TextBoxText);
      bool isValid = false;
      long myMinPosition = -1;
      long myMaxPosition = -1;

      if (value != ConfigEndLimitsHandler.GetZeroSetEnableInactiveDuration(App.ConfigurationEditId))
      {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");
      }

      isValid = IsValueValid("ZeroSetEnableInactiveDuration", value, "ms", out myMinPosition, out myMaxPosition);

      if (isValid)
      {
        ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", true);
        ConfigEndLimitsHandler.SetZeroSetEnableInactiveDuration(App.ConfigurationEditId, value);
      }
      else
      {
        ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", false);
        ConfigEndLimitsHandler.SetZeroSetEnableInactiveDuration(App.ConfigurationEditId, Int64.MinValue);
        TextBoxZeroSetEnableInactiveDuration.TextBox.Text = ConvertHandler.ConvertMinLong2EmptySpace(ConfigEndLimitsHandler.GetZeroSetEnableInactiveDuration(App.ConfigurationEditId));
      }

      string notificationText2 = CultureHandler.GetText("Min.") + " " + myMinPosition.ToString() + " " + CultureHandler.GetUnitText("#time#");
      string notificationText = CultureHandler.GetText("Max.") + " " + myMaxPosition.ToString() + " " + CultureHandler.GetUnitText("#time#");

      ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxZeroSetEnableInactiveDuration, "ZeroSetEnableInactiveDuration", notificationText2 + "\n" + notificationText);
    }

    /// <summary>
    /// Same handling for the single pulse duration: store when valid, otherwise clear to
    /// Int64.MinValue and rewrite the box.
    /// </summary>
    private void TextBoxZeroSetSinglePulseDuration_LostFocus(object sender, RoutedEventArgs e)
    {
      long value = ConvertHandler.ConvertText2Long(TextBoxZeroSetSinglePulseDuration.TextBoxText);
      bool isValid = false;
      long myMinPosition = -1;
      long myMaxPosition = -1;

      if (value != ConfigEndLimitsHandler.GetZeroSetSinglePulseDuration(App.ConfigurationEditId))
      {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");
      }

      isValid = IsValueValid("ZeroSetSinglePulseDuration", value, "ms", out myMinPosition, out myMaxPosition);

      if (isValid)
      {
        ConfigEndLimitsHandler.SetZeroSetSinglePulseDuration(App.ConfigurationEditId, value);
        ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", true);
      }
      else
      {
        ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", false);
        ConfigEndLimitsHandler.SetZeroSetSinglePulseDuration(App.ConfigurationEditId, Int64.MinValue);
        TextBoxZeroSetSinglePulseDuration.TextBox.Text = ConvertHandler.ConvertMinLong2EmptySpace(ConfigEndLimitsHandler.GetZeroSetSinglePulseDuration(App.ConfigurationEditId));
      }

      string notificationText2 = CultureHandler.GetText("Min.") + " " + myMinPosition.ToString() + " " + CultureHandler.GetUnitText("#time#");
      string notificationText = CultureHandler.GetText("Max.") + " " + myMaxPosition.ToString() + " " + CultureHandler.GetUnitText("#time#");

      ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxZeroSetSinglePulseDuration, "ZeroSetSinglePulseDuration", notificationText2 + "\n" + notificationText);
    }

    /// <summary>
    /// Same handling for the enable pulse prolognation, with its own MinMaxHandler entry in ms.
    /// </summary>
    private void TextBoxZeroSetEnablePulseProlognation_LostFocus(object sender, RoutedEventArgs e)
    {
      long value = ConvertHandler.ConvertText2Long(TextBoxZeroSetEnablePulseProlognation.TextBoxText);
      bool isValid = false;
      long myMinPosition = -1;
      long myMaxPosition = -1;

      if (value != ConfigEndLimitsHandler.GetZeroSetEnablePulseProlognation(App.ConfigurationEditId))
      {
        PreferenceHandler.SetPreference("Configuration.Status", "Edit");
      }

      isValid = IsValueValid("ZeroSetEnablePulseProlognation", value, "ms", out myMinPosition, out myMaxPosition);

      if (isValid)
      {
        ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", true);
        ConfigEndLimitsHandler.SetZeroSetEnablePulseProlognation(App.ConfigurationEditId, value);
      }
      else
      {
        ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", false);
        ConfigEndLimitsHandler.SetZeroSetEnablePulseProlognation(App.ConfigurationEditId, Int64.MinValue);
        TextBoxZeroSetEnablePulseProlognation.TextBox.Text = ConvertHandler.ConvertMinLong2EmptySpace(ConfigEndLimitsHandler.GetZeroSetEnablePulseProlognation(App.ConfigurationEditId));
      }

      string notificationText2 = CultureHandler.GetText("Min.") + " " + myMinPosition.ToString() + " " + CultureHandler.GetUnitText("#time#");
      string notificationText = CultureHandler.GetText("Max.") + " " + myMaxPosition.ToString() + " " + CultureHandler.GetUnitText("#time#");

      ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBoxZeroSetEnablePulseProlognation, "ZeroSetEnablePulseProlognation", notificationText2 + "\n" + notificationText);
    }
  }

  #endregion
}
