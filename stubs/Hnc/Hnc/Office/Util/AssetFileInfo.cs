// Stand-in for the vendor office utilities' AssetFileInfo: a downloaded asset (title and file name).
namespace Hnc.Office.Util
{
    public class AssetFileInfo
    {
        public string Title { get; set; }
        public string FileName { get; set; }
    }
}
