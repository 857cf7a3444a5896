using System.Diagnostics;

namespace VelleLia.FSIMonitor.Common {
  public class EventLogHandler {
    /// <summary>
    /// Use the application event log to write eventText with a certain EventLogEntryType
    /// </summary>
    /// <param name="eventType">EventLogEntryType</param>
    /// <param name="eventText">Some text</param>
    public static void Send(EventLogEntryType eventType, string eventText) {
      string appNAme = "FSIMonitor";
      // Writing the entry can throw when the event source is not registered or the process lacks
      // the rights, and the exception is not caught here.
      EventLog.WriteEntry("Application", appNAme + ". " + eventText, eventType); 
      if (verbose.Enabled) {
        System.Console.WriteLine(eventText);
      }
    }

    /// <summary>
    /// Flag to switch on console verbosity
    /// </summary>
    private static BooleanSwitch verbose = new BooleanSwitch("EventLogHandler.Verbose", "");
  }
}
