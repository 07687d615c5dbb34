/*
 * Shows translation progress in a label. In the None and Ready states it displays only the total
 * amount. In any other state it shows remaining against total, falling back to the total-only view
 * when the remaining amount is not below the total. Enablement requires a loaded frame, a layout
 * manager and one of six layouts.
 */
using HslAppModule;
using System;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Translate
{
    class TranslateWSRemainUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Label label = widget as Label;
            if (label == null)
            {
                return;
            }


            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            // State, total and remaining are each read once here, so the branches below compare
            // these stored values rather than querying the translate manager again.
            int state = (int)frame.FrameProxy.GetTranslateManager().GetTranslateState();
            int totalAmount = frame.FrameProxy.GetTranslateManager().GetTranslateTotalAmount();
            int remainAmount = frame.FrameProxy.GetTranslateManager().GetTranslateRemainAmount();

            // None and Ready both lead to the total-only caption; every other state goes to the
            // progress branch.
            if( (state == (int)TranslateState.None) || (state == (int)TranslateState.Ready))
            {
                //번역 목표량 표시(Ex. 진행되는 문서 전체의 텍스트량 표시)
                string totalAmountText = HslApp.StringManager.GetFormatString("IDS_TranslateTotalRemainFormat");
                // When this framework option is set, a different format resource replaces the
                // default one instead of being combined with it.
                if (HslApp.ControlEngine.Framework.IsOption("TFOffice"))
                {
                    totalAmountText = HslApp.StringManager.GetFormatString("IDS_TranslateTotalRemainTFOffice");
                }
                // If no format string comes back, the bare number is shown; for example, a total
                // of 1200 gives the caption 1200.
                if (totalAmountText != null)
                {
                    label.Caption = String.Format(totalAmountText, totalAmount);
                }
                else
                {
                    label.Caption = totalAmount.ToString();
                }
                
            }
            else
            {
                // A remaining amount below the total shows both numbers: remain 300 and total 1000
                // give 300/1000 when no format string is found. An equal or larger remaining
                // amount, such as 1000 of 1000, takes the total-only display instead.
                if (remainAmount < totalAmount)
                {
                    string remainTextFormat = HslApp.StringManager.GetFormatString("IDS_TraslateRemainFormat");
                    if (remainTextFormat != null)
                    {
                        label.Caption = String.Format(remainTextFormat, remainAmount, totalAmount);
                    }
                    else
                    {
                        label.Caption = String.Format("{0}/{1}", remainAmount, totalAmount);
                    }
                }
                else
                {
                    // Repeats the total-only logic of the None/Ready branch, including the option
                    // override and the null fallback.
                    string totalAmountText = HslApp.StringManager.GetFormatString("IDS_TranslateTotalRemainFormat");
                    if (HslApp.ControlEngine.Framework.IsOption("TFOffice"))
                    {
                        totalAmountText = HslApp.StringManager.GetFormatString("IDS_TranslateTotalRemainTFOffice");
                    }
                    if (totalAmountText != null)
                    {
                        label.Caption = String.Format(totalAmountText, totalAmount);
                    }
                    else
                    {
                        label.Caption = totalAmount.ToString();
                    }
                }
            }
        }


        /// <summary>
        /// Runs the same checks as the language combos: the base check, a current frame, a loaded
        /// frame, a layout manager, then one of six layouts.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }


            if (!frame.IsLoaded)
            {
                return false;
            }


            if (frame.LayoutManager == null)
            {
                return false;
            }


            // Layouts outside these six fall out of the switch and reach the final false.
            switch (frame.LayoutManager.GetActiveLayoutType())
            {
                case (int)HslLayoutType.Slide:
                case (int)HslLayoutType.Print:
                case (int)HslLayoutType.Web:
                case (int)HslLayoutType.Notes_Text:
                case (int)HslLayoutType.Notes:
                case (int)HslLayoutType.Slide_Picture:
                    return true;
            }
            return false;
        }
    }
}
