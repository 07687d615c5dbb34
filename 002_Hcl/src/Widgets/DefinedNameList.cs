/*
 * A widget that shows a list of names as menu-style buttons and runs its command when one is
 * clicked. SetDefinedNameList rebuilds both the managed item list and the native panel. AddItem
 * appends to the two in the same order, so a list index and a visual position always match. A
 * click stores the clicked button's Id in SelectedId before the engine's actor manager runs this
 * widget, so the command can read which name was chosen.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Widgets
{
    /// <summary>
    /// 自定义名称列表
    /// </summary>
    public sealed class DefinedNameList : Widget
    {
        #region [约束]

        // 原生UI
        private Native.DefinedNameListImpl impl;

        // 子控件
        private List<Widget> items;

        /// <summary>
        /// Written only by item_Commanding; null until the first click and set back to null by
        /// Dispose.
        /// </summary>
        private String selectedId;
        public String SelectedId
        {
            get { return selectedId; }
        }

        private bool disposed = false;
        #endregion

        /// <summary>
        /// DefinedNameList
        /// </summary>
        public DefinedNameList(Engine engine)
            : base(engine)
        {
            this.items = new List<Widget>();
        }

        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            if (disposing)
            {
                if (this.impl != null)
                {
                    this.impl.Dispose();
                    this.impl = null;
                }
                if (this.items != null)
                {
                    foreach (Widget item in this.items)
                    {
                       if (item != null)
                        {
                            item.Dispose();
                        }
                    }
                    this.items.Clear();
                }
                if (this.selectedId != null)
                {
                    selectedId = null;
                }
            }
            base.Dispose(disposing);
            this.disposed = true;
        }

        public override Hnc.Controls.IView Find(string id, bool descendant)
        {
            return null;
        }
		public override void Update(int flag)
		{
			// Any visibility other than Visible skips the update for this widget and for every
			// item in it.
			if (this.Visibility != AttrType.Visibility.Visible)
			{
				return;
			}

			base.Update(flag);

            // Items get the same flag after the base update has run.
            foreach (Widget item in this.items)
            {
                item.Update(flag);
            }
		}

        public override System.Windows.FrameworkElement GetNativeImpl()
        {
            return (System.Windows.FrameworkElement)GetImpl();
        }

        private Native.DefinedNameListImpl GetImpl()
        {
            // The native panel is created on first use, so AddItem and Clear work even before
            // GetNativeImpl has been called.
            if (this.impl == null)
            {
                this.impl = new Native.DefinedNameListImpl();
            }
            return this.impl;
        }

        void item_Commanding(object sender, EventArgs e)
        {
            MenuItemBase menuItemBase = sender as MenuItemBase;
            // The Id read here was set to the name string in AddItem, so SelectedId holds the
            // clicked name itself.
            selectedId = menuItemBase.Id;

            // Runs only after SelectedId has been updated, so the command sees the new selection.
            Engine.ActorManager.Run(this, null);
        }

        private void AddItem(String funcName)
        {
            // Null or empty names are skipped, so the count can be smaller than the input: {"A",
            // "", "B"} yields two buttons.
            if( String.IsNullOrEmpty(funcName) )
            {
                return;
            }

            Button button = new Button(Engine);
            button.ContainerType = ContainerType.Menu;
            button.Id = funcName;
            button.Caption = funcName;
            button.Visibility = AttrType.Visibility.Visible;            
            button.Width = -2.0;

            button.Commanding += new EventHandler(item_Commanding);

            this.items.Add(button);
            // Managed and native lists grow together, keeping GetListCount equal to the number of
            // displayed buttons.
            this.GetImpl().AddItem(button.GetNativeImpl());
        }

        private void Clear()
        {
            this.items.Clear();
            this.GetImpl().Clear();
        }

        public int GetListCount()
        {
            if (null != this.items)
            {
                return this.items.Count;
            }
            return 0;
        }

        /// <summary>
        /// 设定定义名称列表
        /// </summary>
        /// <param name="names">定义名称</param>
        public void SetDefinedNameList(String[] names)
        {
            // A null array leaves the current list as it is, while an empty array clears it.
            if (null == names)
            {
                return;
            }
            Clear();

            foreach (String name in names)
            {
                AddItem(name);
            }

        }
    }
}
