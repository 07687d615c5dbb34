// Stand-in for the vendor framework's LauncherBodyType: which body panel the start launcher shows.
namespace Hnc.Controls.Native
{
    public enum LauncherBodyType
    {
        Recent,
        NewDocument,
        NetfficeOpen,
        NetfficeSave,
        ContentsDownload,
        AllApps,
    }
}
