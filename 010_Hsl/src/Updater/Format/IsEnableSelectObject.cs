/*
 * Provides the shared enable check used by the fit and wrap updaters: it answers true unless the
 * current selection includes a table.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;
using static Hsl.Define.HslDef;

namespace Hsl.Updater.Format
{
    class IsEnableSelectObject
    {
        public static bool IsEnableSelectTable()
        {
            // No frame or UI helper gives false, so the widgets that use this check are disabled.
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return false;
            }

            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return false;
            }

            // With one selected shape the first object's type is tested; with several the helper
            // is asked whether a table is among them; with zero shapes the method falls through to
            // true.
            int objectType = (int)ShapeType.NeTable;
            int count = _frame.FrameProxy.GetSelectShapeCount();
            if (count == 1)
            {
                objectType = _frame.FrameProxy.GetObjectTypeAtFirst();
                if (objectType == (int)ShapeType.NeTable)
                {
                    return false;
                }
            }
            else if (count > 1)
            {
                if (_helper.IsObjectSelected((int)ShapeType.NeTable))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
