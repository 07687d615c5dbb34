using System.Runtime.Serialization;
using PelreRo.View;
using Xunit;

namespace Suite.Tests.PelreRo
{
    public class PelreRoViewManagerTests
    {
        // The constructor loads every screen's layout (WPF), so the manager is taken without it.
        private static PelreRoViewManager NewManager()
        {
            PelreRoViewManager manager = (PelreRoViewManager)FormatterServices.GetUninitializedObject(typeof(PelreRoViewManager));
            manager.isEnableView = new ViewType[10];
            manager.ResetEnableView();
            return manager;
        }

        [Fact]
        public void PriorityViewIsTheLatestDictionaryScreen()
        {
            PelreRoViewManager manager = NewManager();
            Assert.Equal(ViewType.None, manager.GetPriorityViewType());

            manager.isEnableView[1] = ViewType.EnglishSearchView;
            manager.isEnableView[2] = ViewType.KoreanSearchView;
            manager.isEnableView[5] = ViewType.WordNoteView;
            manager.isEnableView[7] = ViewType.RecentSearchView;

            Assert.Equal(ViewType.KoreanSearchView, manager.GetPriorityViewType());
        }
    }
}
