// Stand-in for System.Diagnostics.EventLog (the Windows event log) on net10.0, where the event log
// does not exist and the package of that name throws. It holds only what Common's EventLogHandler
// calls and records each entry as one line on standard error.
namespace System.Diagnostics
{
    public enum EventLogEntryType
    {
        Error = 1,
        Warning = 2,
        Information = 4,
        SuccessAudit = 8,
        FailureAudit = 16
    }

    public class EventLog
    {
        public static void WriteEntry(string source, string message, EventLogEntryType type)
        {
            Console.Error.WriteLine(source + " " + type + ": " + message.Replace("\r", "").Replace("\n", " | "));
        }
    }
}
