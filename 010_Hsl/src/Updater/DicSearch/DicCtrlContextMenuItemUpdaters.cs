using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Updater;

namespace Hsl.Updater.DicSearch
{
	class ChangeTypeUpdater : DicCtrlContextMenuUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			contextMenu.EnableMenuItem("IDC_ChangeType", (enableStyle & DicCtrl.EnableStyle.ChangeType) != 0);
			// The enable bit is tested again here, so a set check bit with a cleared enable bit
			// still gives unchecked.
			contextMenu.CheckMenuItem("IDC_ChangeType",
				((enableStyle & DicCtrl.EnableStyle.ChangeType) != 0)
				&& ((checkStyle & DicCtrl.EnableStyle.ChangeType) != 0)
				? true : false
				);
		}
	}
	class MeaningUpdater : DicCtrlContextMenuUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			contextMenu.EnableMenuItem("IDC_Meaning", (enableStyle & DicCtrl.EnableStyle.Meaning) != 0);
			contextMenu.CheckMenuItem("IDC_Meaning",
				((enableStyle & DicCtrl.EnableStyle.Meaning) != 0)
				&& ((checkStyle & DicCtrl.EnableStyle.Meaning) != 0)
				? true : false
				);
		}
	}
	class DicIdiomUpdater : DicCtrlContextMenuUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			contextMenu.EnableMenuItem("IDC_Idiom", (enableStyle & DicCtrl.EnableStyle.Idiom) != 0);
			contextMenu.CheckMenuItem("IDC_Idiom",
				((enableStyle & DicCtrl.EnableStyle.Idiom) != 0)
				&& ((checkStyle & DicCtrl.EnableStyle.Idiom) != 0)
				? true : false
				);
		}
	}
	class ExamSentenceUpdater : DicCtrlContextMenuUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			contextMenu.EnableMenuItem("IDC_ExamSentence", (enableStyle & DicCtrl.EnableStyle.ExamSentence) != 0);
			contextMenu.CheckMenuItem("IDC_ExamSentence",
				((enableStyle & DicCtrl.EnableStyle.ExamSentence) != 0)
				&& ((checkStyle & DicCtrl.EnableStyle.ExamSentence) != 0)
				? true : false
				);
		}
	}
	class DerivativeUpdater : DicCtrlContextMenuUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			contextMenu.EnableMenuItem("IDC_Derivative", (enableStyle & DicCtrl.EnableStyle.Derivative) != 0);
			contextMenu.CheckMenuItem("IDC_Derivative",
				((enableStyle & DicCtrl.EnableStyle.Derivative) != 0)
				&& ((checkStyle & DicCtrl.EnableStyle.Derivative) != 0)
				? true : false
				);
		}
	}
	class DicCtrlReferenceUpdater : DicCtrlContextMenuUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			contextMenu.EnableMenuItem("IDC_DicCtrlReference", (enableStyle & DicCtrl.EnableStyle.Reference) != 0);
			contextMenu.CheckMenuItem("IDC_DicCtrlReference",
				((enableStyle & DicCtrl.EnableStyle.Reference) != 0)
				&& ((checkStyle & DicCtrl.EnableStyle.Reference) != 0)
				? true : false
				);
		}
	}
}
