/*
 * Checks ConvertHandler's conversions of text, numbers, bits, dates and paths by calling each with
 * sample inputs and comparing the results. Failing calls run inside
 * CommonStaticState.CaptureEvents, so the events they report on standard error can be counted.
 * That capture swaps Console.Error, so the class runs in the Common static state collection.
 */
using System;
using System.Globalization;
using VelleLia.FSIMonitor.Common;
using Xunit;

namespace VelleLia.FSIMonitor.Tests {
  [Collection("Common static state")]
  public class CommonConvertHandlerTests {
    [Fact]
    public void ConvertsTextNumbersBitsAndPathsAsTheProgramsUseThem() {
      long speed = ConvertHandler.ConvertText2Long("1500");
      Assert.Equal(1500, speed);
      Assert.Equal("1500", ConvertHandler.ConvertMinLong2EmptySpace(speed));

      // 8589934591 is 2^33 - 1, or 0x1_FFFFFFFF, so the high 32 bits give 1 and the low 32 bits
      // give 0xFFFFFFFF. Joining the two halves gives the number back.
      ConvertHandler.ConvertLong2Integers(8589934591UL, out uint valueMS, out uint valueLS);
      Assert.Equal(1u, valueMS);
      Assert.Equal(0xFFFFFFFFu, valueLS);
      Assert.Equal(8589934591L, ConvertHandler.ConvertIntegers2Long(valueMS, valueLS));

      // Setting bit 3 (0x08) on 0x10 gives 0x18. The long overload is checked at bit 40, which is
      // beyond the range of an int.
      int word = ConvertHandler.SetBit(0x10, 3);
      Assert.Equal(0x18, word);
      Assert.True(ConvertHandler.IsBitSet(word, 3));
      Assert.Equal(0x10, ConvertHandler.ResetBit(word, 3));
      Assert.Equal(0x10L, ConvertHandler.ResetBit(ConvertHandler.SetBit(0x10L, 40), 40));

      // 8192 is 2^13, so it needs 13 bits.
      Assert.Equal(13, ConvertHandler.GetResolutionInBits(8192));
      Assert.Equal("FSIMonitor.txt", ConvertHandler.EliminateInvalidPathCharacters("FSI\0Monitor.txt"));
      // Slashes are dropped rather than replaced, as the null character is, so the digits of a
      // date run together.
      Assert.Equal("History MACH 13122026", ConvertHandler.EliminateInvalidPathCharacters("History MACH 13/12/2026"));
    }

    [Fact]
    public void EmptyOrUnparsableTextGivesNoValueAndUnparsableTextRecordsAnEvent() {
      int emptyInt = 0;
      long emptyLong = 0;
      bool nullBoolean = true;
      string events = CommonStaticState.CaptureEvents(() => {
        emptyInt = ConvertHandler.ConvertText2Int("");
        emptyLong = ConvertHandler.ConvertText2Long(null);
        nullBoolean = ConvertHandler.ConvertText2Boolean(null);
      });
      // Empty or null text gives the type's MinValue and reports no event.
      Assert.Equal(int.MinValue, emptyInt);
      Assert.Equal(long.MinValue, emptyLong);
      Assert.False(nullBoolean);
      Assert.Equal("", events);
      // ConvertMinLong2EmptySpace turns that MinValue back into an empty string.
      Assert.Equal("", ConvertHandler.ConvertMinLong2EmptySpace(emptyLong));

      int badInt = 0;
      long badLong = 0;
      events = CommonStaticState.CaptureEvents(() => {
        badInt = ConvertHandler.ConvertText2Int("12a");
        // The 20-digit number overflows long and is handled the same way as unparsable text.
        badLong = ConvertHandler.ConvertText2Long("99999999999999999999");
      });
      Assert.Equal(int.MinValue, badInt);
      Assert.Equal(long.MinValue, badLong);
      Assert.Contains("Application Error: FSIMonitor. Exception: ", events);
      // Each failing call reports one event line, so two calls give two lines.
      Assert.Equal(2, events.Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
    }

    [Fact]
    public void OnlyTrueInAnyCaseIsTrue() {
      Assert.True(ConvertHandler.ConvertText2Boolean("TRUE"));
      // Only the word true, in any case, counts as true, so 1 is false.
      Assert.False(ConvertHandler.ConvertText2Boolean("1"));
    }

    [Fact]
    public void DatesComeOutInTheCurrentCultureWithADefaultForOldValues() {
      CultureInfo original = CultureInfo.CurrentCulture;
      try {
        CultureInfo.CurrentCulture = new CultureInfo("en-GB");
        // The decimal date is read as yyyyMMdd and printed in the current culture's short date
        // form, which en-GB writes as dd/MM/yyyy.
        Assert.Equal("15/03/2024", ConvertHandler.ConvertDec2TextDate(20240315));
        Assert.Equal("01/01/1999", ConvertHandler.ConvertDec2TextDate(19990101));
        // 0 gives the same 01/01/1999 as 19990101 itself.
        Assert.Equal("01/01/1999", ConvertHandler.ConvertDec2TextDate(0));
      }
      finally {
        // The culture is set back so later tests on this thread keep their own culture.
        CultureInfo.CurrentCulture = original;
      }
      // The time of day is dropped.
      Assert.Equal(20240315, ConvertHandler.ConvertDate2Dec(new DateTime(2024, 3, 15, 23, 59, 0)));
    }

    [Fact]
    public void AnImpossibleDateIsReturnedUnformattedAndRecordsAnEvent() {
      string date = null;
      string events = CommonStaticState.CaptureEvents(() => date = ConvertHandler.ConvertDec2TextDate(20241399));
      // Month 13 can't be a date, so the digits come back split by dashes as yyyy-MM-dd and an
      // error event is reported.
      Assert.Equal("2024-13-99", date);
      Assert.Contains("Application Error: FSIMonitor. Exception: ", events);
    }
  }
}
