/*
 * Builds the display texts of the configuration app. It caches the unit and direction labels set
 * for configuration 1, picks the UI culture, and then replaces tagged texts in WPF controls with
 * dictionary entries. Init is expected to run before the other methods, since only Init sets the
 * static label fields that Apply, GetText and the two placeholder helpers read. A dictionary entry
 * can hold a unit placeholder between two '#' characters and a direction placeholder between two
 * '¤' characters, which GetUnitText and GetDirectionText replace with the cached labels.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows; 
using System.Globalization;
using VelleLia.FSIMonitor.Common;
using System;
using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public class CultureHandler
    {
        /// <summary>
        /// Cached unit labels, one per kind of quantity. They stay empty until Init sets them, so
        /// placeholders resolved before then are replaced by nothing.
        /// </summary>
        private static string valuePositionFixed = "";
        private static string valuePositionStandstill = "";
        private static string valuePositionEndLimits = "";
        private static string valueSpeed = "";
        private static string valueAcceleration = "";

        private static string valueTime = "";
        private static string valuePercent = "";

        /// <summary>
        /// Labels for the two movement directions, set by Init from the direction type of the
        /// configuration; they stay empty when that type matches none of the three cases.
        /// </summary>
        private static string valueDirection1 = "";
        private static string valueDirection2 = "";

        public static void Init()
        {
            try
            {
                // All labels are read from configuration id 1, not from a configuration chosen by
                // the caller.
                int id = 1;
                int unitPositionFixedId = (int)ConfigSetupHandler.GetUnitPositionFixedId(id);
                valuePositionFixed = UnitsHandler.GetValue(unitPositionFixedId, UnitsHandler.Units.Position);
                int unitPositionStandstillId = (int)ConfigSetupHandler.GetUnitStandstillId(id);
                valuePositionStandstill = UnitsHandler.GetValue(unitPositionStandstillId, UnitsHandler.Units.Position);
                int unitPositionEndLimitsId = (int)ConfigSetupHandler.GetUnitEndLimitsId(id);
                valuePositionEndLimits = UnitsHandler.GetValue(unitPositionEndLimitsId, UnitsHandler.Units.Position);
                int unitSpeedId = (int)ConfigSetupHandler.GetUnitSpeedId(id);
                valueSpeed = UnitsHandler.GetValue(unitSpeedId, UnitsHandler.Units.Speed);
                int unitAccelerationId = (int)ConfigSetupHandler.GetUnitAccelerationId(id);
                valueAcceleration = UnitsHandler.GetValue(unitAccelerationId, UnitsHandler.Units.Acceleration);

                // The time unit is the only one taken from the standstill settings instead of from
                // ConfigSetupHandler.
                int unitTimeId = (int)ConfigStandstillHandler.GetUnitTimeId(id);
                valueTime = UnitsHandler.GetValue(unitTimeId, UnitsHandler.Units.Time);
                int unitPercentId = (int)ConfigSetupHandler.GetUnitPercentId(id);
                valuePercent = UnitsHandler.GetValue(unitPercentId, UnitsHandler.Units.Percent);

                int directionId = (int)ConfigSetupHandler.GetDirectionId(id);
                int direction1Id = 1;
                int direction2Id = 2;
                // The direction type decides which label set supplies direction ids 1 and 2.
                if (directionId == (int)DirectionsHandler.Directions.Rotation)
                {
                    valueDirection1 = DirectionsHandler.GetValue(direction1Id, DirectionsHandler.Directions.Rotation);
                    valueDirection2 = DirectionsHandler.GetValue(direction2Id, DirectionsHandler.Directions.Rotation);
                }
                else if (directionId == (int)DirectionsHandler.Directions.Vertical)
                {
                    valueDirection1 = DirectionsHandler.GetValue(direction1Id, DirectionsHandler.Directions.Vertical);
                    valueDirection2 = DirectionsHandler.GetValue(direction2Id, DirectionsHandler.Directions.Vertical);
                }
                else if (directionId == (int)DirectionsHandler.Directions.Horizontal)
                {
                    valueDirection1 = DirectionsHandler.GetValue(direction1Id, DirectionsHandler.Directions.Horizontal);
                    valueDirection2 = DirectionsHandler.GetValue(direction2Id, DirectionsHandler.Directions.Horizontal);
                }

                VelleLia.FSIMonitor.Common.CultureHandler.InitDictionary();

                // The last used culture is kept as a preference. When it is empty, the system UI
                // culture is used if the culture list knows its code, otherwise the entry with key
                // "1". That choice is then stored, so later calls take the else branch.
                string cultureCode = PreferenceHandler.GetPreference("Culture.Latest");
                if (cultureCode == "")
                {
                    string currentCurrentCultureCode = System.Globalization.CultureInfo.CurrentUICulture.Name.ToString();
                    if (!Cultures.ExistCode(currentCurrentCultureCode))
                    {
                        App.CurrentCulture = VelleLia.FSIMonitor.Common.CultureHandler.Cultures["1"];
                    }
                    else
                    {
                        App.CurrentCulture = currentCurrentCultureCode;
                    }
                    PreferenceHandler.SetPreference("Culture.Latest", App.CurrentCulture);
                }
                else
                {
                    App.CurrentCulture = cultureCode;
                }

                VelleLia.FSIMonitor.Common.CultureHandler.Init(App.CurrentCulture);
            }
            catch (Exception ex)
            {
                // Any failure is only logged, and labels set before the failure keep their new
                // values while the rest stay as they were.
                EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Walks the logical tree below myObject recursively. For each child whose Tag is a key of
        /// the culture dictionary, it writes the translated text into the child's Text and Content
        /// properties where present. A child that is not a DependencyObject ends the recursion at
        /// the next call, because the cast yields null.
        /// </summary>
        public static void Apply(object myObject)
        {
            try
            {
                DependencyObject myDependencyObject = myObject as DependencyObject;
                if (myDependencyObject != null)
                {
                    foreach (object child in LogicalTreeHelper.GetChildren(myDependencyObject))
                    {
                        string[] items = new string[] { "Text", "Content" };
                        for (int i = 0; i < items.Length; i++)
                        {
                            Type type = child.GetType();
                            // Properties are found by name through reflection, so any control type
                            // with a Text or Content property is handled.
                            PropertyInfo propInfo = type.GetProperty(items[i]);
                            if (propInfo != null)
                            {
                                PropertyInfo propInfoTag = type.GetProperty("Tag");
                                object tagObject = propInfoTag.GetValue(child, null);
                                if (tagObject != null)
                                {
                                    string tag = tagObject.ToString();
                                    // Untagged controls, and tags with no dictionary entry, keep
                                    // their current text.
                                    if ((tag != "") && VelleLia.FSIMonitor.Common.CultureHandler.CultureDictionary.ContainsKey(tag))
                                    {
                                        string translated = GetUnitText(VelleLia.FSIMonitor.Common.CultureHandler.CultureDictionary[tag]);
                                        translated = GetDirectionText(translated);
                                        propInfo.SetValue(child, translated, null);
                                    }
                                }
                            }
                        }
                        // Recursion happens for every child whether or not it was translated, so
                        // nested panels are covered. An exception anywhere stops the whole walk
                        // and is only logged.
                        Apply(child);
                    }
                }
            }
            catch (Exception ex)
            {
                EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Replaces one unit placeholder. The text is split on '#', and only a text with exactly
        /// two '#' characters, giving three parts, is changed. For example, "Speed [#speed#]"
        /// splits into "Speed [", "speed" and "]", and becomes "Speed [" plus the cached speed
        /// label plus "]". If the middle part matches no key, the '#' characters stay in place.
        /// Keys are compared case-sensitively, and "positionfixed" is lower case while the other
        /// position keys are not.
        /// </summary>
        public static string GetUnitText(string myText)
        {
            string[] myTexts = myText.Split(new char[] { '#' });
            if (myTexts.Length == 3)
            {
                if (myTexts[1] == "positionfixed")
                {
                    myText = myTexts[0] + valuePositionFixed + myTexts[2];
                }
                else if (myTexts[1] == "positionStandstill")
                {
                    myText = myTexts[0] + valuePositionStandstill + myTexts[2];
                }
                else if (myTexts[1] == "positionEndLimits")
                {
                    myText = myTexts[0] + valuePositionEndLimits + myTexts[2];
                }
                else if (myTexts[1] == "speed")
                {
                    myText = myTexts[0] + valueSpeed + myTexts[2];
                }
                else if (myTexts[1] == "acceleration")
                {
                    myText = myTexts[0] + valueAcceleration + myTexts[2];
                }
                else if (myTexts[1] == "time")
                {
                    myText = myTexts[0] + valueTime + myTexts[2];
                }
                else if (myTexts[1] == "percent")
                {
                    myText = myTexts[0] + valuePercent + myTexts[2];
                }
                // In the three-part case, any "s2", including one from the inserted label, becomes
                // "s²"; texts with a different number of '#' keep "s2" here.
                myText = myText.Replace("s2", "s²");
            }
            return myText;
        }

        /// <summary>
        /// Works like GetUnitText, with '¤' as the delimiter and the keys direction1 and
        /// direction2.
        /// </summary>
        public static string GetDirectionText(string myText)
        {
            string[] myTexts = myText.Split(new char[] { '¤' });
            if (myTexts.Length == 3)
            {
                if (myTexts[1] == "direction1")
                {
                    myText = myTexts[0] + valueDirection1 + myTexts[2];
                }
                else if (myTexts[1] == "direction2")
                {
                    myText = myTexts[0] + valueDirection2 + myTexts[2];
                }
                myText = myText.Replace("s2", "s²");
            }
            return myText;
        }

        /// <summary>
        /// Translates a single tag outside the visual tree; a tag that is empty or missing from the
        /// dictionary is returned unchanged. Unlike the two helpers, it applies the "s2"
        /// replacement to every translated text, even one without placeholders.
        /// </summary>
        public static string GetText(string myTag)
        {
            string translated = myTag;
            if ((myTag != "") && VelleLia.FSIMonitor.Common.CultureHandler.CultureDictionary.ContainsKey(myTag))
            {
                translated = GetUnitText(VelleLia.FSIMonitor.Common.CultureHandler.CultureDictionary[myTag]);
                translated = GetDirectionText(translated);
                translated = translated.Replace("s2", "s²");
            }
            return translated;
        }
    }
}
