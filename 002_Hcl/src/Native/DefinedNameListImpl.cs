/*
 * Native WPF panel behind the defined-name list. It stretches to fill its parent and stacks the
 * button elements that DefinedNameList hands to AddItem, in the order they arrive. Clear removes
 * all of them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hcl.Native
{
    public sealed class DefinedNameListImpl : StackPanel, IEventLocker, IDisposable
    {
        #region [约束]
        private bool disposed = false;
        #endregion

        public DefinedNameListImpl()
        {
            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.VerticalAlignment = VerticalAlignment.Stretch;
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Only records that disposal happened; a second call returns early, and no child elements
        /// are released here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
			{
				return;
			}

            this.disposed = true;
        }

		public bool IsEventLock { get; set; }

        public void AddItem(System.Windows.FrameworkElement element)
        {
            this.Children.Add(element);
        }

        public void Clear()
        {
            this.Children.Clear();
        }
    }
}
