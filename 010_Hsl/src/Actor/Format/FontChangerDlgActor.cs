/*
 * Drives the font replacement dialog. Initialization hooks the dialog's ExecuteReplace event. Each
 * replace request converts the dialog's set into an engine set, checks that the old and new fonts
 * have compatible character sets, and runs the replace action on the current frame. The private
 * converter moves the two font names between the dialog's key layout and the engine's.
 */
using System.Text;
using Hnc.Controls;
using System.Windows;
using Hnc.Office.Controls;
using Hnc.Office.Dlg;
using Hsl.Dlg;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Actor.Format
{
    class FontChangerDlgActor : HslDlgActor
    {
        private const int ReplaceFontAction = 33863;
        private const int OldFontNameKey = 16384;
        private const int NewFontNameKey = 16385;
        private const int ChangerFromKey = 2;
        private const int ChangerToKey = 1;

        protected override bool OnInit(HslCommand command)
        {
            // IsInit is captured before base.OnInit runs, so the handler is attached only on a
            // call that starts uninitialized; later calls skip it and avoid a second subscription.
            bool hasInit = this.IsInit;
            if (!base.OnInit(command))
                return false;

            if (!hasInit)
            {
				(this.Dlg as FontChangerDlg).ExecuteReplace += new RoutedEventHandler(FontChangerDlgActor_ExecuteReplace);
            }

            return true;
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new FontChangerDlgParameterSetConvert(0, this.SetId);
        }

        private void FontChangerDlgActor_ExecuteReplace(object sender, RoutedEventArgs e)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslTextFontHelper textFontHelper = frame.GetTextFontHelper();
            if (textFontHelper == null)
                return;

            HncParameterSet set = this.ParameterSetConverter.ToEngineSet(this.Dlg.Set);
            // A character-set mismatch stops here with a warning, and no replace action runs.
            if (!textFontHelper.CompareCharSet(set.GetString(OldFontNameKey), set.GetString(NewFontNameKey)))
            {
                HslApp.Framework.WarningMessageUsingKey("IDS_ErrorFontChangeCharSet", string.Empty);
                return;
            }

            frame.ExecuteSetAction(ReplaceFontAction, set);
            set.Dispose();
        }

		#region class FontChangerDlgParameterSetConvert
		private class FontChangerDlgParameterSetConvert : IParameterSetConverter
		{
			private int dlgSetId;
			private int engineSetId;
			public FontChangerDlgParameterSetConvert(int dlgSetId, int engineSetId)
			{
				this.dlgSetId = dlgSetId;
				this.engineSetId = engineSetId;
			}

			public HncParameterSet ToDlgSet(HncParameterSet engineSet)
			{
				// Only the old font name is pre-filled; the dialog's new-font key is left unset.
				HncParameterSet dlgSet = new HncParameterSet(dlgSetId);
				if (engineSet.ItemExist(OldFontNameKey))
					dlgSet.SetString(ChangerFromKey, engineSet.GetString(OldFontNameKey));
				return dlgSet;
			}

			public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
			{
				// Both names are copied without existence checks: ChangerFromKey becomes the old
				// name and ChangerToKey the new one.
				HncParameterSet engineSet = new HncParameterSet(engineSetId);
				engineSet.SetString(OldFontNameKey, dlgSet.GetString(ChangerFromKey));
				engineSet.SetString(NewFontNameKey, dlgSet.GetString(ChangerToKey));
				return engineSet;
			}
		}
		#endregion
    }
}
