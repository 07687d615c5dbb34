/*
 * A horizontal position field for ink objects, measured from either the margin or the paper.
 * OnUpdate reads the sibling IDC_HorizMeasureFrom combo and sets m_Type before the base update
 * runs. In paper mode, OnGetValue shifts the base value by half the page width. Example: a base
 * value of 5000 on a page 21000 wide gives 5000 - 10500 = -5500.
 */
using System;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

using Hsl.Updater;
using HslAppModule;

using HncParameterSetModule;


namespace Hsl.Updater.Ink
{
    class InkObjectPositionXUpdater : HslNumberEditableUpdater
    {
		int m_Type; // 0 : Margin, 1 : Paper
        protected override void OnUpdate(Widget widget, int flag)
        {
			m_Type = 0; // margin
			Combo pvertMeasureFromCombo = widget.Parent.Find("IDC_HorizMeasureFrom", true) as Combo;
			// Only index 1 selects paper; every other index keeps margin.
			if (pvertMeasureFromCombo.SelectedIndex == 1)
				m_Type = 1; // paper
			
			base.OnUpdate(widget, flag);
        }

		protected override KeyValuePair<bool, float> OnGetValue()
		{
			KeyValuePair<bool, float> returnValue = base.OnGetValue();

			if (m_Type == 1)
			{
				HslFrame pFrame = HslApp.Instance.Current;
				if (pFrame != null)
				{
					HslAppModule.HslUIHelper pHslUIHelper = pFrame.GetUIHelper();
					if (pHslUIHelper != null)
					{
						System.Windows.Size pageSize = pHslUIHelper.GetPageSize();
						// The Key flag from the base result is kept, and only the number is
						// offset.
						returnValue = new KeyValuePair<bool, float>(returnValue.Key, (float)(returnValue.Value - Convert.ToSingle(pageSize.Width / 2.0)));
					}
				}
			}

			return returnValue;
		}
    }
}
