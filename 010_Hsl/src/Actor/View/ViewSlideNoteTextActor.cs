/*
 * Adds only an OnUpdate override to HslActor, which calls Framework.Update with 8 and false.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Define;

namespace Hsl.Actor.View
{
	class ViewSlideNoteTextActor : HslActor
	{
		protected override void OnUpdate()
		{
			HslApp.Framework.Update(8, false);
		}
	}
}
