/*
 * Implements dialog actors for insert commands that move values between an engine parameter set
 * and a dialog parameter set, plus two actors that insert a symbol directly. Each HslDlgActor
 * subclass returns a converter from OnCreateParameterSetConverter, built with dialog set id 0 and
 * the actor's SetId as engine set id. ToDlgSet reads an engine set and fills a new dialog set.
 * ToEngineSet reads the dialog set and builds a new engine set from scratch, so any engine item it
 * does not write is absent from the result. The header/footer converter keeps one piece of state
 * between these two calls, so its ToDlgSet must run before ToEngineSet. The symbol actors resolve
 * a path, from the recent list, a picker dialog or a clicked widget item, and run an
 * equation-insert action with it.
 */
using System;
using Hnc.Office.Dlg;
using Hsl.Define;
using Hsl.Dlg;
using HslAppModule;
using HslDlg = Hsl.Dlg;

namespace Hsl.Actor.Insert
{
	/// <summary>
	/// Actor for the hyperlink or action settings dialog. All its logic lives in the nested
	/// converter, which splits the action into a type, a per-type nested set, an optional sound and
	/// two flags.
	/// </summary>
	class SetActionDlgActor : HslDlgActor
	{
    /// <summary>
    /// Returns a new converter on each call. The dialog set id is fixed at 0 and the engine set id
    /// is this actor's SetId, so both directions build sets with these ids.
    /// </summary>
    protected override IParameterSetConverter OnCreateParameterSetConverter()
    {
			return new SetActionDlgParameterSetConverter(0, SetId);
    }
    
		/// <summary>
		/// Converts between the engine hyperlink set and the action dialog set. The type item
		/// chooses which nested info set is read or written. Audio, new-window and hover items are
		/// handled apart from the type, so every action type carries them.
		/// </summary>
		class SetActionDlgParameterSetConverter : IParameterSetConverter
		{
			/// <summary>
			/// Id given to each dialog set that ToDlgSet creates.
			/// </summary>
			private int dlgSetId;
			/// <summary>
			/// Id given to each engine set that ToEngineSet creates. It is set once in the
			/// constructor and never changed.
			/// </summary>
			private int engineSetId;

			public SetActionDlgParameterSetConverter(int dlgSetId, int engineSetId)
			{
				this.dlgSetId = dlgSetId;
				this.engineSetId = engineSetId;
			}

			/// <summary>
			/// Builds the dialog set in a fixed order: the two type items, then the type's nested
			/// info, then audio, then the optional flags. Apart from the two type items, each value
			/// is copied only when the engine set or its nested set holds it. Items that are absent
			/// stay absent in the dialog set.
			/// </summary>
			public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
			{
				HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);
					// The stored unsigned value is cast straight to the enum, so a number that
					// matches no named type still reaches the switch statements below and falls to
					// their default paths.
					HslDef.HyperlinkType hyperlinkType = (HslDef.HyperlinkType)engineSet.GetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_behavior_data);
					// The selector gets only the coarse group from GetHyperlinkTypeIndex. For
					// example, SlideJump and UrlOrEmail both give 1 and Program gives 2, so the
					// selector alone cannot tell apart the six types in group 1.
					dlgSet.SetUInt((int)SetActionDlg.SetActionDlgSetItem.item_select_hyperlink_type, 8, GetHyperlinkTypeIndex(hyperlinkType));
					// The exact type is stored as well, because ToEngineSet reads
					// item_hyperlink_type and not the selector index. Without it a round trip
					// could not recover which of the group-1 types was chosen.
					dlgSet.SetUInt((int)SetActionDlg.SetActionDlgSetItem.item_hyperlink_type, 8, (int)hyperlinkType);

					// Only the nested set that matches the type is read. Info for other types that
					// the engine set may hold is not copied into the dialog.
					ToDlgSetHyperlink(engineSet, dlgSet, hyperlinkType);

					// Audio is copied whatever the hyperlink type is, including NoAction.
					ToDlgSetAudio(engineSet, dlgSet);

					// The new-window flag reaches the dialog only when the engine set holds it.
					// ToEngineSet reads it back without an existence check.
					if (engineSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_open_new_window))
						dlgSet.SetUInt((int)SetActionDlg.SetActionDlgSetItem.item_open_new_window, 6, engineSet.GetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_open_new_window));

					// The hover flag is copied into the dialog when present. ToEngineSet writes
					// hyperlink_s_mouse_hover back when the dialog set carries it.
					if (engineSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_mouse_hover))
						dlgSet.SetUInt((int)SetActionDlg.SetActionDlgSetItem.item_set_slide_encore, 6, engineSet.GetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_mouse_hover));
				// The caller receives a new set. The engine set passed in is only read.
				return dlgSet;
			}

			/// <summary>
			/// Builds a fresh engine set from the dialog set: the behavior type first, then the
			/// nested info for that type, then audio, the new-window flag and the optional hover
			/// flag. Because the set is new, any engine data that the dialog does not carry is not
			/// kept.
			/// </summary>
			public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
			{
				HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
					// The exact type is read from item_hyperlink_type. The coarse selector index
					// that ToDlgSet also wrote is not used here.
					HslDef.HyperlinkType hyperlinkType = (HslDef.HyperlinkType)dlgSet.GetUInt((int)SetActionDlg.SetActionDlgSetItem.item_hyperlink_type);
					engineSet.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_behavior_data, 8, (int)hyperlinkType);

					// For NoAction, and for any value outside the listed types, no nested info set
					// is attached.
					ToEnginSetHyperlink(dlgSet, engineSet, hyperlinkType);

					ToEngineSetAudio(dlgSet, engineSet);
					// Unlike ToDlgSet, there is no ItemExist check here, so the new-window item is
					// written to every engine set this method builds.
					int hyperlink_s_new_window = (int)dlgSet.GetUInt((int)SetActionDlg.SetActionDlgSetItem.item_open_new_window);
					engineSet.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_open_new_window, 6, hyperlink_s_new_window);
					if (dlgSet.ItemExist((int)SetActionDlg.SetActionDlgSetItem.item_set_slide_encore))
						engineSet.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_mouse_hover, 6, dlgSet.GetUInt((int)SetActionDlg.SetActionDlgSetItem.item_set_slide_encore));
				return engineSet;
			}

			/// <summary>
			/// Groups the action types into three selector indices. NoAction gives 0. Presentation,
			/// file, slide jump, show jump, custom show and URL/email give 1. Program gives 2. Its
			/// only caller is ToDlgSet, which uses it to fill item_select_hyperlink_type.
			/// </summary>
			private int GetHyperlinkTypeIndex(HslDef.HyperlinkType hyperlinkType)
			{
				switch (hyperlinkType)
				{
					case HslDef.HyperlinkType.HyperlinkType_NoAction:
						return 0;
					case HslDef.HyperlinkType.HyperlinkType_Pres:
					case HslDef.HyperlinkType.HyperlinkType_File:
					case HslDef.HyperlinkType.HyperlinkType_SlideJump:
					case HslDef.HyperlinkType.HyperlinkType_ShowJump:
					case HslDef.HyperlinkType.HyperlinkType_CustomShow:
					case HslDef.HyperlinkType.HyperlinkType_UrlOrEmail:
						return 1;
					case HslDef.HyperlinkType.HyperlinkType_Program:
						return 2;
					// Any value outside the named cases falls into the same group as NoAction.
					default:
						return 0;
				}
			}

			/// <summary>
			/// Reads the nested info set that matches the type and passes it to the matching
			/// ToDlgSet helper. If GetItemSet returns null, that helper is skipped and the dialog
			/// keeps no target for the link. NoAction and unlisted types write nothing here.
			/// </summary>
			private void ToDlgSetHyperlink(HncParameterSetModule.HncParameterSet engineSet, HncParameterSetModule.HncParameterSet dlgSet, HslDef.HyperlinkType hyperlinkType)
			{
				switch (hyperlinkType)
				{
					case HslDef.HyperlinkType.HyperlinkType_Pres:
						HncParameterSetModule.HncParameterSet presSet = engineSet.GetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_ps_info);
						if (presSet != null)
							ToDlgSetPres(dlgSet, presSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_File:
						HncParameterSetModule.HncParameterSet fileSet = engineSet.GetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_en_info);
						if (fileSet != null)
							ToDlgSetFile(dlgSet, fileSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_SlideJump:
						HncParameterSetModule.HncParameterSet slideJumpSet = engineSet.GetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_ss_info);
						if (slideJumpSet != null)
							ToDlgSetSlideJump(dlgSet, slideJumpSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_ShowJump:
						HncParameterSetModule.HncParameterSet showJumpSet = engineSet.GetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_sp_info);
						if (showJumpSet != null)
							ToDlgSetShowJump(dlgSet, showJumpSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_CustomShow:
						HncParameterSetModule.HncParameterSet customShowSet = engineSet.GetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_cs_info);
						if (customShowSet != null)
							ToDlgSetCustomShow(dlgSet, customShowSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_UrlOrEmail:
						HncParameterSetModule.HncParameterSet webSet = engineSet.GetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_network_info);
						if (webSet != null)
							ToDlgSetWeb(dlgSet, webSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_Program:
						HncParameterSetModule.HncParameterSet programSet = engineSet.GetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_program_info);
						if (programSet != null)
							ToDlgSetProgram(dlgSet, programSet);
						break;
				}
			}

			/// <summary>
			/// Copies the sound-execute flag, then the path and playback options from the nested
			/// menu-object set. Each item is copied only if it exists, so a sound flag with no
			/// nested set still reaches the dialog on its own.
			/// </summary>
			private void ToDlgSetAudio(HncParameterSetModule.HncParameterSet engineSet, HncParameterSetModule.HncParameterSet dlgSet)
			{
				if (engineSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_menu_object_execute))
					dlgSet.SetUInt((int)SetActionDlg.SetActionDlgSetItem.item_sound_music, 6, engineSet.GetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_menu_object_execute));

				// The nested set is checked twice: first for existence, then for a null result
				// from GetItemSet. Either failure leaves the audio path and playback options out
				// of the dialog set.
				if (!engineSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_menu_object_info))
					return;

				HncParameterSetModule.HncParameterSet audioInfo = engineSet.GetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_menu_object_info);
				if (audioInfo == null)
					return;

				// The audio path and the playback options are checked on their own, so the dialog
				// may receive either one without the other.
				if (audioInfo.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_menu_link_first))
					dlgSet.SetString((int)SetActionDlg.SetActionDlgSetItem.item_audio_path, audioInfo.GetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_menu_link_first));

				if (audioInfo.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_menu_link_second))
					dlgSet.SetUInt((int)SetActionDlg.SetActionDlgSetItem.item_audio_playback_options, 6, audioInfo.GetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_menu_link_second));
			}

			/// <summary>
			/// Copies the presentation path into item_document_path when the nested set holds it.
			/// Nothing else from the presentation set is read, so its macro items are not shown in
			/// the dialog.
			/// </summary>
			private void ToDlgSetPres(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet presSet)
			{
				if (presSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_ps_path_link_first))
				{
					string pathStr = presSet.GetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_ps_path_link_first);
					dlgSet.SetString((int)SetActionDlg.SetActionDlgSetItem.item_document_path, pathStr);
				}
			}

			/// <summary>
			/// Copies the file path into item_file_path. ToEngineSetFile reads the same item when
			/// it rebuilds the nested set.
			/// </summary>
			private void ToDlgSetFile(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet fileSet)
			{
				if (fileSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_en_path_link_first))
				{
					string pathStr = fileSet.GetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_en_path_link_first);
					dlgSet.SetString((int)SetActionDlg.SetActionDlgSetItem.item_file_path, pathStr);
				}
			}

			/// <summary>
			/// The slide-jump target is held as a string in both sets and moves through
			/// item_dump_slide without any change.
			/// </summary>
			private void ToDlgSetSlideJump(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet slideJumpSet)
			{
				if (slideJumpSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_ss_path_link_first))
				{
					string pathStr = slideJumpSet.GetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_ss_path_link_first);
					dlgSet.SetString((int)SetActionDlg.SetActionDlgSetItem.item_dump_slide, pathStr);
				}
			}

			/// <summary>
			/// The start index is read as unsigned and written with width 8. ToEngineSetShowJump
			/// writes it back with the same width.
			/// </summary>
			private void ToDlgSetShowJump(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet showJumpSet)
			{
				if (showJumpSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_sp_start_index))
					dlgSet.SetUInt((int)SetActionDlg.SetActionDlgSetItem.item_ppt_nuber, 8, showJumpSet.GetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_sp_start_index));
			}

			/// <summary>
			/// The start index and the return-to-show command are checked and copied on their own.
			/// The dialog can hold one without the other.
			/// </summary>
			private void ToDlgSetCustomShow(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet customShowSet)
			{
				if (customShowSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_cs_start_index))
					dlgSet.SetUInt((int)SetActionDlg.SetActionDlgSetItem.item_set_slide_show, 8, customShowSet.GetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_cs_start_index));
				if (customShowSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_cs_show_command))
					dlgSet.SetUInt((int)SetActionDlg.SetActionDlgSetItem.item_return_to_show, 6, customShowSet.GetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_cs_show_command));
			}
			
			/// <summary>
			/// Copies the stored address as it is. Whether it is a web address or an e-mail address
			/// is worked out again in ToEngineSetWeb, not read from the engine set here.
			/// </summary>
			private void ToDlgSetWeb(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet webSet)
			{
				if (webSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_network_path_link_first))
					dlgSet.SetString((int)SetActionDlg.SetActionDlgSetItem.item_web_address, webSet.GetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_network_path_link_first));
			}

			/// <summary>
			/// Copies the program path into item_appliction_path when it exists. ToEngineSetProgram
			/// writes the same item back.
			/// </summary>
			private void ToDlgSetProgram(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet programSet)
			{
				if (programSet.ItemExist((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_program_path))
					dlgSet.SetString((int)SetActionDlg.SetActionDlgSetItem.item_appliction_path, programSet.GetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_program_path));
			}

			/// <summary>
			/// Chooses the nested-set builder for the type. Each builder attaches a nested set
			/// without first checking whether the dialog holds the item it reads, so every listed
			/// type ends up with a nested info set in the engine set.
			/// </summary>
			private void ToEnginSetHyperlink(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet, HslDef.HyperlinkType hyperlinkType)
			{
				switch (hyperlinkType)
				{
					case HslDef.HyperlinkType.HyperlinkType_Pres:
						ToEngineSetPres(dlgSet, engineSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_File:
						ToEngineSetFile(dlgSet, engineSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_SlideJump:
						ToEngineSetSlideJump(dlgSet, engineSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_ShowJump:
						ToEngineSetShowJump(dlgSet, engineSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_CustomShow:
						ToEngineSetCustomShow(dlgSet, engineSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_UrlOrEmail:
						ToEngineSetWeb(dlgSet, engineSet);
						break;
					case HslDef.HyperlinkType.HyperlinkType_Program:
						ToEngineSetProgram(dlgSet, engineSet);
						break;
				}
			}

			/// <summary>
			/// Builds the presentation nested set from the dialog's document path. The macro state
			/// is always 0 and the macro script is always set to the empty string, so no macro
			/// settings are taken from the dialog. The nested set id comes from the sound module's
			/// parameter-set enum.
			/// </summary>
			private void ToEngineSetPres(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
			{
				string pathStr = dlgSet.GetString((int)SetActionDlg.SetActionDlgSetItem.item_document_path);
				HncParameterSetModule.HncParameterSet presSet = new HncParameterSetModule.HncParameterSet((int)HncSoundModule.HncSoundParamSet.ps_hyperlink_path_link);
				presSet.SetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_ps_path_link_first, pathStr);
				presSet.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_ps_macro_state, 8, 0);
				presSet.SetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_ps_macro_script, "");
				engineSet.SetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_ps_info, presSet);
			}

			/// <summary>
			/// Builds the file nested set, which holds only the path from item_file_path, and
			/// attaches it under hyperlink_i_en_info.
			/// </summary>
			private void ToEngineSetFile(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
			{
				string pathStr = dlgSet.GetString((int)SetActionDlg.SetActionDlgSetItem.item_file_path);
				HncParameterSetModule.HncParameterSet fileSet = new HncParameterSetModule.HncParameterSet((int)HncSoundModule.HncSoundParamSet.en_hyperlink_file_path_link);
				fileSet.SetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_en_path_link_first, pathStr);
				engineSet.SetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_en_info, fileSet);
			}

			/// <summary>
			/// Builds the slide-jump nested set from item_dump_slide. It is the reverse of
			/// ToDlgSetSlideJump and uses the same path item id.
			/// </summary>
			private void ToEngineSetSlideJump(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
			{
				string pathStr = dlgSet.GetString((int)SetActionDlg.SetActionDlgSetItem.item_dump_slide);
				HncParameterSetModule.HncParameterSet slideJumpSet = new HncParameterSetModule.HncParameterSet((int)HncSoundModule.HncSoundParamSet.ss_hyperlink_slide_path_link);
				slideJumpSet.SetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_ss_path_link_first, pathStr);
				engineSet.SetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_ss_info, slideJumpSet);
			}

			private void ToEngineSetShowJump(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
			{
				// The value GetUInt reads, taken as an int, is written back unchanged with width
				// 8, as ToDlgSetShowJump reads it.
				int startIndex = (int)dlgSet.GetUInt((int)SetActionDlg.SetActionDlgSetItem.item_ppt_nuber);
				HncParameterSetModule.HncParameterSet showJumpSet = new HncParameterSetModule.HncParameterSet((int)HncSoundModule.HncSoundParamSet.sp_hyperlink_slide_start);
				showJumpSet.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_sp_start_index, 8, startIndex);
				engineSet.SetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_sp_info, showJumpSet);
			}

			/// <summary>
			/// Builds the custom-show nested set. The start index is written with width 8 and the
			/// show command with width 6, the same widths ToDlgSetCustomShow uses. Neither dialog
			/// item is checked for existence before it is read.
			/// </summary>
			private void ToEngineSetCustomShow(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
			{
				int startIndex = (int)dlgSet.GetUInt((int)SetActionDlg.SetActionDlgSetItem.item_set_slide_show);
				HncParameterSetModule.HncParameterSet customShowSet = new HncParameterSetModule.HncParameterSet((int)HncSoundModule.HncSoundParamSet.cs_hyperlink_slide_custom_set);
				customShowSet.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_cs_start_index, 8, startIndex);
				customShowSet.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_cs_show_command, 6, dlgSet.GetUInt((int)SetActionDlg.SetActionDlgSetItem.item_return_to_show));
				engineSet.SetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_cs_info, customShowSet);
			}

			/// <summary>
			/// Builds the network nested set and records the address in a recent list. The address
			/// counts as a web URL only when frame.CheckWebURL accepts it. Anything the check
			/// rejects is marked as e-mail (link type 1) and goes to the e-mail list. For example,
			/// an address that fails the check is stored with type 1 and appended to
			/// HSL_PROPERTY_RECENT_EMAIL_LIST.
			/// </summary>
			private void ToEngineSetWeb(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
			{
				string pathStr = dlgSet.GetString((int)SetActionDlg.SetActionDlgSetItem.item_web_address);
				HncParameterSetModule.HncParameterSet webSet = new HncParameterSetModule.HncParameterSet((int)HncSoundModule.HncSoundParamSet.network_hyperlink_path_link);
				webSet.SetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_network_path_link_first, pathStr);
				bool isEmailAddress = false;
				// The current frame is needed here only for the URL check. No other part of this
				// method uses it.
				HslFrame frame = HslApp.Instance.Current;
				if (!frame.CheckWebURL(pathStr))
					isEmailAddress = true;

				// The link type is the only item that separates e-mail from web in the engine set.
				// It is 1 for e-mail and 0 for web.
				webSet.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_network_path_link_type, 6, isEmailAddress ? 1 : 0);
				engineSet.SetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_network_info, webSet);

				// The recent-list update happens after the nested set is attached, so the engine
				// set is complete whichever list branch runs.
				if (isEmailAddress)
				{
					// If the property is missing or holds something other than a List<string>, the
					// 'as' cast gives null and a new empty list is used.
					object objInfo = HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_EMAIL_LIST);
					System.Collections.Generic.List<string> emailAddressList = objInfo as System.Collections.Generic.List<string>;
					if (emailAddressList == null)
						emailAddressList = new System.Collections.Generic.List<string>();

					// List.IndexOf uses the default string equality, which is ordinal and
					// case-sensitive. An address already present is not added again, while the
					// same address in different letter case is added as a new entry. New entries
					// go to the end, and the list is not trimmed here.
					if (emailAddressList.IndexOf(pathStr) == -1)
						emailAddressList.Add(pathStr);

					// The list is stored back even when nothing was added, so a newly created list
					// is stored even if the property was missing before.
					HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_EMAIL_LIST, emailAddressList);
				}
				else
				{
					// Same update as the e-mail branch, applied to the recent web list: create the
					// list if needed, skip an exact duplicate, append, and store.
					object objInfo = HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_WEB_LIST);
					System.Collections.Generic.List<string> webAddressList = objInfo as System.Collections.Generic.List<string>;
					if (webAddressList == null)
						webAddressList = new System.Collections.Generic.List<string>();

					if (webAddressList.IndexOf(pathStr) == -1)
						webAddressList.Add(pathStr);

					HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_WEB_LIST, webAddressList);
				}
			}

			/// <summary>
			/// Builds the program nested set from item_appliction_path and attaches it under
			/// hyperlink_i_program_info. No other program settings are written.
			/// </summary>
			private void ToEngineSetProgram(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
			{
				string pathStr = dlgSet.GetString((int)SetActionDlg.SetActionDlgSetItem.item_appliction_path);
				HncParameterSetModule.HncParameterSet programSet = new HncParameterSetModule.HncParameterSet((int)HncSoundModule.HncSoundParamSet.program_hyperlink_path);
				programSet.SetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_program_path, pathStr);
				engineSet.SetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_program_info, programSet);
			}

			/// <summary>
			/// Writes the sound-execute flag if the dialog has it, then builds the menu-object
			/// nested set. That nested set is attached only when an audio path exists. For example,
			/// a dialog with playback options but no audio path gives an engine set with no
			/// menu-object info, so those options are dropped.
			/// </summary>
			private void ToEngineSetAudio(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
			{
				if (dlgSet.ItemExist((int)SetActionDlg.SetActionDlgSetItem.item_sound_music))
					engineSet.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_menu_object_execute, 6, dlgSet.GetUInt((int)SetActionDlg.SetActionDlgSetItem.item_sound_music));

				bool isAudioPathFilled = false;
				HncParameterSetModule.HncParameterSet audioInfo = new HncParameterSetModule.HncParameterSet((int)HncSoundModule.HncSoundParamSet.menu_object_info);
				if (dlgSet.ItemExist((int)SetActionDlg.SetActionDlgSetItem.item_audio_playback_options))
					audioInfo.SetUInt((int)HncHyperlinkModule.HncHyperlink.hyperlink_s_menu_link_second, 6, dlgSet.GetUInt((int)SetActionDlg.SetActionDlgSetItem.item_audio_playback_options));

				if (dlgSet.ItemExist((int)SetActionDlg.SetActionDlgSetItem.item_audio_path))
				{
					audioInfo.SetString((int)HncHyperlinkModule.HncHyperlink.hyperlink_p_menu_link_first, dlgSet.GetString((int)SetActionDlg.SetActionDlgSetItem.item_audio_path));
					isAudioPathFilled = true;
				}

				// The flag records only whether the path was present. A present but empty path
				// still causes the nested set to be attached.
				if (isAudioPathFilled)
					engineSet.SetItemSet((int)HncHyperlinkModule.HncHyperlink.hyperlink_i_menu_object_info, audioInfo);
			}
		}
	}

		/// <summary>
		/// Actor for the header/footer dialog. It adds a date-time helper to the dialog on first
		/// initialisation and converts header, footer and notes settings through its nested
		/// converter.
		/// </summary>
		class HeaderFooterDlgActor : HslDlgActor
		{
    /// <summary>
    /// Returns a new converter on each call. The init-action state is kept per converter instance,
    /// so a new converter starts again from 0.
    /// </summary>
    protected override IParameterSetConverter OnCreateParameterSetConverter()
    {
				return new HeaderFooterDlgParameterSetConverter(0, SetId);
    }
		
			/// <summary>
			/// IsInit is captured before base.OnInit runs, so inited shows whether the actor was
			/// initialised before this call. If base initialisation fails, the method returns false
			/// and the helper is not attached. Casting Dlg to HeaderFooterDlg throws if the dialog
			/// is of another type.
			/// </summary>
			protected override bool OnInit(HslCommand command)
			{	
				bool inited = IsInit;
				if (!base.OnInit(command))
					return false;
				
        // 防止二次加载处理操作。	            
				if (!inited)
				{
					((HslDlg.HeaderFooterDlg)Dlg).DateTimeDlgUtilSite = new HslDlg.HslDateTimeDlgUtil();
					if (((HslDlg.HeaderFooterDlg)Dlg).DateTimeDlgUtilSite == null)
						return false;
				}
    			
				return true;
			}
			
			/// <summary>
			/// Converts the header/footer engine set, which holds three nested view sets for
			/// header, footer and notes, to and from a flat dialog set. The dialog uses a separate
			/// item id for each view's version of the same engine item.
			/// </summary>
			class HeaderFooterDlgParameterSetConverter : IParameterSetConverter
			{
				private int dlgSetId;
				private int engineSetId;
				/// <summary>
				/// Starts at 0 and is set only by ToDlgSet, when the engine asks for the footer
				/// init action. ToEngineSet writes it back every time, and it is never cleared, so
				/// later conversions on the same instance keep the footer value.
				/// </summary>
				private int initActionData;

				public HeaderFooterDlgParameterSetConverter(int dlgSetId, int engineSetId)
				{
					this.dlgSetId = dlgSetId;
					this.engineSetId = engineSetId;
				}

				/// <summary>
				/// Copies the apply-all flag, then each of the three views field by field, then the
				/// slide origin width. A view whose nested set is null leaves all of its dialog
				/// items absent.
				/// </summary>
				public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
				{
					// Only HF_INIT_SET_FOOTER changes the stored init action. Any other value, or
					// no item at all, leaves initActionData as it was.
					if (engineSet.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_INIT_ACTION) &&
						  engineSet.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_INIT_ACTION) == (int)HncHFModule.HFUI_INITIALIZE_ACTION.HF_INIT_SET_FOOTER)
					initActionData = (int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_INIT_SET_FOOTER;

					HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);

					if (engineSet.ItemExist((int)HncHFModule.eHFParameterSetID.HF_APPLY_ALL))
						dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_APPLY_ALL,
																6, engineSet.GetUInt((int)HncHFModule.eHFParameterSetID.HF_APPLY_ALL));
					// Each view is fetched once here. The blocks below copy only the items that
					// exist in that view's nested set.
					HncParameterSetModule.HncParameterSet leng_header = engineSet.GetItemSet((int)HncHFModule.eHFParameterSetID.HF_UI_VIEW_HEADER);
					HncParameterSetModule.HncParameterSet leng_Footer = engineSet.GetItemSet((int)HncHFModule.eHFParameterSetID.HF_UI_VIEW_FOOTER);
					HncParameterSetModule.HncParameterSet leng_Notes = engineSet.GetItemSet((int)HncHFModule.eHFParameterSetID.HF_UI_VIEW_NOTE);

					if (leng_header != null)
					{
						if (leng_header.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_VISIBLE))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISVISIBLE_HEADER,
																	6, leng_header.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_VISIBLE));
						// The is-text item is always written for a present view. When the engine
						// does not supply it, HEADER_FOOTER_ISHEADER_NULL is used in its place.
						// The footer and notes blocks use the same constant.
						if (leng_header.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_IS_HF_TEXT))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISHEADERTEXT,
																8, leng_header.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_IS_HF_TEXT));
						else
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISHEADERTEXT,
																8, (int)SetHeaderFooterDlg.eISHF_TEXT.HEADER_FOOTER_ISHEADER_NULL);
						if (leng_header.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_USE_FORMAT))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_ISDATE,
																	6, leng_header.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_USE_FORMAT));
						if (leng_header.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_FORMAT))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_DATETIME,
																	6, leng_header.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_FORMAT));
						if (leng_header.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_AUTO_UPDATE))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_AUTOUPDATE,
																	6, leng_header.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_AUTO_UPDATE));
						if (leng_header.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_TEXT))
							dlgSet.SetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADERTIME,
																	leng_header.GetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_TEXT));
						if (leng_header.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_POSITION_TYPE))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_POSITION_TYPE,
																	6, leng_header.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_POSITION_TYPE));
						if (leng_header.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_PLACEHOLDER))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_PLACEHOLDER,
																	6, leng_header.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_PLACEHOLDER));
						if (leng_header.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_TEXT))
							dlgSet.SetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_TEXT,
																	leng_header.GetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_TEXT));
					}
					// The footer block matches the header block and adds the slide-number flag and
					// slide-number text, which the header block does not copy.
					if (leng_Footer != null)
					{
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_VISIBLE))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISVISIBLE_FOOTER,
																	6, leng_Footer.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_VISIBLE));
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_IS_HF_TEXT))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISFOOTERTEXT,
																8, leng_Footer.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_IS_HF_TEXT));
						else
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISFOOTERTEXT,
																8, (int)SetHeaderFooterDlg.eISHF_TEXT.HEADER_FOOTER_ISHEADER_NULL);
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_USE_FORMAT))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_ISDATETIME,
																	6, leng_Footer.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_USE_FORMAT));
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_FORMAT))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_DATETIME,
																	6, leng_Footer.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_FORMAT));
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_AUTO_UPDATE))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_AUTOUPDATE,
																	6, leng_Footer.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_AUTO_UPDATE));
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_TEXT))
							dlgSet.SetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_DATETIME_TEXT,
																	leng_Footer.GetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_TEXT));
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_SLIDE_NUMBER))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_ISSLIDENUM,
																	6, leng_Footer.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_SLIDE_NUMBER));
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_SLIDE_NUMBER_TEXT))
							dlgSet.SetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_SLIDENUM_TEXT,
																	leng_Footer.GetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_SLIDE_NUMBER_TEXT));
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_POSITION_TYPE))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_POSITION_TYPE_FOOTER,
																	6, leng_Footer.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_POSITION_TYPE));
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_PLACEHOLDER))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_PLACEHOLDER_FOOTE,
																	6, leng_Footer.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_PLACEHOLDER));
						if (leng_Footer.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_TEXT))
							dlgSet.SetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_TEXT,
																	leng_Footer.GetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_TEXT));
					}

					// The notes block copies the same fields as the footer block into the notes
					// dialog items, including the slide-number items.
					if (leng_Notes != null)
					{
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_VISIBLE))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISVISIBLE_NOTES,
																	6, leng_Notes.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_VISIBLE));
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_IS_HF_TEXT))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISNOTESTEXT,
																8, leng_Notes.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_IS_HF_TEXT));
						else
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISNOTESTEXT,
																8, (int)SetHeaderFooterDlg.eISHF_TEXT.HEADER_FOOTER_ISHEADER_NULL);
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_USE_FORMAT))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_ISDATETIME,
																	6, leng_Notes.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_USE_FORMAT));
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_FORMAT))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_DATETIME,
																	6, leng_Notes.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_FORMAT));
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_AUTO_UPDATE))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_AUTOUPDATE,
																	6, leng_Notes.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_AUTO_UPDATE));
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_TEXT))
							dlgSet.SetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_TIME_TEXT,
																	leng_Notes.GetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_TEXT));
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_IS_SLIDE_NUMBER))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_ISSLIDENUM,
																	6, leng_Notes.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_SLIDE_NUMBER));
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_SLIDE_NUMBER_TEXT))
							dlgSet.SetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_SLIDENUM_TEXT,
																	leng_Notes.GetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_SLIDE_NUMBER_TEXT));
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_POSITION_TYPE))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_POSITION_TYPE_NOTES,
																	6, leng_Notes.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_POSITION_TYPE));
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_PLACEHOLDER))
							dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_PLACEHOLDER_NOTES,
																	6, leng_Notes.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_PLACEHOLDER));
						if (leng_Notes.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_TEXT))
							dlgSet.SetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_TEXT,
																	leng_Notes.GetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_TEXT));
					}

					// The slide origin width is a top-level item in the engine set and is copied
					// outside the three view blocks.
					if (engineSet.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_SLIDE_ORIGIN_WIDTH))
						dlgSet.SetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_SLIDE_ORIGIN_WIDTH,
																6, engineSet.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_SLIDE_ORIGIN_WIDTH));
					return dlgSet;
				}

				/// <summary>
				/// Builds a new engine set. The stored init action is always written first. Then
				/// three view sets are filled from the dialog items that exist and are always
				/// attached, followed by the optional slide origin width and except-title-slide
				/// items. ToDlgSet never fills the except-title-slide item, so it reaches the
				/// engine set only when the dialog adds it.
				/// </summary>
				public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
				{
					HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
					engineSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_INIT_ACTION, 6, initActionData);

					// All three views use the same nested set id. They are told apart only by the
					// slot each one is attached to below.
					HncParameterSetModule.HncParameterSet headerSet = new HncParameterSetModule.HncParameterSet((int)HncHFModule.eHFParameterSetID.SET_HF_UI_VIEW_INFO);
					HncParameterSetModule.HncParameterSet footerSet = new HncParameterSetModule.HncParameterSet((int)HncHFModule.eHFParameterSetID.SET_HF_UI_VIEW_INFO);
					HncParameterSetModule.HncParameterSet notesSet = new HncParameterSetModule.HncParameterSet((int)HncHFModule.eHFParameterSetID.SET_HF_UI_VIEW_INFO);
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISVISIBLE_HEADER))
						headerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_VISIBLE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISVISIBLE_HEADER));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISHEADERTEXT))
						headerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_IS_HF_TEXT, 8,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISHEADERTEXT));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_ISDATE))
						headerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_USE_FORMAT, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_ISDATE));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_DATETIME))
						headerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_FORMAT, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_DATETIME));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_AUTOUPDATE))
						headerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_AUTO_UPDATE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_AUTOUPDATE));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADERTIME))
						headerSet.SetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_TEXT,
															dlgSet.GetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADERTIME));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_POSITION_TYPE))
						headerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_POSITION_TYPE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_POSITION_TYPE));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_PLACEHOLDER))
						headerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_PLACEHOLDER, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_PLACEHOLDER));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_TEXT))
						headerSet.SetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_TEXT,
															dlgSet.GetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_HEADER_TEXT));

					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISVISIBLE_FOOTER))
						footerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_VISIBLE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISVISIBLE_FOOTER));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISFOOTERTEXT))
						footerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_IS_HF_TEXT, 8,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISFOOTERTEXT));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_ISDATETIME))
						footerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_USE_FORMAT, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_ISDATETIME));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_DATETIME))
						footerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_FORMAT, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_DATETIME));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_AUTOUPDATE))
						footerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_AUTO_UPDATE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_AUTOUPDATE));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_DATETIME_TEXT))
						footerSet.SetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_TEXT,
															dlgSet.GetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_DATETIME_TEXT));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_ISSLIDENUM))
						footerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_SLIDE_NUMBER, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_ISSLIDENUM));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_SLIDENUM_TEXT))
						footerSet.SetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_SLIDE_NUMBER_TEXT,
															dlgSet.GetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_SLIDENUM_TEXT));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_POSITION_TYPE_FOOTER))
						footerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_POSITION_TYPE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_POSITION_TYPE_FOOTER));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_PLACEHOLDER_FOOTE))
						footerSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_PLACEHOLDER, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_PLACEHOLDER_FOOTE));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_TEXT))
						footerSet.SetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_TEXT,
															dlgSet.GetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_FOOTER_TEXT));

					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISVISIBLE_NOTES))
						notesSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_VISIBLE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISVISIBLE_NOTES));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISNOTESTEXT))
						notesSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_IS_HF_TEXT, 8,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_ISNOTESTEXT));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_ISDATETIME))
						notesSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_USE_FORMAT, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_ISDATETIME));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_DATETIME))
						notesSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_FORMAT, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_DATETIME));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_AUTOUPDATE))
						notesSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_AUTO_UPDATE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_AUTOUPDATE));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_TIME_TEXT))
						notesSet.SetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATE_TEXT,
															dlgSet.GetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_TIME_TEXT));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_ISSLIDENUM))
						notesSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_IS_SLIDE_NUMBER, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_ISSLIDENUM));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_SLIDENUM_TEXT))
						notesSet.SetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_SLIDE_NUMBER_TEXT,
															dlgSet.GetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_SLIDENUM_TEXT));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_POSITION_TYPE_NOTES))
						notesSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_POSITION_TYPE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_POSITION_TYPE_NOTES));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_PLACEHOLDER_NOTES))
						notesSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_TEXT_PLACEHOLDER, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_TEXT_PLACEHOLDER_NOTES));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_TEXT))
						notesSet.SetString((int)HncHFModule.eHFParameterSetID.HF_UI_GC_TEXT,
															dlgSet.GetString((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_NOTES_TEXT));

					// The views are attached even when empty, so the engine set always holds
					// header, footer and notes sets, possibly with no items inside.
					engineSet.SetItemSet((int)HncHFModule.eHFParameterSetID.HF_UI_VIEW_HEADER, headerSet);
					engineSet.SetItemSet((int)HncHFModule.eHFParameterSetID.HF_UI_VIEW_FOOTER, footerSet);
					engineSet.SetItemSet((int)HncHFModule.eHFParameterSetID.HF_UI_VIEW_NOTE, notesSet);

					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_SLIDE_ORIGIN_WIDTH))
						engineSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_SLIDE_ORIGIN_WIDTH, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_SLIDE_ORIGIN_WIDTH));
					if (dlgSet.ItemExist((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_EXCEPT_TITLE_SLIDE))
						engineSet.SetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_EXCEPT_TITLE_SLIDE, 6,
															dlgSet.GetUInt((int)SetHeaderFooterDlg.eHeaderFooterDlgSetID.HEADER_FOOTER_EXCEPT_TITLE_SLIDE));

					return engineSet;
				}
			}
		}

	/// <summary>
	/// Adds no members. Its behaviour is that of HslActor.
	/// </summary>
	class DateTimeDlgActor : HslActor
  {   
  }
		
	/// <summary>
	/// Actor for the date-time text dialog. It has its own converter and attaches the same
	/// date-time helper type that the header/footer dialog uses.
	/// </summary>
	class DateTimeTextActor : HslDlgActor
  {
		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			return new DateTimeDlgParameterSetConverter(0, SetId);
		}

		protected override bool OnInit(HslCommand command)
		{
			// The date-time helper is attached on the first load only, as the header/footer dialog gets it.
			bool inited = IsInit;
			if (!base.OnInit(command))
				return false;
			if (!inited)
				((DateTimeText)Dlg).DateTimeDlgUtilSite = new HslDlg.HslDateTimeDlgUtil();
			return true;
		}

		/// <summary>
		/// Converts date-time insert settings. Only the control type and the format index go into
		/// the dialog. ToEngineSet can also write language and calendar, which reach the engine set
		/// only when the dialog supplies them.
		/// </summary>
		class DateTimeDlgParameterSetConverter : IParameterSetConverter
		{
			private int dlgSetId;
			private int engineSetId;

			public DateTimeDlgParameterSetConverter(int dlgSetId, int engineSetId)
			{
				this.dlgSetId = dlgSetId;
				this.engineSetId = engineSetId;
			}

			public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
			{
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);
                // The control type is written with width 4, and ToEngineSet reads the same dialog
                // item back with GetInt and width 4.
                if (engineSet.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_NEW_TYPE))
                    dlgSet.SetUInt((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_CONTROL_TYPE,
                        4, engineSet.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_NEW_TYPE));

                // The engine's format index is copied into HF_DATETIME_FORMAT_INDEX with width 6,
                // the width ToEngineSet uses when writing it back.
                if (engineSet.ItemExist((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATA_IDX))
                    dlgSet.SetUInt((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_FORMAT_INDEX,
                        6, engineSet.GetUInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATA_IDX));

                return dlgSet;
			}

			/// <summary>
			/// Builds a new engine set with up to four items, each written only if the dialog holds
			/// it. Values are written with SetInt, so a dialog that holds none of the items gives
			/// an engine set with only its id.
			/// </summary>
			public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
			{
				HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                if (dlgSet.ItemExist((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_CONTROL_TYPE))
                    engineSet.SetInt((int)HncHFModule.eHFParameterSetID.HF_UI_NEW_TYPE,
                       4, dlgSet.GetInt((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_CONTROL_TYPE));

                if (dlgSet.ItemExist((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_LANGUAGE))
                    engineSet.SetInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_LANGUAGE_ID,
                       4, dlgSet.GetInt((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_LANGUAGE));

                if (dlgSet.ItemExist((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_CALENDAR))
                    engineSet.SetInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_CALENDAR_TYPE,
                       4, dlgSet.GetInt((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_CALENDAR));

                // The format index is read as unsigned and cast to int before SetInt. It is the
                // one item here that ToDlgSet writes with SetUInt.
                if (dlgSet.ItemExist((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_FORMAT_INDEX))
                    engineSet.SetInt((int)HncHFModule.eHFParameterSetID.HF_UI_GC_DATA_IDX, 6, (int)dlgSet.GetUInt((int)HncHFModule.eHFDateTimeDlgSetID.HF_DATETIME_FORMAT_INDEX));

				return engineSet;
			}
		}
  }
		
	/// <summary>
	/// Adds no members. Its behaviour is that of HslActor.
	/// </summary>
	class SlideNumDlgActor : HslActor
  {
  }
		
	/// <summary>
	/// Adds no members. Its behaviour is that of HslActor.
	/// </summary>
	class SlideNumTextActor : HslActor
  {
  }
		
	/// <summary>
	/// Inserts a symbol by path through the frame's set action. The path is the first recent symbol
	/// if one exists. Otherwise the user picks one in the symbol dialog.
	/// </summary>
	class InsertRecentSymbolActor : HslFrameActor
	{
		/// <summary>
		/// Returns false when there is no current frame or UI helper, when the dialog is cancelled
		/// or gives no selection, or when the action fails. Returns true only after
		/// ExecuteSetAction succeeds.
		/// </summary>
		protected override bool OnRun(Hnc.Controls.RunEventArgs args)
		{
			// The 'as' cast gives null when the current object is not an HslFrame, and the run
			// then ends with false.
			HslFrame frame = HslApp.Instance.Current as HslFrame;
			if (frame == null)
				return false;

			HslUIHelper helper = frame.GetUIHelper();
			if (helper == null)
				return false;

			// The recent list is looked up by the application name from the path manager, and only
			// its first entry is used.
			System.Collections.Generic.List<string> symList = HslApp.RecentManager.GetRecentSymbols(HslApp.PathManager.AppName);

			HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(SetId);
			// A null or empty recent list falls through to the picker dialog instead of failing.
			if (symList != null && symList.Count > 0)
				set.SetString((int)Hnc.Office.Addition.InsertEquationSetItem.item_equation_pathname, symList[0]);
			else
			{
				// The dialog gets a fresh set with id 0. Any result other than true disposes the
				// action set and ends the run with false.
				InsertSymbolDlg dlg = new InsertSymbolDlg(HslApp.ControlEngine);
				dlg.Set = new HncParameterSetModule.HncParameterSet(0);
				if (dlg.ShowDialog() != true)
				{
					set.Dispose();
					return false;
				}
				else
				{
					// The dialog's item_equations selection becomes the equation path. If the
					// confirmed dialog holds no selection, the run ends with false.
					if (dlg.Set.ItemExist((int)InsertSymbolDlg.InsertSymbolDlgSetItem.item_equations))
						set.SetString((int)Hnc.Office.Addition.InsertEquationSetItem.item_equation_pathname, dlg.Set.GetString((int)InsertSymbolDlg.InsertSymbolDlgSetItem.item_equations));
					else
					{
						set.Dispose();
						return false;
					}
				}
			}

			// The action id comes from the actor, and the set holds only the equation path.
			bool ok = false;
			ok = frame.ExecuteSetAction(ActionId, set);
			if (ok)
			{
				set.Dispose();
				set = null;
			}
			else
				return false;
			return true;
		}
	}
		
	/// <summary>
	/// Inserts the symbol clicked in a Symbol widget. It first records the symbol as recent, then
	/// runs the equation-insert action with its path.
	/// </summary>
	class InsertRecentSymbolListActor : HslFrameActor
	{
		 protected override bool OnRun(Hnc.Controls.RunEventArgs args)
		{
            // A sender that is not a Symbol, or a selected index below 0, means there is nothing
            // to insert, and the run returns false.
            Hnc.Controls.Widgets.Symbol sym = args.Sender as Hnc.Controls.Widgets.Symbol;
            if (sym == null || sym.SelectedIndex < 0)
                return false;

            // 获取当前视图
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return false;

            // 获取路径
            string path = sym.Items.GetString(sym.SelectedIndex);
            // A null or empty path at the selected index ends the run before anything is recorded.
            if (string.IsNullOrEmpty(path))
                return false;

            // 记录路径
            ((Hnc.Office.Controls.OfficeControlEngine)HslApp.ControlEngine).RecentManager.AddRecentSymbol(HslApp.PathManager.AppName, new System.Collections.Generic.List<string>() { path });

            // The action is created by InsertEquationAction.ID, not by this actor's ActionId. The
            // action is disposed whether Execute succeeds or not, and the method returns true only
            // on success.
            HncParameterSetModule.HncAction action = frame.CreateAction(Hnc.Office.Addition.InsertEquationAction.ID);
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(0);
            set.SetString((int)Hnc.Office.Addition.InsertEquationSetItem.item_equation_pathname, path);
            if (action.Execute(set) == true)
            {
                action.Dispose();
                action = null;
                set.Dispose();
                set = null;
                return true;
            }
            else
                action.Dispose();

			return false;
		}
	}
}
