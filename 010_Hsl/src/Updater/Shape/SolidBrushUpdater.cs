/*
 * Refreshes one widget from the BrushType item of the set returned by the overridable
 * GetParameterSet. A number-editable widget receives BrushWidth scaled by 100 as a percent, or
 * becomes don't-care when the width is absent. A colour button that is not a colour picker
 * receives BrushColor as ColorInfo, linked to the current colour scheme. The brush, colour and
 * scheme sets obtained inside this method are disposed before it ends.
 */
using System;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Updater.Shape
{
	class SolidBrushUpdater : BrushUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			if (widget == null)
				return;

			HslFrame pFrame = HslApp.Instance.Current;
			if (pFrame == null)
				return;

			HslUIHelper pUIHelper = pFrame.GetUIHelper();
			if (pUIHelper == null)
				return;

			HncParameterSet parameterSet = GetParameterSet();
			if (parameterSet == null)
				return;

			if (!parameterSet.ItemExist((int)Hnc.Office.HRM.Enum.EParameter.BrushType))
				return;

			HncParameterSet brushSet = parameterSet.GetItemSet((int)Hnc.Office.HRM.Enum.EParameter.BrushType);
			if (brushSet == null)
				return;

			if (widget is INumberEditable)
			{
				INumberEditable pNumberEditable = widget as INumberEditable;
				if (pNumberEditable != null)
				{
					if (brushSet.ItemExist((int)Hnc.Office.HRM.Enum.EParameter.BrushWidth))
					{
						// Example: a stored width of 0.25 is shown as 25.
						float percent = brushSet.GetFloat((int)Hnc.Office.HRM.Enum.EParameter.BrushWidth) * 100f;
						pNumberEditable.Value = Convert.ToDouble(percent);
					}
					else
					{
						pNumberEditable.IsDontCare = true;
					}
				}
			}
			else if (!(widget is ColorPicker) && widget is ColorButton)
			{
				ColorButton pColorButton = widget as ColorButton;
				ColorInfo colorInfo = null;

				if (brushSet.ItemExist((int)Hnc.Office.HRM.Enum.EParameter.BrushColor))
				{
					HncParameterSet colorSet = brushSet.GetItemSet((int)Hnc.Office.HRM.Enum.EParameter.BrushColor);
					colorInfo = ParameterSetUtil.ToColorInfo(colorSet);

					if (colorInfo != null)
					{
						// The scheme link is added only when the colour converted successfully.
						HncParameterSet colorSchemeSet = pUIHelper.GetParameterSet(ParameterType.ColorScheme, -1, -1);
						if (colorSchemeSet != null)
						{
							colorInfo.ColorSchemeRef = ParameterSetUtil.ToColorScheme(colorSchemeSet);
							colorSchemeSet.Dispose();
						}
					}

					// Only a visible button records the recent brush, and it passes the outer set
					// rather than the brush item.
					if (widget.Visibility == Visibility.Visible)
						SetRecentBrush(parameterSet);

					colorSet.Dispose();
				}

				// ColorInfo is assigned while IsEventLock is on, and the lock is switched off
				// right after. When BrushColor is absent, null is assigned.
				pColorButton.IsEventLock = true;
				pColorButton.ColorInfo = colorInfo;
				pColorButton.IsEventLock = false;
			}

			brushSet.Dispose();
		}
	}
}
