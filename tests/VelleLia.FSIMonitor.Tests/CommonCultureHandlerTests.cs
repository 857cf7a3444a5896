using System.IO;
using VelleLia.FSIMonitor.Common;
using Xunit;

namespace VelleLia.FSIMonitor.Tests {
  [Collection("Common static state")]
  public class CommonCultureHandlerTests {
    [Fact]
    public void LoadsTheTextsOfTheDefaultCulture() {
      CultureHandler.InitDictionary();
      CultureHandler.Init(CultureHandler.Cultures["1"]);

      Assert.Equal("en-UK", CultureHandler.Cultures["1"]);
      Assert.Equal("Safety code:", CultureHandler.CultureDictionary["Safety code:"]);
    }

    [Fact]
    public void ACultureWithoutAFileLeavesTheDictionaryEmptyAndEnUkFillsItAgain() {
      CultureHandler.Init("en-UK");
      Assert.NotEmpty(CultureHandler.CultureDictionary);

      string events = CommonStaticState.CaptureEvents(() => CultureHandler.Init("xx-XX"));
      Assert.Empty(CultureHandler.CultureDictionary);
      Assert.Equal("", events);

      CultureHandler.Init("en-UK");
      Assert.True(CultureHandler.CultureDictionary.Count > 300);
    }

    [Fact]
    public void KeysWithPlaceholdersAndTheFirstLineReadBackAsTheProgramsSpellThem() {
      CultureHandler.Init("en-UK");

      // The direction marker U+00A4 is outside ASCII: the file must decode it as the programs' sources do.
      Assert.Equal("Speed limit \u00a4direction1\u00a4 [#speed#]",
        CultureHandler.CultureDictionary["Speed limit \u00a4direction1\u00a4 [#speed#]"]);
      Assert.Equal("Circumference (#positionfixed#)", CultureHandler.CultureDictionary["Circumference (#positionfixed#)"]);
      // The key on the first line carries no byte order mark.
      Assert.Equal("Movement direction", CultureHandler.CultureDictionary["Movement direction"]);
      // A key with a trailing space keeps it, as OverviewActive looks it up.
      Assert.True(CultureHandler.CultureDictionary.ContainsKey("Zero set enable method "));
    }

    [Fact]
    public void TheFileStartsWithAUtf8ByteOrderMark() {
      // Init reads with Encoding.Default, the ANSI code page on net48 and UTF-8 here; the mark
      // makes the reader take UTF-8 on both, so the programs get the same markers as this test.
      Stream file = typeof(CultureHandler).Assembly.GetManifestResourceStream(
        "VelleLia.FSIMonitor.Common.CultureFiles.culture_en-UK.csv");
      byte[] start = new byte[3];
      file.ReadExactly(start);
      Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, start);
    }
  }
}
