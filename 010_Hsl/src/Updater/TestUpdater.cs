/*
 * Two test IUpdater implementations that ignore the widget and the flag and only write their class
 * name to the console on each Update call.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater
{
    public class Action1Updater : IUpdater
    {
        #region IUpdater 成员

        public void Update(Widget widget, int flag)
        {
            Console.WriteLine("Action1Updater");
        }

        #endregion
    }

    public class Action2Updater : IUpdater
    {
        #region IUpdater 成员

        public void Update(Widget widget, int flag)
        {
            Console.WriteLine("Action2Updater");
        }

        #endregion
    }
}
