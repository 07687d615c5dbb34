using Hcl;
using Xunit;

namespace Suite.Tests.Hcl
{
    public class FileDialogTests
    {
        private const string Filter = "All files (*.*)|*.*|Excel workbook (*.xlsx)|*.xlsx|Excel 97-2003 (*.xls)|*.xls|Spreadsheet (*.cell)|*.cell";

        [Theory]
        [InlineData("book.cell", 4)]
        [InlineData(@"C:\docs\old.XLS", 3)]
        [InlineData("new.xlsx", 2)]
        [InlineData("notes.txt", 0)]
        [InlineData("noextension", 0)]
        public void GetFilterIndex_GivesTheEntryOfTheExtension(string fileName, int expected)
        {
            Assert.Equal(expected, HclFileDialogManager.GetFilterIndex(Filter, fileName));
        }
    }
}
