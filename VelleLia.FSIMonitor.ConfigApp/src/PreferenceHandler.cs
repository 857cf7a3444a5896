/*
 * Reads and writes named string settings through the Preferences model, and offers an integer
 * reader that falls back to a default.
 */
using System;
using System.Diagnostics;
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using VelleLia.FSIMonitor.Common;


namespace VelleLia.FSIMonitor.ConfigApp
{
    class PreferenceHandler
    {
        public static void SetPreference(String preferenceName, String value)
        {
            Preferences Preference = null;

            Preference = Preferences.GetPreference(preferenceName);

            // If no entry with this name is stored, a new one is created with PreferenceId -1 and
            // saved. Otherwise the existing entry's value is overwritten and saved.
            if (Preference == null)
            {
                Preference = new Preferences()
                {
                    PreferenceId = -1,
                    PreferenceName = preferenceName,
                    PreferenceValue = value
                };

                Preference.Save();
            }
            else
            {
                Preference.PreferenceName = preferenceName;
                Preference.PreferenceValue = value;

                Preference.Save();
            }
        }

        public static String GetPreference(String preferenceName)
        {
            // An absent preference and one stored as an empty string both return an empty string.
            String result = "";

            Preferences Preference = null;

            Preference = Preferences.GetPreference(preferenceName);

            if(Preference != null)
            {
                result = Preference.PreferenceValue;
            }

            return result;
        }

        public static int GetPreferenceIx(String preferenceName, int defaultValue = 1)
        {
            String result = "";

            int resultInt = defaultValue;

            Preferences Preference = null;

            Preference = Preferences.GetPreference(preferenceName);

            if (Preference != null)
            {
                result = Preference.PreferenceValue;
            }

            // A missing or empty value returns defaultValue, and "12" returns 12. A non-numeric or
            // out-of-range string such as "abc" makes Convert.ToInt32 throw; the error is logged
            // to the event log and defaultValue is still returned.
            if (result != "")
            {
                try
                {
                    resultInt = Convert.ToInt32(result);
                }
                catch (Exception ex)
                {
                    EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace);
                }
            }

            return resultInt;
        }
    }
}
