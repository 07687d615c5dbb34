/*
 * Turns a combo selection into a sound index that is sent through a set action on the current
 * frame. Rows 0 and 1 pass through unchanged. The last row opens a file dialog, registers the
 * chosen file as a user sound, rebuilds the combo and swaps in the new entry's row. OnRun stores
 * the sender in combo before either helper reads it.
 */
using System;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Transition
{
	class TransitionSoundComboActor : HslFrameActor
	{
		/// <summary>
		/// Written by OnRun; both helpers return early while it is null or has no id.
		/// </summary>
		private Combo combo;
		protected override bool OnRun(RunEventArgs args)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			// Widgets setting
			combo = args.Sender as Combo;
			if (combo == null || combo.Id == null)
				return false;

			// Get Item
			int itemIndex = combo.SelectedIndex;
			if (itemIndex < 0)
				return false;
			if (itemIndex > 1)
			{
				HslAppModule.HslSoundList mgr = frame.GetSoundList();
				if (mgr != null)
				{
					// The count follows InitSoundCombo's layout of two fixed rows, user sounds,
					// built-in sounds and a final row. With 5 built-in and 2 user sounds the count
					// is 10, so row 9 opens the dialog.
					int defaultCount = 3 + mgr.GetSoundListCount();
					int customSoundCount = 0;
					customSoundCount = mgr.GetUserSoundCount();
					defaultCount += customSoundCount;
					if (itemIndex == (defaultCount - 1))
					{
						// other sound select
						itemIndex = SelectOtherSound();
					}
				}
			}

			// Execute Transition
			HncParameterSet pParamSet = new HncParameterSet(519);
			pParamSet.SetUInt(16384, 8, itemIndex);
			bool bRet = frame.ExecuteSetAction(34424, pParamSet);
			pParamSet.Dispose();
			return bRet;
		}

		/// <summary>
		/// Returns 0 if the frame, sound list or combo is missing, the dialog is not confirmed, the
		/// file is not a sound type, or its name is not found.
		/// </summary>
		private int SelectOtherSound()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return 0;
			}

			HslAppModule.HslSoundList mgr = frame.GetSoundList();
			if (mgr == null)
			{
				return 0;
			}
			if (combo == null || combo.Id == null)
				return 0;

			int index = 0;
			HslFileDialogManager.HslFileDialogInfo fileDialogInfo = null; 
			bool bRet = HslFileDialogManager.Instance.OnPopupDialog(
				HslFileDialogManager.Type.OpenWaveSound,
				"",
				out fileDialogInfo,
				true,
				false);
			if (bRet)
			{
				string szPath = fileDialogInfo.FileName;
				if (!HslPathUtil.IsSoundFileType(szPath))
				{
					HslApp.Framework.WarningMessageUsingKey("IDS_FileReadError",
						"", 0, null, 0);
					return index;
				}
				mgr.InsertExternalSoundItem(szPath, true);
				this.InitSoundCombo();

				bool found = false;
				int i = 0;
				string filename = System.IO.Path.GetFileName(szPath);
				string[] szNames2 = mgr.GetUserSoundNames();
				foreach (string name in szNames2)
				{
					if (string.Compare(filename, name) == 0)
					{
						found = true; break;
					}
					i++;
				}
				if (found)
				{
					// Two fixed rows come before the user sounds, so user name i = 2 becomes row
					// 4; string.Compare is case-sensitive here.
					index = i + 2;
				}
			}
			return index;
		}
		/// <summary>
		/// The row order built here is the layout that OnRun and SelectOtherSound compute their
		/// indexes against.
		/// </summary>
		private void InitSoundCombo()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return;

			HslAppModule.HslSoundList mgr = frame.GetSoundList();
			if (mgr == null)
				return;

			if (combo == null || combo.Id == null)
				return;

			combo.RemoveAll();

			string noEffect = HslApp.StringManager.GetString("IDS_AnimationNoSoundEffect");
			Data data1 = new Data(noEffect);
			combo.ItemsSource.Add(data1);
			string stopSound = HslApp.StringManager.GetString("IDS_AnimationStopPlayingSounds");
			Data data2 = new Data(stopSound);
			combo.ItemsSource.Add(data2);
			///사용자정의 효과음
			string[] szNames2 = mgr.GetUserSoundNames();
			foreach (string name in szNames2)
			{
				Data data = new Data(name);
				combo.ItemsSource.Add(data);
			}
			///기본 효과음
			string[] szNames = mgr.GetSoundNames();
			foreach (string name in szNames)
			{
				Data data = new Data(name);
				combo.ItemsSource.Add(data);
			}
			//기타 사운드...
			{
				string otherSounds = HslApp.StringManager.GetString("IDS_AnimationOtherSounds");
				Data data3 = new Data(otherSounds);
				combo.ItemsSource.Add(data3);
			}
		}
	}
}
