/*
 * Fills four crop spins inside a grid, IDC_Left, IDC_Top, IDC_Right and IDC_Bottom, from items
 * 40972 through 40975 of the current frame's cached transformation set. Items 40970 and 40971 must
 * both exist. If either is missing, the grid goes to DonCareMaker.Set and no spin is touched.
 */
using Hnc.Controls.Widgets;
using System.Windows;
using Hnc.Controls.Views;
using HncParameterSetModule;
using Hsl.Updater;
using HslAppModule;
using Hnc.Controls.Panels;
using Hnc.Office.Util;


namespace Hsl.Updater.Shape
{
	internal class PictureCropGridUpdater : HslUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			Grid grid = widget as Grid;
			if (grid == null)
			{
				return;
			}
			HslFrame current = HslApp.Instance.Current;
			if (current == null)
			{
				return;
			}
			HncParameterSet transformationSet = current.PropertyCache.GetTransformationSet();
			// A null set returns without calling DonCareMaker, so the spins keep whatever they
			// showed before.
			if (transformationSet == null)
			{
				return;
			}
			if (!transformationSet.ItemExist(40970))
			{
				DonCareMaker.Set(grid);
				transformationSet = null;
				return;
			}
			if (!transformationSet.ItemExist(40971))
			{
				DonCareMaker.Set(grid);
				transformationSet = null;
				return;
			}
			transformationSet.GetFloat(40970);
			transformationSet.GetFloat(40971);
			Spin spin = ((Hnc.Controls.Views.View)grid).Find("IDC_Left", true) as Spin;
			// A spin that is not found, or whose item is absent, keeps its current value. Each
			// float is widened to double for Spin.Value.
			if (spin != null && transformationSet.ItemExist(40972))
			{
				float value = transformationSet.GetFloat(40972);
				spin.Value = (double)value;
			}
			// The remaining three spins follow the same pattern, each paired with the next item
			// number in order: Top with 40973, Right with 40974 and Bottom with 40975.
			Spin spin2 = ((Hnc.Controls.Views.View)grid).Find("IDC_Top", true) as Spin;
			if (spin2 != null && transformationSet.ItemExist(40973))
			{
				float value = transformationSet.GetFloat(40973);
				spin2.Value = (double)value;
			}
			Spin spin3 = ((Hnc.Controls.Views.View)grid).Find("IDC_Right", true) as Spin;
			if (spin3 != null && transformationSet.ItemExist(40974))
			{
				float value = transformationSet.GetFloat(40974);
				spin3.Value = (double)value;
			}
			Spin spin4 = ((Hnc.Controls.Views.View)grid).Find("IDC_Bottom", true) as Spin;
			if (spin4 != null && transformationSet.ItemExist(40975))
			{
				float value = transformationSet.GetFloat(40975);
				spin4.Value = (double)value;
			}
			transformationSet = null;
		}
	}
}
