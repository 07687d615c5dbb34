using Hsl.Util;
using Xunit;

namespace Suite.Tests.Hsl
{
    /// <summary>The file-type rules HslApp (open as show) and HslDropFile (insert media) decide by.</summary>
    public class HslPathUtilTests
    {
        [Fact]
        public void ShowFilesOpenInThePresenter()
        {
            Assert.True(HslPathUtil.IsPowerPointShowFile(@"C:\a\Talk.PPSX"));
            Assert.True(HslPathUtil.IsOldPowerPointShowFile("talk.pps"));
            Assert.False(HslPathUtil.IsPowerPointShowFile("talk.pptx"));
        }

        [Fact]
        public void MediaTypesByExtension()
        {
            Assert.True(HslPathUtil.IsImageFileType("a.JPEG"));
            Assert.True(HslPathUtil.IsMovieFileType("a.asf"));
            Assert.True(HslPathUtil.IsSoundFileType("a.asf"));
            Assert.True(HslPathUtil.IsFlashFileType("a.swf"));
            Assert.False(HslPathUtil.IsImageFileType("noextension"));
            Assert.False(HslPathUtil.IsSoundFileType(null));
        }

        [Fact]
        public void DocumentFormatsIncludeAutoSaveAndBackupButSupportedOnesDoNot()
        {
            Assert.True(HslPathUtil.IsDocumentFileFormat("a.hsa"));
            Assert.True(HslPathUtil.IsDocumentFileFormat("a.bak"));
            Assert.False(HslPathUtil.IsSupportPresentationFileType("a.hsa"));
            Assert.True(HslPathUtil.IsSupportPresentationFileType("a.odp"));
            Assert.False(HslPathUtil.IsDocumentFileFormat("a.pdf"));
        }
    }
}
