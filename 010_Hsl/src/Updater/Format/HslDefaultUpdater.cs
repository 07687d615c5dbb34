/*
 * Updates the indent and outdent buttons so their icon and caption follow the direction of the
 * selected paragraph. Each OnUpdate reads the selected contents' text properties through the
 * current frame's marker; when IsParaRightToLeft is present and equals 1, the button is flipped
 * and the two captions swap, so the indent button reads IDS_Outdent and the outdent button reads
 * IDS_Indent. The new caption is then copied into the widget's HelpToolTip if one is attached.
 * IndentUpdater runs base.OnUpdate first; OutdentUpdater starts straight with the button cast.
 */
using System.Text;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using static Hsl.Define.HslDef;
using Hsl.Updater;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Format
{
    class IndentUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            base.OnUpdate(widget, flag);

            Button button = widget as Button;
            if (button == null)
            {
                return;
            }
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return;
            }
            HslMarker _marker = _frame.GetMarker();
            if (_marker == null)
            {
                return;
            }
            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return;
            }
            HncParameterSet _parameterSet = new HncParameterSet((int)HslParameterType.Text);
            if (_parameterSet == null)
            {
                return;
            }
            // If the selected properties cannot be read, the button keeps its current caption and
            // flip state.
            if (!_marker.GetSelectedContentsProperties(_parameterSet))
            {
                return;
            }

            // The enabled state is inverted while caption and flip change and then set back to the
            // saved value, so the button ends as enabled or disabled as it began.
            bool _isEnabled = button.IsEnabled;
            button.IsEnabled = !_isEnabled;

            // 是否从右到左
            if (_parameterSet.ItemExist((int)ParaTextInfo.IsParaRightToLeft))
            {
                // A value of 1 marks right-to-left; any other value, like a missing item, gives
                // the normal left-to-right caption.
                if (_parameterSet.GetUInt((int)ParaTextInfo.IsParaRightToLeft) == 1)
                {
                    button.IsFlip = true;
                    button.Caption = HslApp.StringManager.GetString("IDS_Outdent");
                }
                else
                {
                    button.IsFlip = false;
                    button.Caption = HslApp.StringManager.GetString("IDS_Indent");
                }
            }
            else
            {
                button.IsFlip = false;
                button.Caption = HslApp.StringManager.GetString("IDS_Indent");
            }
            button.IsEnabled = _isEnabled;

            // The tooltip caption is changed only when the native control carries a HelpToolTip;
            // any other tooltip, or none, is left as it is.
            object _object = System.Windows.Controls.ToolTipService.GetToolTip(widget.GetNativeImpl());
            if (_object == null)
            {
                return;
            }
            if (!(_object is HelpToolTip))
            {
                return;
            }
            HelpToolTip _toolTip = _object as HelpToolTip;

            _toolTip.Caption = button.Caption;
        }

        /// <summary>
        /// Answers true to the base class's IsDisableUpdate query.
        /// </summary>
        protected override bool IsDisableUpdate()
        {
            return true;
        }

    }

    class OutdentUpdater : HslUpdater
    {      
        /// <summary>
        /// Same flow as IndentUpdater.OnUpdate with the two captions exchanged, and without a call
        /// to base.OnUpdate.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
           
            Button button = widget as Button;
            if (button == null)
            {
                return;
            }
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return;
            }
            HslMarker _marker = _frame.GetMarker();
            if (_marker == null)
            {
                return;
            }
            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return;
            }
            HncParameterSet _parameterSet = new HncParameterSet((int)HslParameterType.Text);
            if (_parameterSet == null)
            {
                return;
            }
            if (!_marker.GetSelectedContentsProperties(_parameterSet))
            {
                return;
            }

            bool _isEnabled = button.IsEnabled;
            button.IsEnabled = !_isEnabled;

            // 是否从右到左
            if (_parameterSet.ItemExist((int)ParaTextInfo.IsParaRightToLeft))
            {
                // Right-to-left (value 1) shows IDS_Indent on this button; otherwise it shows
                // IDS_Outdent.
                if (_parameterSet.GetUInt((int)ParaTextInfo.IsParaRightToLeft) == 1)
                {
                    button.IsFlip = true; 
                    button.Caption = HslApp.StringManager.GetString("IDS_Indent");
                }
                else
                {
                    button.IsFlip = false; 
                    button.Caption = HslApp.StringManager.GetString("IDS_Outdent");
                }
            }
            else 
            {
                button.IsFlip = false;
                button.Caption = HslApp.StringManager.GetString("IDS_Outdent");
            }
            button.IsEnabled = _isEnabled;

            object _object = System.Windows.Controls.ToolTipService.GetToolTip(widget.GetNativeImpl());
            if (_object == null)
            {
                return;
            }
            if (!(_object is HelpToolTip))
            {
                return;
            }
            HelpToolTip _toolTip = _object as HelpToolTip;

            _toolTip.Caption = button.Caption;
        }

        /// <summary>
        /// Answers true to IsDisableUpdate, matching IndentUpdater.
        /// </summary>
        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
}
