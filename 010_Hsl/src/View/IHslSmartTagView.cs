/*
 * Declares a smart tag view that can be shown or updated for a page index or a rectangle, and that
 * holds paste option data.
 */
using System.Windows;

namespace Hsl.View
{
    public interface IHslSmartTagView
    {
        void Show(int pageIndex);
        void Show(Rect rect);
        void Update(int pageIndex);
        void Update(Rect rect);
        void Hide();

        void SetSmartTagData(int pasteOption, bool isContainText, bool isSupportImage);
        int GetPasteOption();
    }
}
