/*
 * Checks that an event sent through EventLogHandler comes out as one line, prefixed with its type
 * and the program name.
 */
using System.Diagnostics;
using VelleLia.FSIMonitor.Common;
using Xunit;

namespace VelleLia.FSIMonitor.Tests {
  [Collection("Common static state")]
  public class CommonEventLogHandlerTests {
    [Fact]
    public void SendsAnEventToTheApplicationLogUnderTheProgramName() {
      string events = CommonStaticState.CaptureEvents(() =>
        EventLogHandler.Send(EventLogEntryType.Warning, "Exception: Port closed at\nSerialHandler.Open"));

      // The newline inside the message becomes " | ".
      Assert.Equal("Application Warning: FSIMonitor. Exception: Port closed at | SerialHandler.Open", events.TrimEnd());
    }
  }
}
