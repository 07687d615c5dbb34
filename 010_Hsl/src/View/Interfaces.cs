/*
 * Declares three thumbnail interfaces. One is a presenter view running numbered actions, one is a
 * callback giving item size per page, and one is a site told of drag start and end and of size
 * limits.
 */
using System.Windows;

namespace Hsl.View
{
    //有关提词器功能相关的接口：

    //界面接口函数
    public interface IHslPresenterThumbnailView
    {      
        bool ExecuteAction(int actionID, HncParameterSetModule.HncParameterSet set);        
    }

    //回调接口函数
    public interface IHslUpdateThumbnail
    {
        Size GetItemSize(int pageIndex);        
    }        

    //ThumbnailView 回调主接口函数
    public interface IHslThumbnailViewSite
    {
        void NotifyStartDrag();
        void NotifyEndDrag();
        void SetThumbnailSize(Size size);
        void SetThumbnailMaxMinSize(double max, double min);
    }
}
