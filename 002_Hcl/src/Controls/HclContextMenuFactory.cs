/*
 * Builds context menus by id. The three filter ids get dedicated menu classes bound to the engine,
 * and every other id falls to the base factory. A menu of a derived type then takes over the
 * content of the base factory's menu for the same id.
 */
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hnc.Office.Controls.Manager;

namespace Hcl.Controls
{
    public class HclContextMenuFactory : ContextMenuFactory
    {
        public HclContextMenuFactory(Engine engine)
            : base(engine)
        {
        }

        protected override ContextMenu OnCreate(string id)
        {
            ContextMenu menu = null;
            switch (id)
            {
                // 用户使用AutoFilter时会创建
                case "IDC_AutoFilterMenu":
                    menu = new Widgets.AutoFilterMenu(Engine);
                    break;

                // 用户使用SmartTable时会创建
                case "IDC_SmartTableFilterMenu":
                    menu = new Widgets.SmartTableFilterMenu(Engine);
                    break;

                // 用户使用Pivot时会创建
                case "IDC_PivotMenu":
                    menu = new Widgets.PivotFilterMenu(Engine);
                    break;

                default:
                    menu = base.OnCreate(id);
                    break;
            }

            // The filter menus take their items from the layout's menu of the same id.
            ContextMenu layout = menu == null || menu.GetType() == typeof(ContextMenu) ? null : base.OnCreate(id);
            // When the base returns a plain ContextMenu, or nothing, layout stays null and that
            // menu is returned as is. Only a menu of a derived type triggers the second
            // base.OnCreate call for the same id.
            if (layout != null)
            {
                object items = layout.Content;
                // The items are cleared and Content is set to null on layout before the content
                // moves to menu, so layout no longer holds them.
                layout.GetImpl().Items.Clear();
                layout.Content = null;
                menu.Id = id;
                menu.Content = items;
                menu.GetImpl().Items.Add(menu);
            }
            return menu;
        }
    }
}
