/*
 * Updaters for inserting objects, media, links and symbols. Most keep the base behaviour. The
 * multimedia button is enabled through the frame's action check, the web video item is disabled
 * under the DisableOnlineService framework option, and the recent symbol list is rebuilt on each
 * update from the application's recent symbols, capped at thirty.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hsl.Updater.Shape;
using HslAppModule;

namespace Hsl.Updater.Insert
{
    class InsertOLEDlgUpdater : HslUpdater
    {
    }

    class InsertMultimediaButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frame = Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(33434, true);
        }

        protected override string GetDRMCommandName()
        {
            return "InsertMultimediaButton";
        }
    }

    class InsertVideoDlgUpdater : HslUpdater
    {
    }

    class WebVideoUpdater : HslUpdater, Hnc.Controls.IOptionalVisibility
    {
        /// <summary>
        /// Hidden only under the DisableOnlineService option; OnVisible applies this same test.
        /// </summary>
        public bool IsVisible(Widget widget)
        {
            if (widget.Engine.Framework.IsOption("DisableOnlineService"))
                return false;

            return true;
        }

        /// <summary>
        /// Visibility is set after the base step, so this result replaces whatever the base chose.
        /// </summary>
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            if (!IsVisible(widget))
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Disable;
            }
            else
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Normal;
            }
        }
    }

    class VideoEditorUpdater : HslUpdater
    {
    }

    class InsertAudioDlgUpdater : HslUpdater
    {
    }

    class AudioRecoderDlgUpdater : HslUpdater
    {
    }

    class InsertFlashDlgUpdater : HslUpdater
    {
    }

    class ModifyVideoPathDlgUpdater : HslUpdater
    {
    }

    class ModifyAudioPathDlgUpdater : HslUpdater
    {
    }

    class ModifyFlashPathDlgUpdater : HslUpdater
    {
    }

    class HyperlinkDlgUpdater : HslUpdater
    {
    }

    class SetActionDlgUpdater : HslUpdater
    {
    }

    class HeaderFooterDlgUpdater : HslUpdater
    {
    }

    class DateTimeDlgUpdater : HslUpdater
    {
    }

    class SlideNumDlgUpdater : HslUpdater
    {
    }

    class InsertRecentSymbolListUpdater : HslUpdater
    {
        /// <summary>
        /// Upper bound on shown symbols; 45 recent symbols are cut to their first 30.
        /// </summary>
        private readonly int maxCount = 30;

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Symbol))
                return;

            if (widget as Symbol is not { } symbol)
                return;

            if (symbol.Items != null)    // 避免重复创建时，泄露资源(图片)
            {
                symbol.Items.Dispose();
                symbol.Items = null;
            }

            // 取出常用符号，截取30个出来
            var recentSymbols = HslApp.RecentManager.GetRecentSymbols(HslApp.PathManager.AppName) ?? [];

            if (maxCount < recentSymbols.Count)
            {
                // Removes everything from index maxCount onward; with 45 entries, 15 are dropped.
                recentSymbols.RemoveRange(maxCount, recentSymbols.Count - maxCount);
            }

            // The new items are built from the trimmed list and replace the ones disposed above.
            SymbolItems items = new(HslApp.ControlEngine, recentSymbols);

            symbol.Items = items;

            // Selects the first symbol only when there is one; an empty set leaves the selection
            // as it was.
            if (0 != symbol.Items.Count)
            {
                symbol.SelectedIndex = 0;
            }
        }
    }

    class InsertSymbolDlgUpdater : HslUpdater
    {
    }

    class DuplicateSlideUpdater : HslUpdater
    {
    }
}
