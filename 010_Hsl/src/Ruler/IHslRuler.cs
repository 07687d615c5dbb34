/*
 * Declares a disposable ruler exposing its WPF element and type. Callers update it with zoom,
 * range and scroll position. It has a tab and indent editing mode that StartTabSpaceEdit enters
 * and EndTabSpaceEdit leaves, with CancelEditing also offered.
 */
using System;
using System.Windows;

namespace Hsl.Ruler
{
    //界面描述

    public interface IHslRuler : IDisposable
    {
        int Type { get; }
        FrameworkElement View { get; }

        void UpdateRuler(int zoom, int start, int end, int zeroPoint, int dimen, double pageSize, int valueposi);
        /// <summary>
        /// This overload also takes the page start offset along with the scroll position.
        /// </summary>
        void UpdateRulerPos(int scrollPos, int pageStart);
        void UpdateRulerPos(int scrollPos);
        
        void StartTabSpaceEdit(int style, int left, int top, int right, int bottom, int nTabCount, int nIndentCount, float nNormalTabSize);
        void EndTabSpaceEdit();
        void UpdateRulerCursor(int pos, bool isShow);
        void UpdateTabEditSpace(int left, int top, int right, int bottom);
        void SetIndentSpaceStep(int nUsedDepth);
        void UpdateUserTabStop(int nTabCount);
        bool CancelEditing();

        void UpdateRevertState(bool isRevert);        
    }
}
