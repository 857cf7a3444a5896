/*
 * Loads a culture's text table from a semicolon-separated CSV resource embedded in the executing
 * assembly into a shared static dictionary, mapping the first column to the second. InitDictionary
 * fills a separate static culture map. Init clears and rebuilds the text table, and sends any
 * exception to the event log instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace VelleLia.FSIMonitor.Common {
  public class CultureHandler {
    public static Dictionary<string, string> CultureDictionary = new Dictionary<string, string>();
    public static Dictionary<string, string> Cultures = new Dictionary<string, string>();
    private static string GetFoldername {
      get { return "CultureFiles"; }
    }

    public static void InitDictionary() {
      Cultures.Clear();
      Cultures.Add("1", "en-UK");
    }

    public static void Init(string currentCulture) {
      try {
        CultureDictionary.Clear();
        // Lets get the resource name
        string resourceName = "VelleLia.FSIMonitor.Common." + GetFoldername + ".culture_" + currentCulture + ".csv";
        // Get the embedded resource.
        Assembly res = Assembly.GetExecutingAssembly();
        // If no resource has this name, the stream is null and the dictionary stays empty.
        Stream myStream = res.GetManifestResourceStream(resourceName); 
        if (myStream != null) {
          StreamReader sr = new StreamReader(myStream, Encoding.Default);
          string line;
          while ((line = sr.ReadLine()) != null) {
            string[] split = line.Split(new Char[] { ';' });
            // Lines without a ';' give one field and are skipped, and columns after the second are
            // ignored.
            if (split.Length > 1) {
              // For duplicate keys the first line read wins.
              if (!CultureDictionary.ContainsKey(split[0])) {
                CultureDictionary.Add(split[0], split[1]);
              }
            }
          }
        }
      }
      catch (Exception ex) {
        EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + ex.Message +
    " at\n" + ex.StackTrace);
      }
    }
  }
}
