/*
 * Turns resource tags into display texts for the current culture, filling in the active unit and
 * direction labels. Init must run first: it reads the active unit and direction ids from App into
 * the static fields, chooses the culture from the "Culture.Latest" preference and passes it to
 * CultureHandler.Init. Apply walks a WPF logical tree and rewrites the Text or Content of each
 * tagged element, while GetText does the same for a single tag. Both pass the dictionary text
 * through GetUnitText and then GetDirectionText. Exceptions in Init and Apply are written to the
 * event log and not rethrown.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using System.Runtime.Serialization.Json;

namespace VelleLia.FSIMonitor.ConfigApp
{
	#region Class: CultureActiveHandler

	/// <summary>
	/// This class is used to handle the culture.
	/// </summary>
	public class CultureActiveHandler
	{
		#region Methods inlcuded in this class

        /// <summary>
        /// These labels are spliced into the dictionary texts. They stay "" until Init sets them,
        /// so a text resolved before Init gets an empty unit or direction.
        /// </summary>
        private static string valuePositionFixed = "";
        private static string valuePositionStandstill = "";
        private static string valuePositionEndLimits = "";
        private static string valueSpeed = "";
        private static string valueAcceleration = "";
        private static string valueTime = "";
        private static string valuePercent = "";
        private static string valueDirection1 = "";
        private static string valueDirection2 = "";

        private static string GetFoldername
        {
            get { return "CultureFiles"; }
        }

		/// <summary>
		/// Loads the active units and directions and initializes the current culture
		/// </summary>
		public static void Init()
		{
            // If an exception is thrown partway through, the fields already assigned keep their
            // new values and the rest keep their old ones, because the catch only logs it.
            try {
                #region Clear dictionary
                // The dictionary is emptied before CultureHandler.Init runs with the chosen
                // culture, so keys from a culture loaded earlier are not kept.
                VelleLia.FSIMonitor.Common.CultureHandler.CultureDictionary.Clear(); 
                #endregion

                //# Units
                #region Units Units Position
                valuePositionFixed = UnitsHandler.GetValue(App.ActiveUnitsPositionFixedId, UnitsHandler.Units.Position);
                valuePositionStandstill = UnitsHandler.GetValue(App.ActiveUnitsStandstillId, UnitsHandler.Units.Position);
                valuePositionEndLimits = UnitsHandler.GetValue(App.ActiveUnitsEndLimitsId, UnitsHandler.Units.Position);
                #endregion

                #region Units: Speed
                valueSpeed = UnitsHandler.GetValue(App.ActiveUnitsSpeedId, UnitsHandler.Units.Speed);
                #endregion

                #region Units: Acceleration
                valueAcceleration = UnitsHandler.GetValue(App.ActiveUnitsAccelerationId, UnitsHandler.Units.Acceleration);
                #endregion

                #region Units: Time
                valueTime = UnitsHandler.GetValue(App.ActiveUnitsTimeId, UnitsHandler.Units.Time);
                #endregion

                #region Units: Percent
                valuePercent = UnitsHandler.GetValue(App.ActiveUnitsPercentId, UnitsHandler.Units.Percent);
                #endregion

                #region Direction
                // If ActiveDirectionId matches none of the three kinds, both direction fields keep
                // whatever they held before, which is "" on the first call.
                if (App.ActiveDirectionId == (int)DirectionsHandler.Directions.Rotation)
                {
                    valueDirection1 = DirectionsHandler.GetValue(App.ActiveDirection1Id, DirectionsHandler.Directions.Rotation);
                    valueDirection2 = DirectionsHandler.GetValue(App.ActiveDirection2Id, DirectionsHandler.Directions.Rotation);

                }
                else if (App.ActiveDirectionId == (int)DirectionsHandler.Directions.Vertical)
                {
                    valueDirection1 = DirectionsHandler.GetValue(App.ActiveDirection1Id, DirectionsHandler.Directions.Vertical);
                    valueDirection2 = DirectionsHandler.GetValue(App.ActiveDirection2Id, DirectionsHandler.Directions.Vertical);

                }
                else if (App.ActiveDirectionId == (int)DirectionsHandler.Directions.Horizontal)
                {
                    valueDirection1 = DirectionsHandler.GetValue(App.ActiveDirection1Id, DirectionsHandler.Directions.Horizontal);
                    valueDirection2 = DirectionsHandler.GetValue(App.ActiveDirection2Id, DirectionsHandler.Directions.Horizontal);

                }
                #endregion

                //# Culture
                string culture = PreferenceHandler.GetPreference("Culture.Latest");
                if (culture == "")
                {
                    // Culture has not yet been set. Use 'EN' (english) as default culture
                    string id = VelleLia.FSIMonitor.Common.CultureHandler.Cultures["1"];
                    App.CurrentCulture = id;
                }
                else 
                {
                    App.CurrentCulture = culture;                
                }
                
                // App.CurrentCulture is set on both branches above, so this call always gets
                // either the stored preference or the entry keyed "1".
                VelleLia.FSIMonitor.Common.CultureHandler.Init(App.CurrentCulture);
               
            }catch(Exception e){
                EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }
		}

        /// <summary>
        /// Apply for culture
        /// </summary>
        public static void Apply(Object myObject)
        {
            try
            {
                // Anything that is not a DependencyObject, such as plain string content, ends the
                // recursion at that point.
                DependencyObject doObject = myObject as DependencyObject;

                if (doObject != null)
                {
                    foreach (Object child in LogicalTreeHelper.GetChildren(doObject))
                    {
                        // Text is checked before Content. A child that has both properties gets
                        // the same translated string in each.
                        string[] my_array = new string[2] { "Text", "Content" };
                        for (int i = 0; i < my_array.Length; i++)
                        {
                            Type childType = child.GetType();
                            PropertyInfo myPropertyInfo = childType.GetProperty(my_array[i]);
                            if (myPropertyInfo != null)
                            {
                                PropertyInfo myPropertyInfoTag = childType.GetProperty("Tag");
                                object tagObject = myPropertyInfoTag.GetValue(child, null);

                                if (tagObject != null)
                                {
                                    string tag = tagObject.ToString();

                                    // If the tag is empty or not a dictionary key, the property is
                                    // left as it is. For example, a Tag "lblSpeed" mapped to
                                    // "Speed [#speed#]" with valueSpeed "m/s" becomes "Speed
                                    // [m/s]".
                                    if (tag != "" && VelleLia.FSIMonitor.Common.CultureHandler.CultureDictionary.ContainsKey(tag))
                                    {
                                        string text = GetUnitText(VelleLia.FSIMonitor.Common.CultureHandler.CultureDictionary[tag]);

                                        text = GetDirectionText(text);

                                        myPropertyInfo.SetValue(child, text, null);
                                    }
                                }
                            }
                        }

                        // Every child is visited, whether or not it was translated, so controls
                        // nested in panels are reached too. Each recursive call has its own
                        // try/catch, so a failure deep in one subtree is logged and the loop over
                        // its siblings goes on.
                        Apply(child);
                    }
                }
            }
            catch (Exception e)
            {
                EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Get Unit text
        /// </summary>
        public static string GetUnitText(string myText)
        {
            // A unit marker is a name between two '#' signs, so exactly three parts are expected.
            // "Speed (#speed#)" splits into "Speed (", "speed" and ")", which with valueSpeed
            // "mm/s" gives "Speed (mm/s)". Text with no marker, or with more than one pair of '#',
            // has a part count other than three and is returned unchanged.
            string[] splitString = myText.Split('#');
            if (splitString.Length == 3)
            {
                if (splitString[1] == "positionfixed")
                {
                    myText = splitString[0] + valuePositionFixed + splitString[2];
                }
                else if (splitString[1] == "positionStandstill")
                {
                    myText = splitString[0] + valuePositionStandstill + splitString[2];
                }
                else if (splitString[1] == "positionEndLimits")
                {
                    myText = splitString[0] + valuePositionEndLimits + splitString[2];
                }
                else if (splitString[1] == "speed")
                {
                    myText = splitString[0] + valueSpeed + splitString[2];
                }
                else if (splitString[1] == "acceleration")
                {
                    myText = splitString[0] + valueAcceleration + splitString[2]; ;
                }
                else if (splitString[1] == "time")
                {
                    myText = splitString[0] + valueTime + splitString[2]; ;
                }
                else if (splitString[1] == "percent")
                {
                    myText = splitString[0] + valuePercent + splitString[2]; ;
                }

                // This runs for any three-part text, even one whose middle part matched no unit
                // name, in which case the '#' marker stays in the text. It turns every "s2", for
                // example "m/s2" into "m/s²".
                myText = myText.Replace("s2", "s²");

            }

            return myText;
        }

        /// <summary>
        /// Get Direction text
        /// </summary>
        public static string GetDirectionText(string myText)
        {
            // Direction markers work the same way but use '¤' as the delimiter, with "direction1"
            // or "direction2" between the signs. This runs after GetUnitText, so a single text can
            // hold one unit marker and one direction marker.
            string[] splitString = myText.Split('¤');
            if (splitString.Length == 3)
            {
                if (splitString[1] == "direction1")
                {
                    myText = splitString[0] + valueDirection1 + splitString[2];
                }
                else if (splitString[1] == "direction2")
                {
                    myText = splitString[0] + valueDirection2 + splitString[2];
                }

                myText = myText.Replace("s2", "s²");
            }

            return myText;
        }

        /// <summary>
        /// Get Text
        /// </summary>
        public static string GetText(string myTag)
        {
            // An empty or unknown tag is returned as the text itself, so a caller always gets a
            // non-null string back for a non-null tag.
            string text = myTag;

            if (myTag != "" && VelleLia.FSIMonitor.Common.CultureHandler.CultureDictionary.ContainsKey(myTag))
            {
                text = GetUnitText(VelleLia.FSIMonitor.Common.CultureHandler.CultureDictionary[myTag]);

                text = GetDirectionText(text);

                // The helpers only replace "s2" when they find a marker pair, so this catches
                // dictionary texts that have no marker at all.
                text = text.Replace("s2", "s²");
            }

            return text;
        }
		#endregion
	}

	#endregion
}
