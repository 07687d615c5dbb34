using HwordAppModule;
using Xunit;

namespace Suite.Tests.HwordAppModule
{
    public class TranslateDataTests
    {
        [Fact]
        public unsafe void ReadsBothTextsUpToTheirTerminators()
        {
            fixed (char* original = "ab\0cd", translated = "xyz")
            {
                var data = new TranslateData(7, (int)StoryType.STORY_TYPE_COMMENTS, (ushort*)original, (ushort*)translated);
                Assert.Equal(7, data.itemId);
                Assert.Equal(2, data.storyType);
                Assert.Equal("ab", data.strText);
                Assert.Equal("xyz", data.strTranslatedText);
            }
        }
    }
}
