// Stand-in for the native engine module's IHslNotifyChangePageCli (page, master and layout change callbacks).
namespace HslAppModule
{
    public interface IHslNotifyChangePageCli
    {
        void AddSlidePage(string id);
        void InsertSlidePage(string id, int index);
        void SwapSlidePage(string id, int index);
        void RemoveSlidePage(string id);
        void AddSlideMaster(string id);
        void InsertSlideMaster(string id, int index);
        void SwapSlideMaster(string id, int index);
        void RemoveSlideMaster(string id);
        void AddSlideLayout(string id, string masterId);
        void InsertSlideLayout(string id, int index, string masterId);
        void RemoveSlideLayout(string id, string masterId);
        void OnDirtyCacheImage(string id, int slideType);
    }
}
