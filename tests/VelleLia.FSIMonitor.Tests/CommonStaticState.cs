using System;
using System.IO;
using Xunit;

namespace VelleLia.FSIMonitor.Tests {
  /// <summary>
  /// Common keeps its culture texts in static dictionaries and reports events on standard error
  /// (stubs/EventLog). Tests that fill those dictionaries or read standard error run in this
  /// collection, which runs alone, so no other test changes them meanwhile.
  /// </summary>
  [CollectionDefinition("Common static state", DisableParallelization = true)]
  public class CommonStaticState {
    /// <summary>
    /// Runs action and returns what it wrote on standard error, where the EventLog stand-in
    /// records each event.
    /// </summary>
    public static string CaptureEvents(Action action) {
      TextWriter original = Console.Error;
      StringWriter captured = new StringWriter();
      Console.SetError(captured);
      try {
        action();
      }
      finally {
        Console.SetError(original);
      }
      return captured.ToString();
    }
  }
}
