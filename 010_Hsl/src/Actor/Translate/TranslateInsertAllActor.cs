/*
 * Builds item-replace parameter sets for all translation results and stores them as an array on
 * the default parameter set. OnGetDefault first fills the base defaults, then compares the slide
 * id held by the translate manager with the current slide. Only when they match does it read the
 * result panel, where each child of the IDC_ResultLinear container is an Expander whose child list
 * holds items tagged with TranslateData. After building the array, it moves focus to the main view
 * and resets the translation state. On a mismatch, it shows a message and resets only if the
 * second button is chosen.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hsl.Dlg;
using HncOfficeModule;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Actor.Translate
{
    class TranslateInsertAllActor : HslActor
    {
        #region Protected Method
        protected override bool OnGetDefault(ref HncParameterSet set)
        {
            if (!base.OnGetDefault(ref set))
                return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            if (frame.FrameProxy.GetTranslateManager() == null)
                return false;

            // The slide id was stored by TranslateWSStartActor when the translation started, so a
            // match means the results were made for the slide shown now.
            if (frame.FrameProxy.GetTranslateManager().GetSlideId() == frame.GetSlidePageGUID(frame.GetSlidePageIndex()))
            {
                var linear = TranslateUtil.FindControl("IDC_ResultLinear", true) as Linear;
                if (linear == null)
                    return false;

                // The first pass only counts list items to size the array. For example, two
                // expanders with 3 and 2 items give totalCount 5, and an expander whose child is
                // not a List adds nothing.
                int totalCount = 0;
                foreach (Widget widget in linear.Children)
                {
                    // The cast expects every child to be an Expander, and any other widget type
                    // throws an InvalidCastException.
                    Expander expander = (Expander)widget;
                    var list = expander.Child as List;
                    if (list != null)
                        totalCount += list.ItemsCount;
                }
                var parameterArray = new HncParameterArray(totalCount);
                if (parameterArray == null)
                    return false;

                int index = 0;
                foreach (Widget widget in linear.Children)
                {
                    Expander expander = (Expander)widget;
                    var list = expander.Child as List;
                    if (list != null)
                    {
                        for (int i = 0; i < list.ItemsCount; i++)
                        {
                            // Items without TranslateData are skipped without advancing index, so
                            // filled slots stay contiguous from 0.
                            var item = list.GetItemAt(i).Tag as TranslateData;
                            if (item == null)
                                continue;
                            var set1 = new HncParameterSet((int)HslPropertyGroupCode.HNC_SPMC_SI_ITEM_ACTION_REPLACE);
                            if (set == null)
                                return false;

                            set1.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_ITEMID, (int)HncParameterSetValueType.HNC_SPST_UINT32, item.itemID);
                            set1.SetString((int)HslPropertyGroupCode.HNC_SPPI_SHAPENAME, item.shapeName);
                            set1.SetString((int)HslPropertyGroupCode.HNC_SPPI_TRANSLATEDTEXT, item.translatedText);
                            set1.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_PARAINDEX, (int)HncParameterSetValueType.HNC_SPST_UINT32, item.paraIndex);
                            set1.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_START, (int)HncParameterSetValueType.HNC_SPST_UINT32, item.start);
                            set1.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_END, (int)HncParameterSetValueType.HNC_SPST_UINT32, item.end);
                            set1.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_ROW, (int)HncParameterSetValueType.HNC_SPST_UINT32, item.row);
                            set1.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_COL, (int)HncParameterSetValueType.HNC_SPST_UINT32, item.col);
                            parameterArray.SetItemSet(index++, set1);
                        }
                    }
                }
                // The whole array is stored under the shape-name property id of the incoming set.
                set.SetItemArray((int)HslPropertyGroupCode.HNC_SPPI_SHAPENAME, parameterArray);
                frame.SetFocusMainView();
                frame.FrameProxy.GetTranslateManager().OnTranslateReset();
            }
            else
            {
                string message = HslApp.StringManager.GetString("IDS_TraslateSlideErrorMsg");

                // The result is cast to MessageBox.Result, and only BUTTON2 triggers a reset. Any
                // other choice leaves the results as they are, and the method returns true on both
                // paths.
                if ((Hnc.Controls.MessageBox.Result)MessageBox.Show(HslApp.ControlEngine, message,
                    HslApp.ControlEngine.StringManager.AppName, MessageBox.ButtonStyle.OK_CANCEL_IMAGE_ICON,
                    MessageBox.IconStyle.INFO) == MessageBox.Result.BUTTON2)
                {
                    frame.FrameProxy.GetTranslateManager().OnTranslateReset();
                }
            }
            return true;
        }
        #endregion
    }
}
