using System;
using System.Globalization;
using System.IO;

namespace VelleLia.FSIMonitor.Common {
  public class ConvertHandler {
    /// <summary>
    /// Convert given text to integer value
    /// </summary>
    /// <param name="value">Text</param>
    /// <returns>Integer value</returns>
    public static int ConvertText2Int(string value) {
      // int.MinValue is the result for null, empty or unparsable text, so callers can tell "no
      // value" apart from any real number.
      int readValue = int.MinValue;
      if (value != null && value != "") {
        try {
          readValue = Convert.ToInt32(value);
        }
        catch (Exception ex) {
          EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + ex.Message +
    " at\n" + ex.StackTrace);
        }
      }
      return readValue;
    }
    /// <summary>
    /// Convert given text to long value
    /// </summary>
    /// <param name="value">Text</param>
    /// <returns>Long value</returns>
    public static long ConvertText2Long(string value) {
      // long.MinValue marks "no value" for null, empty or unparsable text;
      // ConvertMinLong2EmptySpace turns it back into an empty string.
      long readValue = long.MinValue;
      if (value != null && value != "") {
        try {
          readValue = Convert.ToInt64(value);
        }
        catch (Exception ex) {
          EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + ex.Message +
    " at\n" + ex.StackTrace);
        }
      }
      return readValue;
    }
    /// <summary>
    /// Convert given text to boolean value
    /// </summary>
    /// <param name="value">Text</param>
    /// <returns>Boolean value</returns>
    public static bool ConvertText2Boolean(string value) {
      bool readValue = false;
      if (value != null && value != "") {
        try {
          // Only "true" in any letter case gives true; every other text, including "1" or "yes",
          // gives false.
          value = value.ToLower();
          if (value == "true") {
            readValue = true;
          }
        }
        catch (Exception ex) {
          EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + ex.Message +
    " at\n" + ex.StackTrace);
        }
      }
      return readValue;
    }
    /// <summary>
    /// Convert two integers to a long
    /// </summary>
    /// <param name="valueMS">Int most sig.</param>
    /// <param name="valueLS">Int least sig.</param>
    /// <returns>Long value</returns>
    public static long ConvertIntegers2Long(int valueMS, int valueLS) {
      // The 64-bit constant forces long arithmetic before the multiply. With int inputs a negative
      // valueLS is sign-extended and subtracts, e.g. (1, -1) gives 4294967295, not 8589934591.
      return valueMS * 0x100000000L + valueLS;
    }
    /// <summary>
    /// Convert two integers to a long
    /// </summary>
    /// <param name="valueMS">UInt most sig.</param>
    /// <param name="valueLS">UInt least sig.</param>
    /// <returns>Long value</returns>
    public static long ConvertIntegers2Long(uint valueMS, uint valueLS) {
      // The uint inputs are zero-extended, so (1, 0xFFFFFFFF) gives 8589934591. A valueMS of
      // 0x80000000 or more makes the long negative.
      return valueMS * 0x100000000L + valueLS;
    }
    /// <summary>
    /// Convert one long into two uint
    /// </summary>
    /// <param name="value">HSTD id (source)</param>
    /// <param name="valueMS">HSTD id (most sig)</param>
    /// <param name="valueLS">HSTD id (least sig)</param>
    public static void ConvertLong2Integers(ulong value, out uint valueMS, out uint valueLS) {
      // Masking with uint.MaxValue keeps the low 32 bits; shifting right by 32 keeps the high 32.
      // E.g. 0x100000002 gives valueMS 1 and valueLS 2.
      valueLS = (uint)(value & uint.MaxValue);
      valueMS = (uint)(value >> 32);
    }

    /// <summary>
    /// Convert given integer label to a date string
    /// </summary>
    /// <param name="value">Value to translate (yyyyMMdd)</param>
    /// <returns>Short date string of the current culture</returns>
    public static string ConvertDec2TextDate(int value) {
      // This default is shown whenever the value is 19990101 or lower, so that date itself and
      // anything earlier come out as 1999-01-01.
      string readValue = "1999-01-01";
      try {
        if (value > 19990101) {
          readValue = value.ToString();
        }
        // lets make a date of it...
        if (readValue.Length == 8) {
          readValue = readValue.Substring(0, 4) + "-" + readValue.Substring(4, 2) + "-" + readValue.Substring(6, 2);
        }
        DateTime tmpDate = DateTime.Parse(readValue);
        CultureInfo provider = new CultureInfo(CultureInfo.CurrentCulture.Name.ToString());
        // "d" gives the short date pattern of the current culture. If parsing fails, the text
        // built so far is returned unformatted.
        readValue = tmpDate.ToString("d", provider);
      }
      catch (Exception ex) {
        EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + ex.Message +
    " at\n" + ex.StackTrace);
      }
      return readValue;
    }

    /// <summary>
    /// Convert given DateTime to an integer
    /// </summary>
    /// <param name="myDate">Given date time</param>
    /// <returns>DateTime formatted integer yyyyMMdd</returns>
    public static Int32 ConvertDate2Dec(DateTime myDate) {
      int readValue = 0;
      try {
        // For years 1 to 9999 the yyyyMMdd digits fit in an int, e.g. 2024-03-15 gives 20240315.
        readValue = int.Parse(myDate.ToString("yyyyMMdd"));
      }
      catch (Exception ex) {
        EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + ex.Message +
    " at\n" + ex.StackTrace);
      }
      return readValue;
    }

    /// <summary>
    /// Checks if bit is set (binary coding)
    /// </summary>
    /// <param name="i">Int value</param>
    /// <param name="pos">Given bit position</param>
    /// <returns>True if set</returns>
    public static bool IsBitSet(Int32 i, int pos) {
      // The shift count is taken modulo 32 (modulo 64 in the long overload), so a pos of 32 tests
      // bit 0.
      return (i & (1 << pos)) != 0;
    }
    /// <summary>
    /// Checks if bit is set (binary coding)
    /// </summary>
    /// <param name="i">Long value</param>
    /// <param name="pos">Given bit position</param>
    /// <returns>True if set</returns>
    public static bool IsBitSet(Int64 i, int pos) {
      return (i & (1L << pos)) != 0;
    }
    /// <summary>
    /// Sets a bit (binary coding)
    /// </summary>
    /// <param name="i">Int value to check / modify</param>
    /// <param name="pos">Given bit position</param>
    /// <returns>Modified value</returns>
    public static Int32 SetBit(Int32 i, int pos) {
      Int32 readValue = i;
      if (!IsBitSet(i, pos)) {
        // Math.Pow yields a double; the cast is exact for the bit positions an int can hold.
        // Adding is only done when the bit is clear, so it never carries into other bits.
        readValue = i + (Int32)Math.Pow(2, pos);
      }
      return readValue;
    }
    /// <summary>
    /// Sets a bit (binary coding)
    /// </summary>
    /// <param name="i">Long value to check / modify</param>
    /// <param name="pos">Given bit position</param>
    /// <returns>Modified value</returns>
    public static Int64 SetBit(Int64 i, int pos) {
      Int64 readValue = i;
      if (!IsBitSet(i, pos)) {
        readValue = i + (Int64)Math.Pow(2, pos);
      }
      return readValue;
    }
    /// <summary>
    /// Resets a bit (binary coding)
    /// </summary>
    /// <param name="i">Int value to check / modify</param>
    /// <param name="pos">Given bit position</param>
    /// <returns>Modified value</returns>
    public static Int32 ResetBit(Int32 i, int pos) {
      Int32 readValue = i;
      if (IsBitSet(i, pos)) {
        // Subtracting is only done when the bit is set, so it clears just that bit without
        // borrowing.
        readValue = i - (Int32)Math.Pow(2, pos);
      }
      return readValue;
    }
    /// <summary>
    /// Resets a bit (binary coding)
    /// </summary>
    /// <param name="i">Long value to check / modify</param>
    /// <param name="pos">Given bit position</param>
    /// <returns>Modified value</returns>
    public static Int64 ResetBit(Int64 i, int pos) {
      Int64 readValue = i;
      if (IsBitSet(i, pos)) {
        readValue = i - (Int64)Math.Pow(2, pos);
      }
      return readValue;
    }

    /// <summary>
    /// Counts resolution bits
    /// </summary>
    /// <param name="value">Source label</param>
    /// <returns>Number of resolution bits</returns>
    public static int GetResolutionInBits(long value) {
      int resolution = 0;
      // Counts how many shifts empty the value, then subtracts one: the result is the index of the
      // highest set bit, e.g. 8 gives 3. Zero or negative values give -1.
      while (value > 0) {
        value >>= 1;
        resolution++;
      }
      return resolution - 1;
    }

    /// <summary>
    /// Returns empty space for MinValue
    /// </summary>
    /// <param name="value">Long value</param>
    /// <returns>String value</returns>
    public static string ConvertMinLong2EmptySpace(long value) {
      if (value == long.MinValue) { 
        return ""; 
      }
      else {
        return value.ToString ();
      }
    }

    /// <summary>
    /// Remove characters not allowed in a file name, such as the '/' of a short date
    /// </summary>
    /// <param name="myString">Given string value</param>
    /// <returns>Cleaned string</returns>
    public static string EliminateInvalidPathCharacters(string myString) {
      char[] unsuitableChars = Path.GetInvalidFileNameChars();
      for (int index = 0; index < unsuitableChars.Length; index++) {
        // Every character invalid in a file name is removed, path separators included. A
        // null string throws here.
        myString = myString.Replace(unsuitableChars[index].ToString(), "");
      }
      return myString;
    }
  }
}
