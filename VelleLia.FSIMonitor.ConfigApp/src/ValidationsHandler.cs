/*
 * Reads and writes stored validation flags and turns them into answers and warning states for the
 * configuration screens. Each Is...Configured check fetches the records still open for one area.
 * Most of them also read the function bits of the configuration being edited
 * (App.ConfigurationEditId), so an area whose function is switched off counts as configured. The
 * style helpers cast the sender to a customised control and set its Warning from a flag, and
 * GetValueByName supplies that flag when only a name is given.
 */
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using System;
using System.Collections.Generic;

namespace VelleLia.FSIMonitor.ConfigApp
{
    internal class ValidationsHandler
    {
        /// <summary>
        /// A missing record and a record with no value are both treated as false, so unknown names
        /// read as not valid.
        /// </summary>
        public static bool GetValueByName(string name)
        {
            Validations validation = Validations.GetDataByName(name);

            if (validation == null || validation.ValidationValue == null)
            {
                return false;
            }

            return validation.ValidationValue.Value;
        }

        /// <summary>
        /// This function takes the validation of all setup values. If all data is seted true it returns true else false.
        /// </summary>
        public static bool IsSetupConfigured()
        {
            // A null list means the lookup gave nothing and counts as not configured, while an
            // empty list means no item is left open.
            List<Validations> validations = Validations.GetAllNotConfiguredSetupData();

            if (validations == null)
            {
                return false;
            }

            if (validations.Count == 0 )
            {
                return true;
            }

            // When setup still has open items and the SetupOutput flag is false, the user sees a
            // translated message before false is returned. Other open items return false without a
            // message.
            if (!GetValueByName("SetupOutput"))
            {
                string output = CultureHandler.GetText("This setup requires more safety digital outputs.");
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, output);
            }

            return false;
        }

        public static bool IsStandstillConfigured()
        {
            List<Validations> validations = Validations.GetAllNotConfiguredStandstillData();

            if (validations == null)
            {
                return false;
            }

            // Bit 2 of the function value for the configuration being edited gates the standstill
            // check. When that bit is off, open standstill items are ignored and the area reports
            // configured.
            int function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
            bool functionEnabled = ConvertHandler.IsBitSet(function, 2);

            if (validations.Count == 0 ||!functionEnabled)
            {
                return true;
            }

            return false;
        }

        public static bool IsEndlimitsConfigured()
        {
            List<Validations> validations = Validations.GetAllNotConfiguredEndlimitsData();

            if (validations == null)
            {
                return false;
            }

            // Follows the standstill pattern on bit 3; overspeed and acceleration below use bits 4
            // and 5.
            int function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
            bool functionEnabled = ConvertHandler.IsBitSet(function, 3);

            if (validations.Count == 0 || !functionEnabled)
            {
                return true;
            }

            return false;
        }

        public static bool IsOverspeedConfigured()
        {
            List<Validations> validations = Validations.GetAllNotConfiguredOverspeedData();

            if (validations == null)
            {
                return false;
            }

            int function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
            bool functionEnabled = ConvertHandler.IsBitSet(function, 4);

            if (validations.Count == 0 || !functionEnabled)
            {
                return true;
            }

            return false;
        }

        public static bool IsAccelerationConfigured()
        {
            List<Validations> validations = Validations.GetAllNotConfiguredAccelerationData();

            if (validations == null)
            {
                return false;
            }

            int function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
            bool functionEnabled = ConvertHandler.IsBitSet(function, 5);

            if (validations.Count == 0 || !functionEnabled)
            {
                return true;
            }

            return false;
        }

        public static bool IsAcknowledgeConfigured()
        {
            // Acknowledge has no function bit, so only the open records decide the result.
            List<Validations> validations = Validations.GetAllNotConfiguredAcknowledgeData();

            if (validations == null)
            {
                return false;
            }

            if (validations.Count == 0)
            {
                return true;
            }

            return false;
        }

        public static void SetValueByName(string name, bool value)
        {
            // Unknown names are ignored, while an existing record gets the new flag and is saved
            // at once.
            Validations validation = Validations.GetDataByName(name);

            if (validation != null)
            {
                validation.ValidationValue = value;
                validation.Save();
            }
        }

        public static void ChangeStyleCustomisedTextBox(System.Windows.Controls.UserControl uc, object sender, bool valid, string text)
        {
            CustomisedTextBox test = (CustomisedTextBox)sender;
            // Warning is the inverse of valid, and the label text is translated through
            // CultureHandler.
            test.Warning = !valid;
            test.TextBlock.Text = CultureHandler.GetText(text);
        }

        public static void CheckStyleCustomisedTextBox(System.Windows.Controls.UserControl uc, object sender, string name, string text)
        {
            CustomisedTextBox test = (CustomisedTextBox)sender;
            test.TextBlockText = CultureHandler.GetText(text);

            // The warning mirrors the stored flag, so a false or missing flag shows the warning.
            bool valid2 = GetValueByName(name);
            if (valid2)
            {
                test.Warning = false;
            }
            else
            {
                test.Warning = true;
            }
        }

        public static void CheckStyleCustomisedComboBox(System.Windows.Controls.UserControl uc, object sender, string name, string text)
        {
            CustomisedComboBox test = (CustomisedComboBox)sender;
            test.TextBlockText = CultureHandler.GetText(text);

            bool valid2 = GetValueByName(name);
            if (valid2)
            {
                test.Warning = false;
            }
            else
            {
                test.Warning = true;
            }
        }

        public static void ChangeStyleCustomisedButton(System.Windows.Controls.UserControl uc, object sender, bool valid, string text)
        {
            CustomisedButton test = (CustomisedButton)sender;
            // Unlike the text box variant, this changes only the warning state and sets no label.
            test.Warning = !valid;
        }

        public static void CheckStyleCustomisedButton(System.Windows.Controls.UserControl uc, object sender, string name, string text = "")
        {
            CustomisedButton test = (CustomisedButton)sender;
            bool valid2 = GetValueByName(name);
            if (valid2)
            {
                test.Warning = false;
            }
            else
            {
                test.Warning = true;
            }
        }
    }
}
