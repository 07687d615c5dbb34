/*
 * Shifts the horizontal value of the HslNumberEditableUpdater base when the sibling
 * IDC_HorizMeasureFrom combo has index 1 selected. OnUpdate must set m_Type before base.OnUpdate
 * runs, because OnGetValue reads it.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls.Widgets;
using System.Windows;
using HncParameterSetModule;
using Hnc.Controls.Views;
using HslAppModule;

namespace Hsl.Updater.Shape
{
	internal class ObjectPositionXUpdater : HslNumberEditableUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			this.m_Type = 0;
			Combo combo = ((Hnc.Controls.Views.View)widget).Parent.Find("IDC_HorizMeasureFrom", true) as Combo;
			// Any index other than 1 keeps m_Type at 0, so OnGetValue returns the base value
			// unchanged.
			if (combo.SelectedIndex == 1)
			{
				this.m_Type = 1;
			}
			base.OnUpdate(widget, flag);
		}

		protected override KeyValuePair<bool, float> OnGetValue()
		{
			KeyValuePair<bool, float> result = base.OnGetValue();
			if (this.m_Type == 1)
			{
				HslFrame current = HslApp.Instance.Current;
				if (current != null)
				{
					HslUIHelper uiHelper = current.GetUIHelper();
					if (uiHelper != null)
					{
						Size pageSize = uiHelper.GetPageSize();
						// Half the page width is subtracted, and the bool part is kept. For
						// example, a page 600 wide with a base value of 450 gives 450 - 300 = 150.
						result = new KeyValuePair<bool, float>(result.Key, result.Value - Convert.ToSingle(pageSize.Width / 2.0));
					}
				}
			}
			return result;
		}

		private int m_Type;
	}
}
