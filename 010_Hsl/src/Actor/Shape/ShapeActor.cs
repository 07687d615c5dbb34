/*
 * Declares four actors for locking and unlocking shape objects, either one at a time or all at
 * once. None of them adds members, so each runs entirely on what HslActor provides.
 */
using Hsl;
using Hsl.Actor;
using HslDef = Hsl.Define.HslDef;

using Hnc.Controls;
using HslAppModule;

using Hnc.Controls.Widgets;

using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using Hnc.Office.Util;

using static Hsl.Define.HslDef;


namespace Hsl.Actor.Shape
{
    internal class LockShapeObjectActor : HslActor
    {
    }//class LockShapeObjectActor
    internal class UnLockShapeObjectActor : HslActor
    {
    }//class UnLockShapeObjectActor
    internal class LockShapeObjectAllActor : HslActor
    {
    }//class LockShapeObjectAllActor 
    internal class UnLockShapeObjectAllActor : HslActor
    {
    }//class UnLockShapeObjectAllActor
}
