/*
 * Declares the internal contract a slide show host offers for remote control. It covers running
 * show actions and dispatching events at coordinates. It also returns slide counts, notes, the
 * file name and device size, and slide images scaled to a requested width and height. Finally, it
 * maps page indices to slide GUID strings and GUID strings back to indices.
 */
namespace Hsl.HNetworkCom
{
    interface IHslRemoteControl
    {
        int ShowAction(int action, int data);
        int GetSlideCount();
        void DispatchEvent(int action, int x, int y);
        Hnc.Controls.Image GetSlidePageShot(int pageIndex, int imageWidth, int imageHeight);
        Hnc.Controls.Image GetNextPageShot(int imageWidth, int imageHeight);
        Hnc.Controls.Image GetPrevPageShot(int imageWidth, int imageHeight);
        bool IsSlideShowHide(int pageIndex);
        string GetSlideNote(int page);
        string GetFileName();
        int SetPointerStyle(int type);
        int SetPenColor(int color);
        int GetDeviceWidth();
        int GetDeviceHeight();
        int GetStatusInfo(int status, int info);
        string[] GetGUIDTable();
        int GetWorkingSlideIndex();
        string GetGUID(int page);
        string GetPrevGUID(int page);
        string GetNextGUID(int page);
        int GetSlideRealIndex(string slideGUID);
        int GetSlideBeginIndex();
    }
}
