/*
 * Inserts a table sized from the RowCol picker that sent the event, using this actor's set and
 * action ids.
 */
using HncParameterSetModule;
using HncOfficeModule;
using HslAppModule;
using Hsl.Define;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using System.Security;
using System.Windows;
using Hnc.Office.Dlg;
using Hnc.Office;

namespace Hsl.Actor.Insert
{
    class InsertTableRowColActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            RowCol rowcol = args.Sender as RowCol;

            if (null == rowcol)
            {
                return false;
            }

            // The request is rejected only when both counts are zero. A value like 3 rows by 0
            // columns still goes to the engine.
            if (0 == rowcol.RowCount && 0 == rowcol.ColCount)
            {
                return false;
            }

            HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(this.SetId);
            engineSet.SetUInt((int)Hsl.Define.HslDef.InsertTablePara.Row, 7, rowcol.RowCount);
            engineSet.SetUInt((int)Hsl.Define.HslDef.InsertTablePara.Column, 7, rowcol.ColCount);

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            // The set is disposed after the action runs, and true is returned without checking the
            // action's outcome.
            frame.ExecuteSetAction(ActionId, engineSet);
            engineSet.Dispose();
            engineSet = null;
            return true;
        }
    }
}
