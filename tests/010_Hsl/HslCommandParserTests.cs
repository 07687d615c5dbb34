using Hsl;
using Xunit;

namespace Suite.Tests.Hsl
{
    /// <summary>The command line as HslAppMain.Main parses it, read in the ids that StartApp and ProcessShellCommand test.</summary>
    public class HslCommandParserTests
    {
        private static HslCommandParser Parse(params string[] args)
        {
            HslCommandParser parser = new HslCommandParser();
            parser.ExecuteParsing(args);
            return parser;
        }

        [Fact]
        public void NoArgumentsOpensNothingAndStartsNormally()
        {
            HslCommandParser parser = Parse();
            Assert.Equal(HwpOfficeShellCommand.ID_FILE_OPEN, parser.HslShellCommand);
            Assert.Equal((int)CommandMode.Open, parser.HslShellCommand);
            Assert.Empty(parser.HslSourcePaths);
        }

        [Fact]
        public void BarePathsAreAllOpened()
        {
            HslCommandParser parser = Parse("a.show", "B.pptx");
            Assert.Equal(HwpOfficeShellCommand.ID_FILE_OPEN, parser.HslShellCommand);
            Assert.Equal(new[] { "a.show", "B.pptx" }, parser.HslSourcePaths);
        }

        [Fact]
        public void PrintToReadsFilePrinterAndOptions()
        {
            HslCommandParser parser = Parse("/pt", "-p+6", "-c2", "a.show", "Printer", "extra");
            Assert.Equal(HwpOfficeShellCommand.ID_FILE_PRINT_DIRECT, parser.HslShellCommand);
            Assert.Equal((int)CommandMode.DocPrintTo, parser.HslShellCommand);
            Assert.Equal("a.show", parser.HslSourcePath);
            Assert.Equal("Printer", parser.HslPrinterName);
            Assert.Equal(HslCommandParser.PrintType.Handout, parser.PrintOption);
            Assert.Equal(5, parser.PrintPageCount);
            Assert.Equal(HslCommandParser.PrintColorType.Gray, parser.ColorType);
        }

        [Fact]
        public void PrintOnDefaultPrinterTakesNoPrinterName()
        {
            HslCommandParser parser = Parse("/p", "a.show", "Printer");
            Assert.Equal(HwpOfficeShellCommand.ID_FILE_PRINT, parser.HslShellCommand);
            Assert.Equal((int)CommandMode.Print, parser.HslShellCommand);
            Assert.Equal("a.show", parser.HslSourcePath);
            Assert.Equal(string.Empty, parser.HslPrinterName);
            Assert.False(parser.ShowLogo);
        }

        [Fact]
        public void SlideShowAndExitSwitches()
        {
            HslCommandParser show = Parse("/slideshow", "a.pps");
            Assert.Equal(HwpOfficeShellCommand.ID_PRESENTATION, show.HslShellCommand);
            Assert.Equal((int)CommandMode.Slideshow, show.HslShellCommand);
            Assert.Equal("a.pps", show.HslSourcePath);
            Assert.Equal(HwpOfficeShellCommand.ID_EXIT, Parse("/x").HslShellCommand);
        }

        [Fact]
        public void RegisterWithExitAndOleServerStart()
        {
            HslCommandParser register = Parse("/regserver", "-exit");
            Assert.Equal(HwpOfficeShellCommand.ID_REGISTER, register.HslShellCommand);
            Assert.True(register.IsExit);
            Assert.Equal((int)CommandMode.Server, Parse("-Embedding").HslShellCommand);
            Assert.Equal(HwpOfficeShellCommand.ID_AUTOMATED, Parse("/Automation").HslShellCommand);
        }

        [Fact]
        public void UnknownSwitchTakesTheBaseParsersNewCommand()
        {
            HslCommandParser parser = Parse("/zz", "a.show");
            Assert.Equal(HwpOfficeShellCommand.ID_FILE_NEW, parser.HslShellCommand);
            Assert.Equal((int)CommandMode.Normal, parser.HslShellCommand);
            Assert.Empty(parser.HslSourcePaths);
            Assert.Equal("a.show", parser.HslSourcePath);
        }
    }
}
