/*
 * Turns a check box click into an action that switches flat text on or off for the current frame.
 */
using Hsl;
using Hsl.Actor;
using HncParameterSetModule;
using HslDef = Hsl.Define.HslDef;
using Hnc.Controls.Views;
using Hnc.Controls;
using Hnc.Office.Dlg;
using HslAppModule;
using Hsl.Define;
using static Hsl.Define.HslDef;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;


namespace Hsl.Actor.Shape
{
    internal class FlatTextActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null) return false;

            // Only a Check can drive this actor; any other sender returns false.
            Check check = args.Sender as Check;
            if (check == null) return false;

            var set = new HncParameterSetModule.HncParameterSet(SetId);
            // An indeterminate check box counts as checked, so 1 is sent unless IsChecked is
            // explicitly false.
            var check1 = true;
            if (check.IsChecked.HasValue)
                check1 = check.IsChecked.Value;
            set.SetInt(16402, ParameterType.BOOLEAN, check1 ? 1 : 0);            // 평면 텍스트 사용?

            var r = frame.ExecuteSetAction(ActionId, set);

            // The set is disposed once ExecuteSetAction has returned, and its result is kept in r
            // first so it can still be returned.
            set.Dispose();
            set = null;

            return r;
        }
    }
}
