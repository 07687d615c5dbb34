/*
 * Responds to a tab change in the background fill panel by applying the most recent brush of the
 * matching kind. The sender must be a Tab. Its selected index picks a brush type, and the UI
 * helper supplies the recent brush for that type. That brush is nested in a background brush set
 * with the display-current-slide item set to 0, which is nested under item 28672 of a set with
 * this actor's SetId before ActionId runs. Early exits dispose the sets created before them.
 */
using HncParameterSetModule;
using HslAppModule;
using Hnc.Controls;

namespace Hsl.Actor.Background
{
    /// <summary>
    /// 设置背景填充颜色和图片类型
    /// </summary>
    class BackgroundFillTabActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {

            if (args == null)
            {
                return false;
            }
            Hnc.Controls.Widgets.Tab tab = args.Sender as Hnc.Controls.Widgets.Tab;
            if (tab == null)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return false;
            }
            // Tab 0 maps to brush type 1, tab 1 to 2 and tab 2 to 4. Any other index passes
            // through unchanged, so tab 3 would ask for type 3.
            int type = tab.SelectedIndex;
            if (type == 0) //颜色
            {
                type = 1;
            }
            else if (type == 1)   //图片
            {
                type = 2;
            }
            else if ( type == 2)  //文本
            {
                type = 4;
            }
            HncParameterSet setBrush = uiHelper.GetRecentBrush(type, false, 0);
            if (setBrush == null)
            {
                return false;
            }
            HncParameterSet setValueBrush = new HncParameterSet(Hslcom.Define.HslOfficeComDef.ATTR_PARAM_SHAPE_BACKGROUND_BRUSH);
            if (setValueBrush == null)
            {
                setBrush.Dispose(); 
                setBrush = null;
                return false;
            }
            setValueBrush.SetItemSet(Hslcom.Define.HslOfficeComDef.HSL_PARAM_SHAPE_BACKGROUND_BRUSH, setBrush);
            setValueBrush.SetUInt(Hslcom.Define.HslOfficeComDef.HSL_PARAM_SHAPE_BACKGROUND_DISPLAY_CURRENT_SLIDE, 6, 0);

            HncParameterSet setValue = new HncParameterSet(SetId);
            if (setValue == null)
            {
                setValueBrush.Dispose(); 
                setValueBrush = null;
                return false;
            }
            setValue.SetItemSet(28672, setValueBrush);

            bool result = frame.ExecuteSetAction(ActionId, setValue);
            setValue.Dispose();
            setValue = null;
            return result;
        }
    }
}
