/*
 * Defines the font and paragraph dialog: the ItemId numbers that serve both as control Id strings
 * and as Set item keys, the color fields, the dialog lifecycle and the handlers attached in
 * InitCommandingFontTab and InitCommandingParaTab. OnInitDialog fills, binds, wires and enables
 * the controls, then draws the preview. Handlers write new values into Set, keep mutually
 * exclusive controls consistent and mostly end with DrawPreviewSlide. OnOK commits the recorded
 * colors and capitalization state and swaps left and right alignment when the text direction
 * changed.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Native;

namespace Hsl.Dlg
{
	using Hnc.Controls.Widgets;
	using Hnc.Office.Controls.Widgets;
	using Hnc.Office.Dlg;
	using Hnc.Office.Util;
	using Hsl.Controls.Widget;

	/// <summary>
	/// 글꼴 & 단락 대화 상자(IDD_FontParaDlg)
	/// </summary>
	/// <remarks>
	/// HWP의 글꼴 & 단락 대화 상자(IDD_FontParaDlg)에 대한 변환본
	/// </remarks>
	partial class FontParaDlg : ParameterSetDlg, IHslDrawPreviewFontPage
	{
		/// <summary>
		/// Each member's name is used as a control Id string through ToString, and its number as a
		/// Set item key, so renaming a member changes which control it finds. For example,
		/// IDC_UnderlineStyle - 10 gives 10, the IDC_Underline key used by
		/// UnderlineStype_Commanding.
		/// </summary>
		public enum ItemId
		{
			None								= -1,

			IDC_FontStyleTab					= 0,
			IDC_Size							= 1,
			IDC_Korean							= 2,
			IDC_English							= 3,
			IDC_ComplexScript					= 4,
			IDC_Spacing							= 5,
			IDC_KerningCheck					= 6,
			IDC_Kerning							= 7,
			IDC_Bold							= 8,
			IDC_Italic							= 9,
			IDC_Underline						= 10,
			IDC_Shadow							= 11,
			IDC_Emboss							= 12,
			IDC_Strikeout						= 13,
			IDC_DoubleStrikeout					= 14,
			IDC_Superscript						= 15,
			IDC_Subscript						= 16,
			IDC_Default							= 17,
			IDC_FontColorButton					= 18,
			IDC_FontColor						= 19,
			IDC_UnderlineStyle					= 20,
			IDC_UnderlineColorButton			= 21,
			IDC_UnderlineColor					= 22,
			IDC_SmallCapitalization				= 23,
			IDC_AllCapitalization				= 24,
			IDC_NormalizeHeight					= 25,

			IDC_ColorScheme						= 26,
			IDC_ColorSet						= 27,
			IDC_UnderlineSet					= 28,
			IDC_UnderlinefillSet				= 29,
			IDC_ShadowChanged					= 30,
			IDC_FontLangID						= 31,
			
			IDC_Paraleft						= 32,
			IDC_Paracenter						= 33,
			IDC_Pararight						= 34,
			IDC_Paraboth						= 35,
			IDC_Paradistribution				= 36,
			IDC_ParaFitTop						= 37,
			IDC_Paramiddle						= 38,
			IDC_Parabottom						= 39,
			IDC_Paratopcenter					= 40,
			IDC_Paramiddlecenter				= 41,
			IDC_Parabottomcenter				= 42,
			
			IDC_TextDirection					= 43,

			IDC_LineSpace						= 44,
			IDC_LineSpaceValue					= 45,
			
			IDC_ParaTop							= 46,
			IDC_ParaBot							= 47,
			IDC_TextFront						= 48,
			IDC_FirstLine						= 49,
			IDC_FirstLineValue					= 50,
			IDC_Hyphenation						= 51,
			IDC_HangingPunctuation				= 52,
			IDC_WordCutAllow					= 53,

			IDC_ParaDataHAlignment				= 54,
			IDC_TextVAlignment					= 55,
			IDC_Anchorcenter					= 56,
			IDC_LineSpaceReduction				= 57,
			IDC_ParaTopSpaceType				= 58,
			IDC_ParaBottomSpaceType				= 59,
		}

		public enum SetId
		{
			Main				= 0,
		}

		/// <summary>
		/// The text direction read at startup. It stays 1 if Set has no direction item and is
		/// compared in OnOK to detect a change.
		/// </summary>
		private int m_BeforeTextDirection					= 1;

		/// <summary>
		/// The scheme and colors are shared by the color pickers, the preview and OnOK. The two
		/// ColorInfo fields stay null until a color is loaded or picked, and a null field means
		/// nothing is written back.
		/// </summary>
		ColorScheme m_ColorScheme							= null;
		ColorInfo m_TextColorInfo							= null;
		ColorInfo m_UnderlineColorInfo					= null;


		/// <summary>
		/// The layout comes from the named XML resource. All control setup waits for OnInitDialog.
		/// </summary>
		public FontParaDlg(Engine engine) : base(engine, "hshow_font_para_dlg.xml")
		{
		}

		#region WindowMessageHandler
		protected override void OnInitDialog()
		{
			// The order matters. Controls are filled from Set before binding, handlers are
			// attached only after both steps, and the preview is drawn last, once every value is
			// in place.
			base.OnInitDialog();

			InitCtrl();
			SetupBinder();
			InitCommanding();
			EnableControls();
			DrawPreviewSlide();
		}

		protected override void OnOK()
		{
			// After the base call, the recorded colors are converted back into parameter sub-sets.
			// A null color leaves the existing Set item untouched.
			base.OnOK();

			if (m_TextColorInfo != null)
			{
				HncParameterSetModule.HncParameterSet colorset = ParameterSetUtil.ToColorParameterSet(m_TextColorInfo);
				Set.SetItemSet((int)ItemId.IDC_ColorSet, colorset);
			}
			if (m_UnderlineColorInfo != null)
			{
				HncParameterSetModule.HncParameterSet colorset = ParameterSetUtil.ToColorParameterSet(m_UnderlineColorInfo);
				Set.SetItemSet((int)ItemId.IDC_UnderlinefillSet, colorset);
			}

			// If either capitalization check is missing, the method returns here and the
			// text-direction swap below is skipped as well.
			Check checkSmallPowder = Find(ItemId.IDC_SmallCapitalization.ToString(), true) as Check;
			if (checkSmallPowder == null)
				return ;
			Check checkLargePowder = Find(ItemId.IDC_AllCapitalization.ToString(), true) as Check;
			if (checkLargePowder == null)
				return ;

			// Small caps writes 1, all caps writes 2, and both cleared writes 0. If either check
			// is in the null state and neither is checked, the stored value is left as it was.
			if (checkSmallPowder.IsChecked == true && checkSmallPowder.IsChecked != null  )
			{
				Set.SetUInt((int)ItemId.IDC_SmallCapitalization, 9, 1);
			}
			else if (checkLargePowder.IsChecked == true && checkLargePowder.IsChecked != null)
			{
				Set.SetUInt((int)ItemId.IDC_SmallCapitalization, 9, 2);
			}
			else if (checkSmallPowder.IsChecked == false && checkLargePowder.IsChecked == false)
			{
				if (checkSmallPowder.IsChecked != null && checkLargePowder.IsChecked != null)
					Set.SetUInt((int)ItemId.IDC_SmallCapitalization, 9, 0);
			}

			// 글씨체 방향이 바뀌면 왼쪽/오른쪽 정렬을 서로 바꾼다
			if (m_BeforeTextDirection != Set.GetUInt((int)ItemId.IDC_TextDirection))
			{
				// A direction change swaps alignment code 1 with code 2, which are the codes
				// OnClickedHAlignBtn writes for left and right. All other codes are kept.
				if (Set.GetInt((int)ItemId.IDC_ParaDataHAlignment) == 1)
				{
					Set.SetInt((int)ItemId.IDC_ParaDataHAlignment, 5, 2);
				}
				else if (Set.GetInt((int)ItemId.IDC_ParaDataHAlignment) == 2)
				{
					Set.SetInt((int)ItemId.IDC_ParaDataHAlignment, 5, 1);
				}
			}
		}

		#region KoreanFont_Commanding
		private void KoreanFont_Commanding(object sender, EventArgs e)
		{
			IncSearchCombo combo = sender as IncSearchCombo;
			if (combo == null)
				return;
			// The three font-combo handlers write Set only when an item is selected. Typed text
			// without a selection only redraws the preview.
			if (combo.SelectedIndex >= 0)
			{
				SetFontName(combo);
			}

			DrawPreviewSlide();
		}
		#endregion KoreanFont_Commanding

		#region EnglishFont_Commanding
		private void EnglishFont_Commanding(object sender, EventArgs e)
		{
			IncSearchCombo combo = sender as IncSearchCombo;
			if (combo == null)
				return;
			if (combo.SelectedIndex >= 0)
			{
				SetFontName(combo);
			}

			DrawPreviewSlide();
		}
		#endregion EnglishFont_Commanding

		#region CSFont_Commanding
		private void CSFont_Commanding(object sender, EventArgs e)
		{
			IncSearchCombo combo = sender as IncSearchCombo;
			if (combo == null)
				return;
			if (combo.SelectedIndex >= 0)
			{
				SetFontName(combo);
			}

			DrawPreviewSlide();
		}
		#endregion CSFont_Commanding

		#region Size_Commanding
		/// <summary>
		/// A size change only triggers a preview redraw; nothing is written to Set here.
		/// </summary>
		private void Size_Commanding(object sender, EventArgs e)
		{
			SpinCombo combo = sender as SpinCombo;
			if (combo == null)
				return;

			// 예제 미리보기창 재설정
			DrawPreviewSlide();
		}
		#endregion Size_Commanding

		#region KerningCheck_Commanding
		private void KerningCheck_Commanding(object sender, EventArgs e)
		{
			Check check = sender as Check;
			if (check == null)
				return;
			
			SpinCombo spinCombo = Find(ItemId.IDC_Kerning.ToString(), true) as SpinCombo;
			if (spinCombo == null)
				return;

			// Checking kerning while the spin is don't-care sets 12 in both the spin and Set.
			// Unchecking sets both to 0 and marks the spin as don't-care.
			if (check.IsChecked == true && check.IsChecked != null)
			{
				if (spinCombo.IsDontCare == true)
				{
					spinCombo.Cur = 12; // 임의의 값
					Set.SetFloat((int)ItemId.IDC_Kerning, 10, 12);
				}
			}
			else
			{
				spinCombo.Cur = 0;
				spinCombo.IsDontCare = true;
				Set.SetFloat((int)ItemId.IDC_Kerning, 10, 0);
			}
		}
		#endregion KerningCheck_Commanding

		#region kerningSpin_Commanding
		private void kerningSpin_Commanding(object sender, EventArgs e)
		{
			SpinCombo spinCombo = sender as SpinCombo;
			if (spinCombo == null)
				return;
			// Any positive amount checks the kerning box when it is plainly unchecked. A null
			// state is left alone.
			if (spinCombo.Cur > 0)
			{
				Check check = Find(ItemId.IDC_KerningCheck.ToString(), true) as Check;
				if (check != null)
				{
					if (check.IsChecked == false && check.IsChecked != null)
						check.IsChecked = true;
				}
			}
		}
		#endregion kerningSpin_Commanding

		#region PropertyGroupBtn_Commanding
		private void PropertyGroupBtn_Commanding(object sender, EventArgs e)
		{
			Button button = sender as Button;	
			if (button == null)
				return;

			// OnClickedPropertyBtn updates Set and the underline controls before the preview
			// redraw reads Set.
			OnClickedPropertyBtn(button);

			// 예제 미리보기창 재설정
			DrawPreviewSlide();
		}
		#endregion PropertyGroupBtn_Commanding

		#region PropertyShadowBtn_Commanding
		private void PropertyShadowBtn_Commanding(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button == null)
				return;

			int itemID = GetItemID(button.Id);
			// 그림자 & 양각 설정은 동시에 적용되지 않는다.
			if (button.IsChecked == true)
			{
				// A checked button here is being switched off, so its item gets 0. Switching off
				// shadow also raises IDC_ShadowChanged.
				Set.SetInt(itemID, 5, 0);
                if (itemID == ((int)ItemId.IDC_Shadow))
					Set.SetInt((int)ItemId.IDC_ShadowChanged, 5, 1);
			}
			else
			{
				switch (itemID)
				{
                    case (int)ItemId.IDC_Shadow:
                        {
                            // Turning shadow on clears emboss in both the button and Set, and
                            // turning emboss on does the reverse. IDC_ShadowChanged is raised in
                            // both cases because the shadow item changes.
                            Set.SetInt((int)ItemId.IDC_Shadow, 5, 1);
							Set.SetInt((int)ItemId.IDC_ShadowChanged, 5, 1);

							Button embossBtn = this.Find(ItemId.IDC_Emboss.ToString(), true) as Button;
							if (embossBtn != null)
								embossBtn.IsChecked = false;

							Set.SetInt((int)ItemId.IDC_Emboss, 5, 0);
							break;
						}
                    case (int)ItemId.IDC_Emboss:
                        {
                            Set.SetInt((int)ItemId.IDC_Emboss, 5, 1);

							Button shadowBtn = this.Find(ItemId.IDC_Shadow.ToString(), true) as Button;
							if (shadowBtn != null)
								shadowBtn.IsChecked = false;

							Set.SetInt((int)ItemId.IDC_Shadow, 5, 0);
							Set.SetInt((int)ItemId.IDC_ShadowChanged, 5, 1);
							break;
						}
				}
			}
			// 예제 미리보기창 재설정
			DrawPreviewSlide();
		}
		#endregion PropertyShadowBtn_Commanding

		#region PropertyStrikeoutBtn_Commanding
		private void PropertyStrikeoutBtn_Commanding(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button == null)
				return;

			int itemID = GetItemID(button.Id);

			// 실선 취소선 & 이중선 취소선은 동시에 적용되지 않는다.
			if (button.IsChecked == true)
			{
				// Switching off either button clears the shared Strikeout item.
				Set.SetInt((int)ItemId.IDC_Strikeout, 5, 0);
			}
			else
			{
				switch (itemID)
				{
					case (int)ItemId.IDC_Strikeout:
						{
							// Single writes 1 and double writes 2 into the same item, so clearing
							// the other button only changes what is shown.
							Set.SetInt((int)ItemId.IDC_Strikeout, 5, 1);

							Button doubleStrikeoutBtn = this.Find(ItemId.IDC_DoubleStrikeout.ToString(), true) as Button;
							if (doubleStrikeoutBtn != null)
								doubleStrikeoutBtn.IsChecked = false;

							break;
						}
					case (int)ItemId.IDC_DoubleStrikeout:
						{
							Set.SetInt((int)ItemId.IDC_Strikeout, 5, 2);

							Button strikeoutBtn = this.Find(ItemId.IDC_Strikeout.ToString(), true) as Button;
							if (strikeoutBtn != null)
								strikeoutBtn.IsChecked = false;

							break;
						}
				}
			}
			// 예제 미리보기창 재설정
			DrawPreviewSlide();
		}
		#endregion PropertyStrikeoutBtn_Commanding

		#region PropertyScriptBtn_Commanding
		private void PropertyScriptBtn_Commanding(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button == null)
				return;

			int itemID = GetItemID(button.Id);
			// 양의 지수 & 음의 지수는 동시에 적용되지 않는다.
			if (button.IsChecked == true)
			{
				// Switching off writes 0 to the clicked item. Switching on writes 1 to it and 0 to
				// its opposite.
				Set.SetInt(itemID, 5, 0);
			}
			else
			{
				switch (itemID)
				{
					case (int)ItemId.IDC_Superscript:
						{
							Set.SetInt((int)ItemId.IDC_Superscript, 5, 1);

							Button subScriptButton = this.Find(ItemId.IDC_Subscript.ToString(), true) as Button;
							if (subScriptButton != null)
								subScriptButton.IsChecked = false;

							Set.SetInt((int)ItemId.IDC_Subscript, 5, 0);
							break;
						}
					case (int)ItemId.IDC_Subscript:
						{
							Set.SetInt((int)ItemId.IDC_Subscript, 5, 1);

							Button scriptButton = this.Find(ItemId.IDC_Superscript.ToString(), true) as Button;
							if (scriptButton != null)
								scriptButton.IsChecked = false;

							Set.SetInt((int)ItemId.IDC_Superscript, 5, 0);
							break;
						}
				}
			}
			// 예제 미리보기창 재설정
			DrawPreviewSlide();
		}
		#endregion PropertyScriptBtn_Commanding
		#region CapitalizationCheck_Commanding
		private void CapitalizationCheck_Commanding(object sender, EventArgs e)
		{
			Check check = sender as Check;
			if (check == null)
				return;

			// Small and all capitals write 1 or 2 into the shared item and uncheck the other
			// check. Normalize height has an item of its own.
			if (check.IsChecked == true && check.IsChecked != null)
			{
				if (check.Id == ItemId.IDC_SmallCapitalization.ToString())
				{
					Set.SetUInt((int)ItemId.IDC_SmallCapitalization, 9, 1);
					Check checkLargePowder = Find(ItemId.IDC_AllCapitalization.ToString(), true) as Check;
					if (checkLargePowder != null)
					{
						if (checkLargePowder.IsChecked == true && checkLargePowder.IsChecked != null)
							checkLargePowder.IsChecked = false;
					}
				}
				else if (check.Id == ItemId.IDC_AllCapitalization.ToString())
				{
					Set.SetUInt((int)ItemId.IDC_SmallCapitalization, 9, 2);

					Check checkSmallPowder = Find(ItemId.IDC_SmallCapitalization.ToString(), true) as Check;
					if (checkSmallPowder != null)
					{
						if (checkSmallPowder.IsChecked == true && checkSmallPowder.IsChecked != null)
							checkSmallPowder.IsChecked = false;
					}
				}
				else if (check.Id == ItemId.IDC_NormalizeHeight.ToString())
				{
					Set.SetUInt((int)ItemId.IDC_NormalizeHeight, 9, 1);
				}
			}
			else
			{
				// For IDC_NormalizeHeight, GetItemID returns -1, so that item is addressed directly.
				Set.SetUInt(check.Id == ItemId.IDC_NormalizeHeight.ToString() ? (int)ItemId.IDC_NormalizeHeight : GetItemID(check.Id), 9, 0);

				// Clearing one capitalization check turns a null partner into false, so both
				// checks end in a definite state that OnOK can store.
				if (check.Id == ItemId.IDC_SmallCapitalization.ToString())
				{
					Check checkLargePowder = Find(ItemId.IDC_AllCapitalization.ToString(), true) as Check;
					if (checkLargePowder != null)
					{
						if (checkLargePowder.IsChecked == null)
							checkLargePowder.IsChecked = false;
					}
				}
				else if (check.Id == ItemId.IDC_AllCapitalization.ToString())
				{
					Check checkSmallPowder = Find(ItemId.IDC_SmallCapitalization.ToString(), true) as Check;
					if (checkSmallPowder != null)
					{
						if (checkSmallPowder.IsChecked == null)
							checkSmallPowder.IsChecked = false;
					}
				}
			}
			// 예제 미리보기창 재설정
			DrawPreviewSlide();
		}
		#endregion CapitalizationCheck_Commanding

		#region HAlignGroupBtn_Commanding
		private void HAlignGroupBtn_Commanding(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button == null)
				return;
			OnClickedHAlignBtn(button);
		}
		#endregion HAlignGroupBtn_Commanding

		#region VAlignGroupBtn_Commanding
		private void VAlignGroupBtn_Commanding(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button == null)
				return;
			OnClickedVAlignBtn(button);
		}
		#endregion VAlignGroupBtn_Commanding

		#region LineSpaceCombo_Commanding
		private void LineSpaceCombo_Commanding(object sender, EventArgs e)
		{
			Combo combo = sender as Combo;
			if (combo == null)
				return;

			// The spin is reconfigured for the chosen kind, and its new starting value is written
			// to Set. For example, choosing index 0 stores 1.
			InitLineSpaceSpinProperty(combo.SelectedIndex);

			Spin spin = Find(ItemId.IDC_LineSpaceValue.ToString(), true) as Spin;
			if (spin != null)
				Set.SetFloat((int)ItemId.IDC_LineSpaceValue, 10, (float)spin.Value);
		}
		#endregion LineSpaceCombo_Commanding

		#region ParaSpacing_Commanding
		private void ParaSpacing_Commanding(object sender, EventArgs e)
		{
			Spin spin = sender as Spin;
			if (spin == null)
				return;
			// Editing a spacing amount resets the matching space-type item to 0.
			if (GetItemID(spin.Id) == (int)ItemId.IDC_ParaTop) // 위 간격
			{
				Set.SetUInt((int)ItemId.IDC_ParaTopSpaceType, 9, (uint)0);
			}
			else if (GetItemID(spin.Id) == (int)ItemId.IDC_ParaBot) // 아래 간격
			{
				Set.SetUInt((int)ItemId.IDC_ParaBottomSpaceType, 9, (uint)0);
			}
		}
		#endregion ParaSpacing_Commanding

		#region FirstLineCombo_Commanding
		private void FirstLineCombo_Commanding(object sender, EventArgs e)
		{
			Combo combo = sender as Combo;
			if (combo == null)
				return;

			// 첫 줄
			if (combo.SelectedIndex == 0)
			{
				// 첫 줄 값
				Spin spin = Find(ItemId.IDC_FirstLineValue.ToString(), true) as Spin;
				// Index 0 of the first-line combo sets the value spin and its Set item to 0 before
				// the enable state is refreshed.
				if (spin != null)
				{
					spin.Value = 0;
					Set.SetFloat((int)ItemId.IDC_FirstLineValue, 10, (float)spin.Value);
				}
			}

			// 첫 줄 값에 따른 컨트롤 설정
			EnableControlsParaTab();
		}
		#endregion FirstLineCombo_Commanding

		#region PropertyDefaultBtn_Commanding
		/// <summary>
		/// Clears each property button through SetButtonUnChecked, which writes 0 to Set and resets
		/// the underline controls, then redraws the preview.
		/// </summary>
		private void PropertyDefaultBtn_Commanding(object sender, EventArgs e)
		{
			// 진하게
			SetButtonUnChecked(ItemId.IDC_Bold.ToString());

			// 기울임
			SetButtonUnChecked(ItemId.IDC_Italic.ToString());

			// 밑줄
			SetButtonUnChecked(ItemId.IDC_Underline.ToString());

			// 그림자
			SetButtonUnChecked(ItemId.IDC_Shadow.ToString());

			// 양각
			SetButtonUnChecked(ItemId.IDC_Emboss.ToString());

			// 취소선
			SetButtonUnChecked(ItemId.IDC_Strikeout.ToString());

			// 이중 취소선
			SetButtonUnChecked(ItemId.IDC_DoubleStrikeout.ToString());

			// 위 첨자
			SetButtonUnChecked(ItemId.IDC_Superscript.ToString());

			// 아래 첨자
			SetButtonUnChecked(ItemId.IDC_Subscript.ToString());

			// 진하게
			SetButtonUnChecked(ItemId.IDC_Bold.ToString());

			// 예제 미리보기창
			DrawPreviewSlide();
		}
		#endregion PropertyDefaultBtn_Commanding

		#region ColorPicker_CurrentColorChanged
		/// <summary>
		/// Records the new color in this picker's field, with IDC_FontColor going to the text color
		/// and any other picker to the underline color. It then shows the color on the paired
		/// button and redraws.
		/// </summary>
		private void ColorPicker_CurrentColorChanged(object sender, EventArgs e)
		{
			ColorPicker picker = sender as ColorPicker;
			if (picker == null)
				return;

			// 색 저장
			if (picker.Id == ItemId.IDC_FontColor.ToString())
				m_TextColorInfo = picker.CurrentColor;
			else
				m_UnderlineColorInfo = picker.CurrentColor;

			// 색적용 버튼
			string buttonId = GetButtonID(picker.Id);
			if (!string.IsNullOrEmpty(buttonId))
				SetButtonColorInfo(buttonId, picker.CurrentColor);

			// 예제 미리보기창
			DrawPreviewSlide();
		}
		#endregion ColorPicker_CurrentColorChanged

		#region UnderlineStype_Commanding
		/// <summary>
		/// Choosing an underline style also turns underline on. The style index plus 2 is stored
		/// under IDC_Underline; for example, index 3 stores 5, which InitFontPropertyBtn turns back
		/// into index 3.
		/// </summary>
		private void UnderlineStype_Commanding(object sender, EventArgs e)
		{
			Combo combo = sender as Combo;
			if (combo == null)
				return;

			Button button = Find(ItemId.IDC_Underline.ToString(), true) as Button;
			if (button == null)
				return;

			ColorButton colorButton = Find(ItemId.IDC_UnderlineColorButton.ToString(), true) as ColorButton;
			if (colorButton == null)
				return;

			// 밑줄 버튼 체크
			button.IsChecked = true;

			// 밑줄 색 버튼 활성화
			colorButton.IsEnabled = true;

			// 밑줄 모양
			Set.SetUInt((int)ItemId.IDC_UnderlineStyle - 10, 9, (uint)(combo.SelectedIndex + 2));

			// 예제 미리보기창 재설정
			DrawPreviewSlide();
		}
		#endregion UnderlineStype_Commanding
		#endregion WindowMessageHandler

		/// <summary>
		/// 컨트롤 초기화
		/// </summary>
		private void InitCtrl()
		{
			// Selects the tab stored in Set. If the tab control is missing, neither tab is
			// initialized.
			Tab fontTab = Find(ItemId.IDC_FontStyleTab.ToString(), true) as Tab;
			if (fontTab == null)
				return;
			fontTab.SelectedIndex = (int)Set.GetUInt((int)ItemId.IDC_FontStyleTab);

			InitFontTab();
			InitParaTab();
		}

		/// <summary>
		/// Binder 설정
		/// </summary>
		private void SetupBinder()
		{
			SetupBinderFontTab();
			SetupBinderParaTab();
		}

		private void InitCommanding()
		{
			InitCommandingFontTab();
			InitCommandingParaTab();
		}

		private void EnableControls()
		{
			EnableControlsParaTab();
		}

		#region Custom메서드

		/// <summary>
		/// Hands this dialog to the preview control as its drawing interface and invalidates the
		/// control. GetPageImage then builds the page from the current Set values and color fields.
		/// </summary>
		private void DrawPreviewSlide()
		{
			HslPreviewFontPage hslPreview = Find("IDC_PreviewFont", true) as HslPreviewFontPage;
			if (hslPreview != null)
			{
				hslPreview.DrawPreviewIntf = this;
				hslPreview.InvalidateVisual();
			}
		}
		#endregion Custom메서드
	}
}
