/*
 * Fills the font and paragraph tabs of the dialog from the shared parameter set Set, ties their
 * controls to Set items, turns clicks into Set writes and renders the font preview bitmap.
 * Initialization goes through InitFontTab and InitParaTab, which copy Set values into controls.
 * The Binder methods then tie numeric, select and check controls to Set items, and the Commanding
 * methods attach handlers that route through the OnClicked helpers. Theme font names are
 * translated in both directions: InitFontNameCtrlData turns a stored theme typeface string into
 * its display title, and SetFontName turns a chosen title back before writing Set. The fields
 * m_ColorScheme, m_TextColorInfo and m_UnderlineColorInfo are shared by color setup, color events
 * and GetPageImage, so InitColorScheme has to run before any color picker is set up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Native;

namespace Hsl.Dlg
{
	using HslAppModule;
	using Hnc.Controls.Widgets;
	using Hnc.Office.Controls.Widgets;
	using Hnc.Office.Controls.Manager;
	using Hnc.Office.Controls;
	using Hnc.Office.Util;
	using Hnc.Office.Dlg;
	using Hsl.Define;
	using Hsl.Controls.Widget;
	

	partial class FontParaDlg
	{
		#region Init메서드

		/// <summary>
		/// 글꼴 탭 초기화
		/// </summary>
		private void InitFontTab()
		{
			// 색 구성표
			InitColorScheme();

			// 글꼴 크기
			InitFontSizeCombo(ItemId.IDC_Size.ToString());

			// 한글 글꼴
			// 영문 글꼴
			InitFontCombo();

			// 글꼴 속성
			InitFontPropertyBtn();

			// 글자 자간
			InitFontSizeCombo(ItemId.IDC_Kerning.ToString());

			// 글색 : 글꼴색 IDC_FontColor
			// 밑줄색 : IDC_UnderlineColor
			InitColorPicker(ItemId.IDC_FontColor.ToString());
			// The underline picker is set up after the font color picker. Each call loads its own
			// ColorInfo from Set and updates its own paired ColorButton, and both read
			// m_ColorScheme, which InitColorScheme loaded at the start of this method.
			InitColorPicker(ItemId.IDC_UnderlineColor.ToString());

		}

		/// <summary>
		/// 색 구성표 가져오기
		/// </summary>
		private void InitColorScheme()
		{
			m_ColorScheme = null;
			// m_ColorScheme is built from the IDC_ColorScheme sub-set of Set. InitColorPicker and
			// SetColorSchemeColorPicker read it back through GetColorScheme, so this must run
			// before either of them.
			HncParameterSetModule.HncParameterSet colorSchemeSet = Set.GetItemSet((int)ItemId.IDC_ColorScheme);
			m_ColorScheme = Hnc.Office.Util.ParameterSetUtil.ToColorScheme(colorSchemeSet);
		}

		/// <summary>
		/// 글꼴 크기 컨트롤 설정
		/// </summary>
		/// <param name="ctrlID">글꼴 크기에 해당하는 컨트롤ID</param>
		private void InitFontSizeCombo(string ctrlID)
		{
			// Serves both the size combo and the kerning combo, which get the same default size
			// list from the current frame's font helper. With no frame or helper the combo is left
			// empty and no error is raised.
			HslFrame hslCurrent = HslApp.Instance.Current;
			if (hslCurrent == null)
				return;
			HslTextFontHelper hslTextFontHelper = hslCurrent.GetTextFontHelper();
			if (hslTextFontHelper == null)
				return;

			// 폰트 사이즈 목록
			int[] fontSizes = hslTextFontHelper.GetDefaultFontSizes();

			// Each size becomes an item whose caption is the integer as text and whose value is
			// the same number as a float. For example, 12 gives caption "12" and value 12.0f. If
			// ctrlID names no SpinCombo, nothing is added.
			SpinCombo cbFontSize = Find(ctrlID, true) as SpinCombo;
			if (cbFontSize != null)
			{
				foreach (int fontSize in fontSizes)
				{
					cbFontSize.AddItem(new Data(fontSize.ToString(), null, (float)fontSize));
				}
			}
		}

		/// <summary>
		/// 글꼴 컨트롤 설정
		/// </summary>
		private void InitFontCombo()
		{
			// Fills the Korean, English and complex-script font combos. If the frame, the font
			// helper or either of the first two combos is missing, none of the three is filled.
			HslFrame hslCurrent = HslApp.Instance.Current;
			if (hslCurrent == null)
				return;
			HslTextFontHelper hslTextFontHelper = hslCurrent.GetTextFontHelper();
			if (hslTextFontHelper == null)
				return;
			IncSearchCombo comboKorean = Find(ItemId.IDC_Korean.ToString(), true) as IncSearchCombo;
			if (comboKorean == null)
				return;
			IncSearchCombo comboEnglish = Find(ItemId.IDC_English.ToString(), true) as IncSearchCombo;
			if (comboEnglish == null)
				return;
            Label kLabel;
            Label oLabel;


            // Normally the Korean combo gets East Asian fonts and the English combo gets Latin
            // fonts. Under the TFOffice option the lists are reversed, and the labels and Ids are
            // swapped with them.
            if (HslApp.Framework.IsOption("TFOffice") == false)
			{
				InitFontNameCtrl(comboKorean, hslTextFontHelper.GetEastAsianFonts());
				InitFontNameCtrl(comboEnglish, hslTextFontHelper.GetLatinFonts());
			}
			else
			{
                // Captions are exchanged only when both labels exist, so a layout that lacks one
                // of them keeps its original captions.
                kLabel = Find("IDC_KoreanLabel", true) as Label;
                oLabel = Find("IDC_EnglishLabel", true) as Label;
                if (kLabel != null && oLabel != null)
				{
					kLabel.Caption = HslApp.StringManager.GetString("IDS_EnglishFont");
                    oLabel.Caption = HslApp.StringManager.GetString("IDS_KoreanFont");
				}

                // After the swap, GetItemID inside InitFontNameCtrl, InitFontNameCtrlData and
                // SetFontName treats the first combo as the English one. The theme entries added
                // there therefore match the Latin list that combo now receives.
                comboKorean.Id = ItemId.IDC_English.ToString();
                comboEnglish.Id = ItemId.IDC_Korean.ToString();

				InitFontNameCtrl(comboKorean, hslTextFontHelper.GetLatinFonts());
				InitFontNameCtrl(comboEnglish, hslTextFontHelper.GetEastAsianFonts());
			}

			// The complex-script combo is optional. When it is absent, only the two main combos
			// are filled.
			IncSearchCombo fontCs = Find(ItemId.IDC_ComplexScript.ToString(), true) as IncSearchCombo;
			if (fontCs != null)
			{
				InitFontNameCtrl(fontCs, hslTextFontHelper.GetComplexFonts());
			}
		}

		/// <summary>
		/// 글꼴 컨트롤에 데이터 입력
		/// </summary>
		/// <param name="combo">글꼴 컨트롤</param>
		/// <param name="fontNames">글꼴 이름 리스트</param>
		private void InitFontNameCtrl(IncSearchCombo combo, List<KeyValuePair<string, bool>> fontNames)
		{
			// For the three known combo Ids, theme entries are added before the plain font list,
			// so the theme titles take the first indices of the list. Missing frame, helper or
			// font list manager returns before anything is added.
			HslFrame hslCurrent = HslApp.Instance.Current;
			if (hslCurrent == null)
				return;
			HslTextFontHelper hslTextFontHelper = hslCurrent.GetTextFontHelper();
			if (hslTextFontHelper == null)
				return;
			FontListInfoManager listInfo = (HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager;
			if (listInfo == null)
				return;

			if (combo == null)
				return;
			// The combo's Id decides which theme entries to add first. Any other Id returns before
			// the font list is added or a selection is made.
			int ctrlID = GetItemID(combo.Id);

			KeyValuePair<string, int> ret;
			switch (ctrlID)
			{
				// 한글
				case (int)ItemId.IDC_Korean:
					{
						// Each theme entry is shown as "title: resolved font" from
						// GetLocalFontName. Its icon comes from the image index returned with that
						// name, which is -1 when no frame or helper was available.
						ret = GetLocalFontName("IDS_EaTypefaceTitle", "IDS_MajorEaTypeface", false);
						combo.AddItem(new Data(ret.Key, listInfo.GetFontTypeImage(ret.Value), null));

						ret = GetLocalFontName("IDS_EaTypefaceBody", "IDS_MinorEaTypeface", false);
						combo.AddItem(new Data(ret.Key, listInfo.GetFontTypeImage(ret.Value), null));

						break;
					}
				// 영문 글꼴
				case (int)ItemId.IDC_English:
					{
						ret = GetLocalFontName("IDS_LatinTypefaceTitle", "IDS_MajorLatinTypeface", true);
						combo.AddItem(new Data(ret.Key, listInfo.GetFontTypeImage(ret.Value), null));

						ret = GetLocalFontName("IDS_LatinTypefaceBody", "IDS_MinorLatinTypeface", true);
						combo.AddItem(new Data(ret.Key, listInfo.GetFontTypeImage(ret.Value), null));

                        // The "use local font" entry for the English combo is added only without
                        // the TFOffice option. InitFontNameCtrlData and SetFontName recognise this
                        // entry by its resource text.
                        if (HslApp.Framework.IsOption("TFOffice") == false)
						{
							combo.AddItem(new Data(HslApp.ControlEngine.StringManager.GetString("IDS_UseLocalFont"), null, null));
						}
						break;
					}
				// CS 글꼴
				case (int)ItemId.IDC_ComplexScript:
					{
						// Complex-script theme entries carry only the resource title, with no
						// resolved font name and no icon.
						combo.AddItem(new Data(GetCsFontName("IDS_CsTypefaceTitle"), null, null));
						combo.AddItem(new Data(GetCsFontName("IDS_CsTypefaceBody"), null, null));

						break;
					}
				default:
					return;
			}

			// Each pair holds a font name and a flag, and both are passed to GetFontImageIndex to
			// choose the icon. A null list leaves only the theme entries in the combo.
			if (fontNames != null)
			{
				foreach (KeyValuePair<string, bool> fontName in fontNames)
				{
					combo.AddItem(new Data(fontName.Key, listInfo.GetFontTypeImage(hslTextFontHelper.GetFontImageIndex(fontName.Key, fontName.Value)), null));
				}
			}
			// The selection is set only after every item is present, because InitFontNameCtrlData
			// searches the items for the stored font name.
			InitFontNameCtrlData(combo);
		}

		/// <summary>
		/// 글꼴 컨트롤에 데이터 설정
		/// </summary>
		/// <param name="combo"> 글꼴 컨트롤</param>
		private void InitFontNameCtrlData(IncSearchCombo combo)
		{
			// Selects the combo entry that matches the font stored in Set under this combo's Id. A
			// missing item is treated as an empty name.
			if (combo == null)
				return;
			string fontName = "";
			int ctrlID = GetItemID(combo.Id);
			if (Set.ItemExist(ctrlID) == true)
				fontName = Set.GetString(ctrlID);
			string typefaceName = "";
			string minorTypefaceName = "";
			string typefaceNewName = "";
			string minorTypefaceNewName = "";
			// Becomes true only for the English combo, and only when its stored font equals the
			// stored Korean font. This is how Set represents the shared local font.
			bool isEastAsianUsingLocalFont = false;

			// 폰트 테마에 대한 결과 문자열을 정의
			switch (ctrlID)
			{
				// 한글 글꼴 체크	
				case (int)ItemId.IDC_Korean:
					{
						typefaceName = "IDS_MajorEaTypeface";
						minorTypefaceName = "IDS_MinorEaTypeface";
						typefaceNewName = "IDS_EaTypefaceTitle";
						minorTypefaceNewName = "IDS_EaTypefaceBody";
								
						break;
					}
				// 영문 글꼴 체크
				case (int)ItemId.IDC_English:
					{
						typefaceName = "IDS_MajorLatinTypeface";
						minorTypefaceName = "IDS_MinorLatinTypeface";
						typefaceNewName = "IDS_LatinTypefaceTitle";
						minorTypefaceNewName = "IDS_LatinTypefaceBody";

                        // Outside TFOffice, an English font equal to the Korean font is shown as
                        // the "use local font" entry. An empty English name never triggers this.
                        if (HslApp.Framework.IsOption("TFOffice") == false)
						{
							string koreanFontName = "";
							if (Set.ItemExist((int)ItemId.IDC_Korean))
								koreanFontName = Set.GetString((int)ItemId.IDC_Korean);
							if (string.IsNullOrEmpty(fontName) == false && fontName == koreanFontName)
								isEastAsianUsingLocalFont = true;

						}
						break;
					}
				// CS 글꼴 체크
				case (int)ItemId.IDC_ComplexScript:
					{
						typefaceName = "IDS_MajorCsTypeface";
						minorTypefaceName = "IDS_MinorCsTypeface";
						typefaceNewName = "IDS_CsTypefaceTitle";
						minorTypefaceNewName = "IDS_CsTypefaceBody";

						break;
					}
				default:
					return;
			}

			if (isEastAsianUsingLocalFont == true)
			{
				fontName = HslApp.ControlEngine.StringManager.GetString("IDS_UseLocalFont");
			}
			else
			{

				// Stored theme names are matched by prefix and replaced with their display titles.
				// For example, a stored name that starts with the IDS_MajorLatinTypeface text
				// becomes the IDS_LatinTypefaceTitle text, which FindStringFontCombo then finds at
				// the start of the "title: font" entry.
				string typeface = HslApp.ControlEngine.StringManager.GetString(typefaceName);
				string minorTypeface = HslApp.ControlEngine.StringManager.GetString(minorTypefaceName);
				if (fontName.IndexOf(typeface) == 0)
				{
					fontName = HslApp.ControlEngine.StringManager.GetString(typefaceNewName);
				}
				else if (fontName.IndexOf(minorTypeface) == 0)
				{
					fontName = HslApp.ControlEngine.StringManager.GetString(minorTypefaceNewName);
				}
			}

			// If no item starts with the name, the raw name is shown as text with an icon looked
			// up for it, so a font that is absent from the list is still displayed.
			combo.SelectedIndex = FindStringFontCombo(combo, fontName);
			if (combo.SelectedIndex == -1)
			{
				combo.Text = fontName;
				Hnc.Controls.Image imageCombo = null;

				HslFrame hslCurrent = HslApp.Instance.Current;
				if (hslCurrent != null)
				{
					HslTextFontHelper hslTextFontHelper = hslCurrent.GetTextFontHelper();
					if (hslTextFontHelper != null)
					{
						FontListInfoManager listInfo = (HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager;
						if (listInfo != null)
							imageCombo = listInfo.GetFontTypeImage(hslTextFontHelper.GetFontImageIndex(fontName, hslTextFontHelper.IsSafeFont(fontName)));
					}
				}
				// When the frame, helper or font list manager is missing, the combo image is set
				// to null instead of keeping an earlier one.
				combo.Image = imageCombo;
			}			 
		}

		/// <summary>
		/// 콤보에 해당 문자열과 같은 것이 있는지 확인후, 있으면 인덱스 번호를 리턴. 없으면 -1 리턴.
		/// </summary>
		/// <param name="combo"> 비교하려는 콤보 컨트롤</param>
		/// <param name="fontFaceName">비교할 문자열</param>
		private int FindStringFontCombo(IncSearchCombo combo, string fontFaceName)
		{
			// Returns the index of the first item whose caption begins with fontFaceName, so a
			// prefix match is accepted as well as an exact one. A theme title therefore selects
			// its "title: font" entry. A null combo or an empty name gives -1.
			if (combo == null)
				return -1;
			if (string.IsNullOrEmpty(fontFaceName))
				return -1;

			for (int i = 0; i < combo.ItemsCount; i++)
			{
				Data data = combo.GetItemAt(i);

				if (data.Caption.IndexOf(fontFaceName) == 0)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// 테마글꼴에 대한 리스트에 추가할 이름을 생성하고 글꼴 이미지 인덱스를 리턴.
		/// </summary>
		/// <param name="typefaceNameResID"> 테마 폰트 제목 string resource id</param>
		/// <param name="typeFaceID">테마 폰트 타입 string resource id</param>
		/// <param name="isLatin">영문인지 확인</param>
		private KeyValuePair<string, int> GetLocalFontName(string typefaceNameResID, string typeFaceID, bool isLatin)
		{
			// The title is fetched before the frame checks. Without a frame or helper, the caller
			// still gets the bare title, paired with image index -1.
			string typefaceName = HslApp.ControlEngine.StringManager.GetString(typefaceNameResID);

			HslFrame hslCurrent = HslApp.Instance.Current;
			if (hslCurrent == null)
				return new KeyValuePair<string, int>(typefaceName, -1);
			HslTextFontHelper hslTextFontHelper = hslCurrent.GetTextFontHelper();
			if (hslTextFontHelper == null)
				return new KeyValuePair<string, int>(typefaceName, -1);

			// The theme resource string is resolved to a concrete font and joined as "title:
			// font"; for example, title "T" and font "F" give "T: F". The icon index comes from
			// GetFontImageIndex, using the answer of IsSafeFont for that font.
			string typefaceFontName = GetLocalFontName(HslApp.ControlEngine.StringManager.GetString(typeFaceID), isLatin);
			string typefaceNewName = string.Format("{0}: {1}", typefaceName, typefaceFontName);

			return new KeyValuePair<string, int>(typefaceNewName, hslTextFontHelper.GetFontImageIndex(typefaceFontName, hslTextFontHelper.IsSafeFont(typefaceFontName)));
		}

		/// <summary>
		/// CS 글꼴 리스트에 추가할 글꼴 이름을 생성
		/// </summary>
		/// <param name="typefaceNameResID"> CS 폰트 제목 string resource id</param>
		private string GetCsFontName(string typefaceNameResID)
		{
			// Complex-script entries use the resource title alone. A format string with a single
			// placeholder returns that string unchanged.
			string typefaceName = HslApp.ControlEngine.StringManager.GetString(typefaceNameResID);
			string typefaceNewName = string.Format("{0}", typefaceName);
			return typefaceNewName;
		}

		/// <summary>
		/// 테마 폰트에 대한 로컬 폰트 이름 확인
		/// </summary>
		/// <param name="typefaceName"> 확인할 폰트 이름</param>
		/// <param name="isLatin">영문인지 확인</param>
		private string GetLocalFontName(string typefaceName, bool isLatin)
		{
			// Without a frame or helper, the name is returned as given. An empty name gives "",
			// and a name that is not a theme typeface passes through unchanged.
			HslFrame hslCurrent = HslApp.Instance.Current;
			if (hslCurrent == null)
				return typefaceName;
			HslTextFontHelper hslTextFontHelper = hslCurrent.GetTextFontHelper();
			if (hslTextFontHelper == null)
				return typefaceName;

			if (string.IsNullOrEmpty(typefaceName))
				return "";

			if (!hslTextFontHelper.IsFontSchemeTypeface(typefaceName))
				return typefaceName;

			// Theme typefaces are resolved with the IDC_FontLangID string from Set as the scheme
			// key, or with "" when that item is absent.
			string fontScheme = "";
			if (Set.ItemExist((int)ItemId.IDC_FontLangID))
				fontScheme = Set.GetString((int)ItemId.IDC_FontLangID);

			return hslTextFontHelper.GetFontSchemeTypeface(typefaceName, fontScheme, isLatin);
		}

		/// <summary>
		/// 글꼴 속성 버튼에 대한 체크 설정
		/// </summary>
		private void InitFontPropertyBtn()
		{
			// Copies each font property from Set into its toggle button or check. A property
			// absent from Set leaves its control in the state it was loaded with.
			Button buttonBold = Find(ItemId.IDC_Bold.ToString(), true) as Button;
			Button buttonItalic = Find(ItemId.IDC_Italic.ToString(), true) as Button;
			Button buttonUnderline = Find(ItemId.IDC_Underline.ToString(), true) as Button;
			Button buttonShadow= Find(ItemId.IDC_Shadow.ToString(), true) as Button;
			Button buttonEmboss= Find(ItemId.IDC_Emboss.ToString(), true) as Button;
			Button buttonStrikeout = Find(ItemId.IDC_Strikeout.ToString(), true) as Button;
			Button buttonDoubleStrikeout = Find(ItemId.IDC_DoubleStrikeout.ToString(), true) as Button;
			Button buttonSuperScript = Find(ItemId.IDC_Superscript.ToString(), true) as Button;
			Button buttonSubScript = Find(ItemId.IDC_Subscript.ToString(), true) as Button;
			Check checkSmallPowder = Find(ItemId.IDC_SmallCapitalization.ToString(), true) as Check;
			Check checkLargePowder = Find(ItemId.IDC_AllCapitalization.ToString(), true) as Check;


			// 진하게
			if (Set.ItemExist((int)ItemId.IDC_Bold))
			{
				// Only the stored value 1 checks the button, and any other value clears it. The
				// same rule applies to italic, shadow, emboss and the script buttons below.
				if ((int)Set.GetInt((int)ItemId.IDC_Bold) == 1)
				{
					buttonBold.IsChecked = true;
				}
				else
				{
					buttonBold.IsChecked = false;
				}
			}
			// 기울임
			if (Set.ItemExist((int)ItemId.IDC_Italic))
			{
				if ((int)Set.GetInt((int)ItemId.IDC_Italic) == 1)
				{
					buttonItalic.IsChecked = true;
				}
				else
				{
					buttonItalic.IsChecked = false;
				}
			}
			
			// 라인 종류
			ColorButton colorButton = Find(ItemId.IDC_UnderlineColorButton.ToString(), true) as ColorButton;
			// If either underline control is missing, the method returns here. The underline,
			// shadow, emboss, strikeout, script and capitalization controls then keep their loaded
			// state.
			if (colorButton == null)
				return;
			Combo comboUnderlineStyle = Find(ItemId.IDC_UnderlineStyle.ToString(), true) as Combo;
			if (comboUnderlineStyle == null)
				return;
			// 밑줄
			if (Set.ItemExist((int)ItemId.IDC_Underline))
			{
				// 밑줄 종류가 있으면
				if (Set.GetUInt((int)ItemId.IDC_Underline) >= 2)
				{
					// 라인 종류
					comboUnderlineStyle.SelectedIndex = ((int)Set.GetUInt((int)ItemId.IDC_Underline) - 2);
					// 밑줄 체크
					buttonUnderline.IsChecked = true;
					// 밑줄 색 활성화
					colorButton.IsEnabled = true;
				}
				else
				{
					// 밑줄 없으면 체크 해제
					buttonUnderline.IsChecked = false;
					// 밑줄 색 비활성화
					colorButton.IsEnabled = false;
				}
			}

			// 그림자
			if (Set.ItemExist((int)ItemId.IDC_Shadow))
			{
				if ((int)Set.GetInt((int)ItemId.IDC_Shadow) == 1)
				{
					buttonShadow.IsChecked = true;
				}
				else
				{
					buttonShadow.IsChecked = false;
				}
			}
			// 양각
			if (Set.ItemExist((int)ItemId.IDC_Emboss))
			{
				if ((int)Set.GetInt((int)ItemId.IDC_Emboss) == 1)
				{
					buttonEmboss.IsChecked = true;
				}
				else
				{
					buttonEmboss.IsChecked = false;
				}
			}

			// 취소선
			if (Set.ItemExist((int)ItemId.IDC_Strikeout))
			{
				// One Strikeout item drives both buttons: 1 checks single, 2 checks double, and
				// any other value clears both. At most one button of the pair ends up checked.
				if ((int)Set.GetInt((int)ItemId.IDC_Strikeout) == 1)
				{
					buttonStrikeout.IsChecked = true;
					buttonDoubleStrikeout.IsChecked = false;
				}
				else if ((int)Set.GetInt((int)ItemId.IDC_Strikeout) == 2)
				{
					buttonDoubleStrikeout.IsChecked = true;
					buttonStrikeout.IsChecked = false;
				}
				else
				{
					buttonDoubleStrikeout.IsChecked = false;
					buttonStrikeout.IsChecked = false;
				}
			}

			// 양의 지수
			if (Set.ItemExist((int)ItemId.IDC_Superscript))
			{
				if ((int)Set.GetInt((int)ItemId.IDC_Superscript) == 1)
				{
					buttonSuperScript.IsChecked = true;
				}
				else
				{
					buttonSuperScript.IsChecked = false;
				}
			}
			// 음의 지수
			if (Set.ItemExist((int)ItemId.IDC_Subscript))
			{
				if ((int)Set.GetInt((int)ItemId.IDC_Subscript) == 1)
				{
					buttonSubScript.IsChecked = true;
				}
				else
				{
					buttonSubScript.IsChecked = false;
				}
			}

			// Small and all capitals share the IDC_SmallCapitalization item: 1 checks small and 2
			// checks all. When the item is absent, both checks are put into the null third state.
			if (Set.ItemExist((int)ItemId.IDC_SmallCapitalization))
			{
				if ((int)Set.GetUInt((int)ItemId.IDC_SmallCapitalization) == 1)
				{
					checkSmallPowder.IsChecked = true;
				}
				else if ((int)Set.GetUInt((int)ItemId.IDC_SmallCapitalization) == 2)
				{
					checkLargePowder.IsChecked = true;
				}
				else
				{
					checkSmallPowder.IsChecked = false;
					checkLargePowder.IsChecked = false;
				}
			}
			else
			{
				checkSmallPowder.IsChecked = null;
				checkLargePowder.IsChecked = null;

			}
		}

		/// <summary>
		/// 테마에 설정된 색 구성표를 이용한 글색&밑줄색 컨트롤 설정
		/// </summary>
		/// <param name="id">글색이나 밑줄색 ID</param>
		private void InitColorPicker(string id)
		{
			// Sets up one picker. It applies the scheme palette, reads the picker's stored color
			// from Set, records it in the matching field and shows it on the paired ColorButton.
			ColorPicker colorPicker = Find(id, true) as ColorPicker;

			if (colorPicker != null)
			{
				SetColorSchemeColorPicker(colorPicker, GetColorScheme());

				ColorInfo colorInfo = null;
				bool isColorPickerSet = false;
				if (colorPicker.Id == ItemId.IDC_FontColor.ToString())
				{
					if (Set.ItemExist((int)ItemId.IDC_ColorSet))
					{
						// The loaded color is linked to the dialog's scheme and kept in
						// m_TextColorInfo. GetPageImage uses this field for the preview, and OnOK
						// writes it back to IDC_ColorSet.
						colorInfo = ParameterSetUtil.ToColorInfo(Set.GetItemSet((int)ItemId.IDC_ColorSet));
						if (colorInfo != null)
							colorInfo.ColorSchemeRef = GetColorScheme();
						m_TextColorInfo = colorInfo;
					}
				}
				else if (colorPicker.Id == ItemId.IDC_UnderlineColor.ToString())
				{
					if (Set.ItemExist((int)ItemId.IDC_UnderlinefillSet))
					{
						// The underline color is treated the same way and kept in
						// m_UnderlineColorInfo. OnClickedPropertyBtn checks this field to decide
						// whether to clear the underline color controls when underline is turned
						// on.
						colorInfo = ParameterSetUtil.ToColorInfo(Set.GetItemSet((int)ItemId.IDC_UnderlinefillSet));
						if (colorInfo != null)
							colorInfo.ColorSchemeRef = GetColorScheme();
						m_UnderlineColorInfo = colorInfo;
					}
				}

				// A picker Id with no paired button returns here, before the picker's current
				// color is assigned.
				string colorButtonId = GetButtonID(colorPicker.Id);
				if (string.IsNullOrEmpty(colorButtonId))
					return;

				// MainWnd에서 글색이나 면색에 값을 설정할 경우
				// 글색&면색 버튼 다이어로그에서는 글색&면섹에 대한 ColorPicker값을 초기화 하지만
				// ColorButton는 값을 넘기지 않았다.
				// 각 버튼에 글색&면색의 버튼값 설정
				if (isColorPickerSet == false)
				{
					// The picker and its button receive the loaded color. When Set had no color
					// item, colorInfo is still null and both are set to null.
					colorPicker.CurrentColor = colorInfo;
					SetButtonColorInfo(colorButtonId, colorPicker.CurrentColor);
				}
			}
		}

		/// <summary>
		/// 단락 탭 초기화
		/// </summary>
		private void InitParaTab()
		{
			// Alignment buttons and the line-spacing spin are set from Set. The text direction
			// read here becomes the baseline that OnOK compares against to decide whether left and
			// right alignment are swapped.
			InitParaAlignBtn();
			InitLineSpace();

			if (Set.ItemExist((int)ItemId.IDC_TextDirection))
				m_BeforeTextDirection = (int)Set.GetUInt((int)ItemId.IDC_TextDirection);

			// The indent spins switch to inches only for the en-US culture. Other cultures keep
			// the units from the layout.
			if (HslApp.Framework.GetCulture() == "en-US")
				InitIndentComboUnit();
		}

		/// <summary>
		/// 정렬 버튼 초기화
		/// </summary>
		private void InitParaAlignBtn()
		{
			// Each helper clears its whole button group before checking the one stored in Set.
			SetHAlignButtonCheck();
			SetVAlignButtonCheck();
		}

		/// <summary>
		/// 줄간격 초기화
		/// </summary>
		private void InitLineSpace()
		{
			// The stored line-spacing kind is used as the combo index. Values 0 and 1 configure
			// the value spin, and any other value leaves the spin untouched.
			int lineSpace = (int)Set.GetUInt((int)ItemId.IDC_LineSpace);
			InitLineSpaceSpinProperty(lineSpace);
		}

		/// <summary>
		/// 들여쓰기 컨트롤 단위 설정
		/// </summary>
		private void InitIndentComboUnit()
		{
			// Both spins must exist. If either is missing, neither unit is changed.
			Spin textFront = Find(ItemId.IDC_TextFront.ToString(), true) as Spin;
			if (textFront == null)
				return;
			Spin firstLineValue = Find(ItemId.IDC_FirstLineValue.ToString(), true) as Spin;
			if (firstLineValue == null)
				return;

			textFront.Unit = UnitType.INCH;
			firstLineValue.Unit = UnitType.INCH;
		}
		#endregion Init메서드

		#region Binder메서드

		private void SetupBinderFontTab()
		{
			// Binds the size spin to the IDC_Size item. When Set has no size item, the spin is
			// shown as don't-care instead of a value.
			INumberEditable spin = Find(ItemId.IDC_Size.ToString(), true) as INumberEditable;
			if (spin != null)
			{
				Binder.BindNumberEdit(spin, Set, (int)ItemId.IDC_Size, 10);
				// 값이 없을 때 및 두 개 이상의 글꼴 크기 값이 존재할 때 비활성화
				if (!Set.ItemExist((int)ItemId.IDC_Size))
					spin.IsDontCare = true;
			}

			INumberEditable spacing = Find(ItemId.IDC_Spacing.ToString(), true) as INumberEditable;
			if (spacing != null)
				Binder.BindNumberEdit(spacing, Set, (int)ItemId.IDC_Spacing, 10);

			INumberEditable kerning = Find(ItemId.IDC_Kerning.ToString(), true) as INumberEditable;
			ICheckable kerningcheck = null;
			if (kerning != null)
			{
				// A kerning amount above 0 checks the kerning checkbox. An amount of 0 or less
				// marks the spin as don't-care, which is the same state KerningCheck_Commanding
				// produces when the box is unchecked.
				Binder.BindNumberEdit(kerning, Set, (int)ItemId.IDC_Kerning, 10);
				if(Set.GetFloat((int)ItemId.IDC_Kerning) > 0)
				{
					kerningcheck = Find(ItemId.IDC_KerningCheck.ToString(), true) as ICheckable;
					if (kerningcheck != null)
						kerningcheck.IsChecked = true;
				}
				else
					kerning.IsDontCare = true;
			}

			// Normalize height is bound as a check. When the item is absent, the check shows the
			// null third state.
			ICheckable noamlHeight = Find(ItemId.IDC_NormalizeHeight.ToString(), true) as ICheckable;
			if (noamlHeight != null)
			{
				Binder.BindCheck(noamlHeight, Set, (int)ItemId.IDC_NormalizeHeight, false);
				if (!Set.ItemExist((int)ItemId.IDC_NormalizeHeight))
					noamlHeight.IsChecked = null;
			}
		}
		
		private void SetupBinderParaTab()
		{
			// Each Binder call ties a control to the Set item of the same ItemId. Controls that
			// are not found are skipped individually.
			ISelectEditable selectTextDirection = Find(ItemId.IDC_TextDirection.ToString(), true) as ISelectEditable;
			if (selectTextDirection != null)
			{
				Binder.BindSelect(selectTextDirection, Set, (int)ItemId.IDC_TextDirection, 6);
			}

			ISelectEditable selectLinespace = Find(ItemId.IDC_LineSpace.ToString(), true) as ISelectEditable;
			if (selectLinespace != null)
			{
				Binder.BindSelect(selectLinespace, Set, (int)ItemId.IDC_LineSpace, 9);
			}
			INumberEditable linespaceValue = Find(ItemId.IDC_LineSpaceValue.ToString(), true) as INumberEditable;
			if (linespaceValue != null)
			{
				Binder.BindNumberEdit(linespaceValue, Set, (int)ItemId.IDC_LineSpaceValue, 10);
			}

			INumberEditable paraTop = Find(ItemId.IDC_ParaTop.ToString(), true) as INumberEditable;
			if (paraTop != null)
			{
				Binder.BindNumberEdit(paraTop, Set, (int)ItemId.IDC_ParaTop, 10);
			}
			INumberEditable paraBottom = Find(ItemId.IDC_ParaBot.ToString(), true) as INumberEditable;
			if (paraBottom != null)
			{
				Binder.BindNumberEdit(paraBottom, Set, (int)ItemId.IDC_ParaBot, 10);
			}

			INumberEditable textFront = Find(ItemId.IDC_TextFront.ToString(), true) as INumberEditable;
			if (textFront != null)
			{
				Binder.BindNumberEdit(textFront, Set, (int)ItemId.IDC_TextFront, 10);
			}

			// The first-line kind is bound here. Whether its value spin is enabled is decided
			// separately in EnableControlsParaTab.
			ISelectEditable select = Find(ItemId.IDC_FirstLine.ToString(), true) as ISelectEditable;
			if (select != null)
			{
				Binder.BindSelect(select, Set, (int)ItemId.IDC_FirstLine, 9);
			}
			INumberEditable firstLine = Find(ItemId.IDC_FirstLineValue.ToString(), true) as INumberEditable;
			if (firstLine != null)
			{
				Binder.BindNumberEdit(firstLine, Set, (int)ItemId.IDC_FirstLineValue, 10);
			}
			// Hyphenation, hanging punctuation and word cut are bound as checks. Their null state
			// for absent items is set later, in EnableControlsParaTab.
			ICheckable hyphenation = Find(ItemId.IDC_Hyphenation.ToString(), true) as ICheckable;
			if (hyphenation != null)
			{
				Binder.BindCheck(hyphenation, Set, (int)ItemId.IDC_Hyphenation, false);
			}
			ICheckable hanging = Find(ItemId.IDC_HangingPunctuation.ToString(), true) as ICheckable;
			if (hanging != null)
			{
				Binder.BindCheck(hanging, Set, (int)ItemId.IDC_HangingPunctuation, false);
			}
			ICheckable wortCut = Find(ItemId.IDC_WordCutAllow.ToString(), true) as ICheckable;
			if (wortCut != null)
			{
				Binder.BindCheck(wortCut, Set, (int)ItemId.IDC_WordCutAllow, false);
			}

		}
		#endregion Binder메서드

		#region Commanding메서드
		/// <summary>
		/// Attaches handlers to the font-tab controls. A control that cannot be found simply gets
		/// no handler.
		/// </summary>
		private void InitCommandingFontTab()
		{
			// 한글 글꼴
			IncSearchCombo koreanFont = Find(ItemId.IDC_Korean.ToString(), true) as IncSearchCombo;
			if (koreanFont != null)
			{
				koreanFont.Commanding += new EventHandler(KoreanFont_Commanding);
			}
			// 영문 글꼴
			IncSearchCombo englishsFont = Find(ItemId.IDC_English.ToString(), true) as IncSearchCombo;
			if (englishsFont != null)
			{
				englishsFont.Commanding += new EventHandler(EnglishFont_Commanding);
			}
			// CS 글꼴
			IncSearchCombo csFont = Find(ItemId.IDC_ComplexScript.ToString(), true) as IncSearchCombo;
			if (csFont != null)
			{
				csFont.Commanding += new EventHandler(CSFont_Commanding);
			}
			// 글꼴 크기
			SpinCombo size = Find(ItemId.IDC_Size.ToString(), true) as SpinCombo;
			if (size != null)
			{
				size.Commanding += new EventHandler(Size_Commanding);
			}
			// 글자 자간
			Check kerningcheck = Find(ItemId.IDC_KerningCheck.ToString(), true) as Check;
			if (kerningcheck != null)
			{
				kerningcheck.Commanding += new EventHandler(KerningCheck_Commanding);
			}
			SpinCombo kerning = Find(ItemId.IDC_Kerning.ToString(), true) as SpinCombo;
			if (kerning != null)
			{
				kerning.Commanding += new EventHandler(kerningSpin_Commanding);
			}

			// 글꼴 기본속성 : Bold
			Button bold = Find(ItemId.IDC_Bold.ToString(), true) as Button;
			// Bold, italic and underline share PropertyGroupBtn_Commanding, which routes through
			// OnClickedPropertyBtn according to the button's Id.
			if (bold != null)
			{
				bold.Commanding += new EventHandler(PropertyGroupBtn_Commanding);
			}
			// 글꼴 기본속성 : Italic
			Button italic = Find(ItemId.IDC_Italic.ToString(), true) as Button;
			if (italic != null)
			{
				italic.Commanding += new EventHandler(PropertyGroupBtn_Commanding);
			}
			// 글꼴 기본속성 : Underline
			Button underline = Find(ItemId.IDC_Underline.ToString(), true) as Button;
			if (underline != null)
			{
				underline.Commanding += new EventHandler(PropertyGroupBtn_Commanding);
			}

			// 글꼴 효과 속성 : Shadow
			Button shadow = Find(ItemId.IDC_Shadow.ToString(), true) as Button;
			// Shadow and emboss share one handler that keeps them exclusive. The strikeout pair
			// and the script pair below follow the same pattern with their own handlers.
			if (shadow != null)
			{
				shadow.Commanding += new EventHandler(PropertyShadowBtn_Commanding);
			}
			// 글꼴 효과 속성 : Emboss
			Button emboss = Find(ItemId.IDC_Emboss.ToString(), true) as Button;
			if (emboss != null)
			{
				emboss.Commanding += new EventHandler(PropertyShadowBtn_Commanding);
			}

			// 글꼴 특수 속성 : Strikeout
			Button strikeout = Find(ItemId.IDC_Strikeout.ToString(), true) as Button;
			if (strikeout != null)
			{
				strikeout.Commanding += new EventHandler(PropertyStrikeoutBtn_Commanding);
			}
			// 글꼴 특수 속성 : DoubleStrikeout
			Button doubleStrikeout = Find(ItemId.IDC_DoubleStrikeout.ToString(), true) as Button;
			if (doubleStrikeout != null)
			{
				doubleStrikeout.Commanding += new EventHandler(PropertyStrikeoutBtn_Commanding);
			}

			// 글꼴 첨자 속성 : Superscript
			Button sup = Find(ItemId.IDC_Superscript.ToString(), true) as Button;
			if (sup != null)
			{
				sup.Commanding += new EventHandler(PropertyScriptBtn_Commanding);
			}
			// 글꼴 첨자 속성 : Subscript
			Button sub = Find(ItemId.IDC_Subscript.ToString(), true) as Button;
			if (sub != null)
			{
				sub.Commanding += new EventHandler(PropertyScriptBtn_Commanding);
			}

			// 기본 버튼
			Button defaultPropertyBtn = Find(ItemId.IDC_Default.ToString(), true) as Button;
			if (defaultPropertyBtn != null)
			{
				defaultPropertyBtn.Commanding += new EventHandler(PropertyDefaultBtn_Commanding);
			}

			// 글씨색
			ColorPicker fontColorPicker = Find(ItemId.IDC_FontColor.ToString(), true) as ColorPicker;
			// Both pickers use one handler, which tells them apart by Id to update either
			// m_TextColorInfo or m_UnderlineColorInfo.
			if (fontColorPicker != null)
			{
				fontColorPicker.CurrentColorChanged += new EventHandler(ColorPicker_CurrentColorChanged);
			}
			// 밑줄색
			ColorPicker underlineColorPicker = Find(ItemId.IDC_UnderlineColor.ToString(), true) as ColorPicker;
			if (underlineColorPicker != null)
			{
				underlineColorPicker.CurrentColorChanged += new EventHandler(ColorPicker_CurrentColorChanged);
			}

			// 밑줄 모양
			Combo lineStyle = Find(ItemId.IDC_UnderlineStyle.ToString(), true) as Combo;
			if (lineStyle != null)
			{
				lineStyle.Commanding += new EventHandler(UnderlineStype_Commanding);
			}

			// 대소문자 설정
			Check checkSmallPowder = Find(ItemId.IDC_SmallCapitalization.ToString(), true) as Check;
			if (checkSmallPowder != null)
			{
				checkSmallPowder.Commanding += new EventHandler(CapitalizationCheck_Commanding);
			}
			Check checkLargePowder = Find(ItemId.IDC_AllCapitalization.ToString(), true) as Check;
			if (checkLargePowder != null)
			{
				checkLargePowder.Commanding += new EventHandler(CapitalizationCheck_Commanding);
			}
			// Normalize height shares the capitalization handler, which has a separate branch for
			// this Id.
			Check checkHeight = Find(ItemId.IDC_NormalizeHeight.ToString(), true) as Check;
			if (checkHeight != null)
			{
				checkHeight.Commanding += new EventHandler(CapitalizationCheck_Commanding);
			}
		}
		

		/// <summary>
		/// Each alignment group shares one handler. The handler maps the clicked button's Id to the
		/// stored alignment values.
		/// </summary>
		private void InitCommandingParaTab()
		{
			// HAlign
			Button paraLeft = Find(ItemId.IDC_Paraleft.ToString(), true) as Button;
			if (paraLeft != null)
			{
				paraLeft.Commanding += new EventHandler(HAlignGroupBtn_Commanding);
			}
			Button paraCenter = Find(ItemId.IDC_Paracenter.ToString(), true) as Button;
			if (paraCenter != null)
			{
				paraCenter.Commanding += new EventHandler(HAlignGroupBtn_Commanding);
			}
			Button paraRight = Find(ItemId.IDC_Pararight.ToString(), true) as Button;
			if (paraRight != null)
			{
				paraRight.Commanding += new EventHandler(HAlignGroupBtn_Commanding);
			}
			Button paraBoth = Find(ItemId.IDC_Paraboth.ToString(), true) as Button;
			if (paraBoth != null)
			{
				paraBoth.Commanding += new EventHandler(HAlignGroupBtn_Commanding);
			}
			Button paraDistribution = Find(ItemId.IDC_Paradistribution.ToString(), true) as Button;
			if (paraDistribution != null)
			{
				paraDistribution.Commanding += new EventHandler(HAlignGroupBtn_Commanding);
			}

			// 세로정렬
			// VAlign
			Button paraFittop = Find(ItemId.IDC_ParaFitTop.ToString(), true) as Button;
			if (paraFittop != null)
			{
				paraFittop.Commanding += new EventHandler(VAlignGroupBtn_Commanding);
			}
			Button paraMiddle = Find(ItemId.IDC_Paramiddle.ToString(), true) as Button;
			if (paraMiddle != null)
			{
				paraMiddle.Commanding += new EventHandler(VAlignGroupBtn_Commanding);
			}
			Button paraBottom = Find(ItemId.IDC_Parabottom.ToString(), true) as Button;
			if (paraBottom != null)
			{
				paraBottom.Commanding += new EventHandler(VAlignGroupBtn_Commanding);
			}
			Button paraTopcenter = Find(ItemId.IDC_Paratopcenter.ToString(), true) as Button;
			if (paraTopcenter != null)
			{
				paraTopcenter.Commanding += new EventHandler(VAlignGroupBtn_Commanding);
			}
			Button paraMiddlecenter = Find(ItemId.IDC_Paramiddlecenter.ToString(), true) as Button;
			if (paraMiddlecenter != null)
			{
				paraMiddlecenter.Commanding += new EventHandler(VAlignGroupBtn_Commanding);
			}
			Button paraBottomcenter = Find(ItemId.IDC_Parabottomcenter.ToString(), true) as Button;
			if (paraBottomcenter != null)
			{
				paraBottomcenter.Commanding += new EventHandler(VAlignGroupBtn_Commanding);
			}

			// 줄간격
			Combo lineSpace = Find(ItemId.IDC_LineSpace.ToString(), true) as Combo;
			// Changing the line-spacing kind reconfigures the value spin and writes its new
			// starting value to Set.
			if (lineSpace != null)
			{
				lineSpace.Commanding += new EventHandler(LineSpaceCombo_Commanding);
			}

			// 위 간격
			Spin paraTop = Find(ItemId.IDC_ParaTop.ToString(), true) as Spin;
			// The top and bottom spacing spins share a handler that resets the matching space-type
			// item.
			if (paraTop != null)
			{
				paraTop.Commanding += new EventHandler(ParaSpacing_Commanding);
			}
			// 아래 간격
			Spin paraBot = Find(ItemId.IDC_ParaBot.ToString(), true) as Spin;
			if (paraBot != null)
			{
				paraBot.Commanding += new EventHandler(ParaSpacing_Commanding);
			}

			// 첫줄
			Combo firstLine = Find(ItemId.IDC_FirstLine.ToString(), true) as Combo;
			if (firstLine != null)
			{
				firstLine.Commanding += new EventHandler(FirstLineCombo_Commanding);
			}
		}

		#endregion Commanding메서드

		#region EnableControl메서드

		private void EnableControlsParaTab()
		{
			// 값이 없을 경우에도 활성화
			Spin firstLineValue = Find(ItemId.IDC_FirstLineValue.ToString(), true) as Spin;
			// The first-line value spin starts disabled. It is enabled only when IDC_FirstLine
			// exists and is nonzero, so index 0 of the first-line combo leaves it disabled.
			if (firstLineValue != null)
			{
				firstLineValue.IsEnabled = false;
				if (Set.ItemExist((int)ItemId.IDC_FirstLine) && Set.GetUInt((int)ItemId.IDC_FirstLine) != 0)
				{
					firstLineValue.IsEnabled = true;
				}
			}

			// Each paragraph check shows the null third state when Set has no item for it.
			Check hyphen = Find(ItemId.IDC_Hyphenation.ToString(), true) as Check;
			if (hyphen != null && !Set.ItemExist((int)ItemId.IDC_Hyphenation))
			{
				hyphen.IsChecked = null;
			}
			Check hanging = Find(ItemId.IDC_HangingPunctuation.ToString(), true) as Check;
			if (hanging != null && !Set.ItemExist((int)ItemId.IDC_HangingPunctuation))
			{
				hanging.IsChecked = null;
			}
			Check wordCut = Find(ItemId.IDC_WordCutAllow.ToString(), true) as Check;
			if (wordCut != null && !Set.ItemExist((int)ItemId.IDC_WordCutAllow))
			{
				wordCut.IsChecked = null;
			}
		}
		#endregion EnableControl메서드

		#region Custom메서드

		/// <summary>
		/// 컨트롤 ID에 맞는 ResID를 찾아서 return
		/// </summary>
		/// <param name="ctrlID">ID</param>
		private int GetItemID(string ctrlID)
		{
			// Maps control Id strings to ItemId numbers for the font combos and the buttons
			// handled in this dialog. Both capitalization checks map to IDC_SmallCapitalization
			// because they share one item. Any other Id, such as IDC_NormalizeHeight or
			// IDC_LineSpace, gives -1.
			switch (ctrlID)
			{
				case "IDC_Korean":
					return (int)ItemId.IDC_Korean;
				case "IDC_English":
					return (int)ItemId.IDC_English;
				case "IDC_ComplexScript":
					return (int)ItemId.IDC_ComplexScript;
				case "IDC_Bold":
					return (int)ItemId.IDC_Bold;
				case "IDC_Italic":
					return (int)ItemId.IDC_Italic;
				case "IDC_Underline":
					return (int)ItemId.IDC_Underline;
				case "IDC_Shadow":
					return (int)ItemId.IDC_Shadow;
				case "IDC_Emboss":
					return (int)ItemId.IDC_Emboss;
				case "IDC_Strikeout":
					return (int)ItemId.IDC_Strikeout;
				case "IDC_DoubleStrikeout":
					return (int)ItemId.IDC_DoubleStrikeout;
				case "IDC_Superscript":
					return (int)ItemId.IDC_Superscript;
				case "IDC_Subscript":
					return (int)ItemId.IDC_Subscript;
				case "IDC_Paracenter":
					return (int)ItemId.IDC_Paracenter;
				case "IDC_Paraleft":
					return (int)ItemId.IDC_Paraleft;
				case "IDC_Pararight":
					return (int)ItemId.IDC_Pararight;
				case "IDC_Paraboth":
					return (int)ItemId.IDC_Paraboth;
				case "IDC_Paradistribution":
					return (int)ItemId.IDC_Paradistribution;
				case "IDC_ParaFitTop":
					return (int)ItemId.IDC_ParaFitTop;
				case "IDC_Paramiddle":
					return (int)ItemId.IDC_Paramiddle;
				case "IDC_Parabottom":
					return (int)ItemId.IDC_Parabottom;
				case "IDC_Paratopcenter":
					return (int)ItemId.IDC_Paratopcenter;
				case "IDC_Paramiddlecenter":
					return (int)ItemId.IDC_Paramiddlecenter;
				case "IDC_Parabottomcenter":
					return (int)ItemId.IDC_Parabottomcenter;
				case "IDC_ParaTop":
					return (int)ItemId.IDC_ParaTop;
				case "IDC_ParaBot":
					return (int)ItemId.IDC_ParaBot;
				case "IDC_SmallCapitalization":
				case "IDC_AllCapitalization":
					return (int)ItemId.IDC_SmallCapitalization;
				default :
					return -1;
			}
		}

		/// <summary>
		/// 색 선택 컨트롤 ID에 맞는 색적용 버튼 ID를 찾아서 return
		/// </summary>
		/// <param name="pickerID">ID</param>
		private string GetButtonID(string pickerID)
		{
			// Pairs each color picker with the button that shows its color. Other Ids give "", and
			// callers then skip the button update.
			switch (pickerID)
			{
				case "IDC_FontColor":
					return "IDC_FontColorButton";
				case "IDC_UnderlineColor":
					return "IDC_UnderlineColorButton";
				default:
					return "";
			}
		}

		/// <summary>
		/// 글꼴 속성 버튼 클릭
		/// </summary>
		/// <param name="btn">클릭한 버튼</param>
		private void OnClickedPropertyBtn(Button btn)
		{
			// The handler treats IsChecked == true as turning the property off and writes 0. It
			// treats false as turning the property on.
			int buttonId = GetItemID(btn.Id);

			ColorButton colorButton = null;
			Combo combo = null;
			// Underline controls are looked up only for the underline button, because only that
			// button's branches use them.
			if (buttonId == (int)ItemId.IDC_Underline)
			{
                colorButton = Find(ItemId.IDC_UnderlineColorButton.ToString(), true) as ColorButton;
				combo = Find(ItemId.IDC_UnderlineStyle.ToString(), true) as Combo;
			}

			// 포함
			if (btn.IsChecked == true)
			{
				if (buttonId == (int)ItemId.IDC_Underline)
				{
					// Turning underline off writes 0 to the underline item, disables the color
					// button and clears the style selection.
					Set.SetUInt(buttonId, 9, 0);

					// 밑줄 체크 해제
					if (colorButton != null)
						colorButton.IsEnabled = false;
					if (combo != null)
						combo.SelectedIndex = -1;
				}
				else
				{
					Set.SetInt(buttonId, 5, 0);
				}
				return;
			}
					
			// 미포함
			switch (buttonId)
			{
				case (int)ItemId.IDC_Bold:
				case (int)ItemId.IDC_Italic:
				case (int)ItemId.IDC_Shadow:
				case (int)ItemId.IDC_Emboss:
					// The flag properties store 1 when turned on. An Id outside this switch writes
					// nothing.
					Set.SetInt(buttonId, 5, 1);
					break;
				case (int)ItemId.IDC_Underline:
					// Turning underline on stores 2, which is style index 0 because stored value
					// minus 2 gives the index. The style combo is set to index 0 to match.
					Set.SetUInt(buttonId, 9, 2);

					// 밑줄 색이 있을 경우 설정이 되어있고(m_underlineColorInfo)
					// 색이 없을 경우 글색에 대한 색(m_colorInfo)이 설정 되어 있는지 검사한 후,
					// 두 값 중 하나라도 설정되어 있으면 밑줄 색 버튼은 활성화 한다. 
					if (colorButton != null)
					{						
						colorButton.IsEnabled = true;
						// 두 값 모두 설정되어 있지 않으면(MainWnd에서 설정하거나 이전에 설정된 것이 없을 경우)
						// 밑줄, 색 설정 컨트롤에 각각 값을 NULL로 설정 한다
						if (m_UnderlineColorInfo == null)
						{
							// With no underline color recorded, both the button and the picker are
							// cleared, so neither shows an earlier color.
							colorButton.ColorInfo = null;
							ColorPicker colorPicker = Find(ItemId.IDC_UnderlineColor.ToString(), true) as ColorPicker;
							if (colorPicker != null)
								colorPicker.CurrentColor = null;							
						}
					}
					if (combo != null)
						combo.SelectedIndex = 0;
					break;
			}
		}

		/// <summary>
		/// 수평 정렬 버튼 클릭
		/// </summary>
		/// <param name="btn">클릭한 버튼</param>
		private void OnClickedHAlignBtn(Button btn)
		{
			// Stores the alignment code for the clicked button into IDC_ParaDataHAlignment, then
			// redraws the group from Set. An unknown Id keeps the default 1, the same code as
			// left. OnOK swaps codes 1 and 2 when the text direction changes.
			int buttonId = GetItemID(btn.Id);
			int hAlign = 1;

			switch (buttonId)
			{
				case (int)ItemId.IDC_Paraleft:
					hAlign = 1;
					break;
				case (int)ItemId.IDC_Paracenter:
					hAlign = 4;
					break;
				case (int)ItemId.IDC_Pararight:
					hAlign = 2;
					break;
				case (int)ItemId.IDC_Paraboth:
					hAlign = 256;
					break;
				case (int)ItemId.IDC_Paradistribution:
					hAlign = 512;
					break;
			}
			
			Set.SetInt((int)ItemId.IDC_ParaDataHAlignment, 5, hAlign);

			// 수평정렬 버튼 체크
			SetHAlignButtonCheck();
		}

		/// <summary>
		/// 수직 정렬 버튼 클릭
		/// </summary>
		/// <param name="btn">클릭한 버튼</param>
		private void OnClickedVAlignBtn(Button btn)
		{
			// Top, middle and bottom each have a plain button and a centered button, and both
			// variants write the same vertical code. Only IDC_Anchorcenter, set to 1 or 0, tells
			// them apart; for example, middle-center writes 32 with anchor 1. An unknown Id falls
			// back to 8 with anchor 0.
			int buttonId = GetItemID(btn.Id);
			bool center = false;
			int vAlign = 8;

			switch (buttonId)
			{
				case (int)ItemId.IDC_ParaFitTop:
					vAlign = 8;
					break;
				case (int)ItemId.IDC_Paramiddle:
					vAlign = 32;
					break;
				case (int)ItemId.IDC_Parabottom:
					vAlign = 16;
					break;
				case (int)ItemId.IDC_Paratopcenter:
					vAlign = 8;
					center = true;
					break;
				case (int)ItemId.IDC_Paramiddlecenter:
					vAlign = 32;
					center = true;
					break;
				case (int)ItemId.IDC_Parabottomcenter:
					vAlign = 16;
					center = true;
					break;
			}

			Set.SetInt((int)ItemId.IDC_TextVAlignment, 5, vAlign);
			if (center)
				Set.SetInt((int)ItemId.IDC_Anchorcenter, 5, 1);
			else
				Set.SetInt((int)ItemId.IDC_Anchorcenter, 5, 0);

			// 수직정렬 버튼 체크
			SetVAlignButtonCheck();
		}

		/// <summary>
		/// 줄간격 속성에 따른 프로퍼티 설정 초기화
		/// </summary>
		/// <param name="index">줄간격 값</param>
		private void InitLineSpaceSpinProperty(int index)
		{
			// Configures the line-spacing value spin for one spacing kind. Index 0 gives a
			// multiple from 0 to 9.99 in steps of 0.1, starting at 1. Index 1 gives an exact value
			// from 0 to 1584 in steps of 1. Any other index leaves the spin as it is.
			Spin lineSpace = Find(ItemId.IDC_LineSpaceValue.ToString(), true) as Spin;
			if (lineSpace == null)
				return;
			// 배수 줄간격
			if (index == 0)
			{
				lineSpace.Precision = 2;
				lineSpace.Min = 0;
				lineSpace.Max = 9.99;
				lineSpace.Unit = UnitType.PT;
				lineSpace.Increase = 0.1;
				lineSpace.BaseUnit = 1.0;
				lineSpace.Value = 1;
			}
			//실제 값 줄간격
			else if (index == 1)
			{
				lineSpace.Precision = 1;
				lineSpace.Min = 0;
				lineSpace.Max = 1584;
				lineSpace.Increase = 1;
				lineSpace.BaseUnit = 72;
				lineSpace.Unit = UnitType.MM;
				// The exact starting value scales the font size by 2460/2048. For example, size 12
				// gives 2460 * 12 / 2048 = 14.41. With no size item the value starts at 38.
				if (Set.ItemExist((int)ItemId.IDC_Size))
				{
					float font_size = Set.GetFloat((int)ItemId.IDC_Size);
					lineSpace.Value = 2460 * font_size / 2048;
				}
				else
					lineSpace.Value = 38;
			}
		}

		private void SetHAlignButtonCheck()
		{
			// All five horizontal buttons are unchecked first, so at most one ends up checked.
			// With no alignment item, all of them stay unchecked.
			Button btnParaleft = Find(ItemId.IDC_Paraleft.ToString(), true) as Button;
			if (btnParaleft != null)
				btnParaleft.IsChecked = false;
			Button btnParaCenter = Find(ItemId.IDC_Paracenter.ToString(), true) as Button;
			if (btnParaCenter != null)
				btnParaCenter.IsChecked = false;
			Button btnParaRight = Find(ItemId.IDC_Pararight.ToString(), true) as Button;
			if (btnParaRight != null)
				btnParaRight.IsChecked = false;
			Button btnParaBoth = Find(ItemId.IDC_Paraboth.ToString(), true) as Button;
			if (btnParaBoth != null)
				btnParaBoth.IsChecked = false;
			Button btnParaDistribution = Find(ItemId.IDC_Paradistribution.ToString(), true) as Button;
			if (btnParaDistribution != null)
				btnParaDistribution.IsChecked = false;

			if (Set.ItemExist((int)ItemId.IDC_ParaDataHAlignment))
			{
				// The stored integer is cast to HslDef.TextHAlignment. A value that matches none
				// of the five cases leaves every button unchecked.
				HslDef.TextHAlignment alignType = (HslDef.TextHAlignment)Set.GetInt((int)ItemId.IDC_ParaDataHAlignment);
				switch (alignType)
				{
					case HslDef.TextHAlignment.TextAlignLeft:
						btnParaleft.IsChecked = true;
						break;
					case HslDef.TextHAlignment.TextAlignHCenter:
						btnParaCenter.IsChecked = true;
						break;
					case HslDef.TextHAlignment.TextAlignRight:
						btnParaRight.IsChecked = true;
						break;
					case HslDef.TextHAlignment.TextAlignShare:
						btnParaBoth.IsChecked = true;
						break;
					case HslDef.TextHAlignment.TextAlignEven:
						btnParaDistribution.IsChecked = true;
						break;
				}
			}			
		}

		private void SetVAlignButtonCheck()
		{
			// The six vertical buttons are cleared the same way before the stored alignment is
			// applied.
			Button btnParaFItTop = Find(ItemId.IDC_ParaFitTop.ToString(), true) as Button;
			if(btnParaFItTop != null) 
				btnParaFItTop.IsChecked = false;
			Button btnParaMiddle = Find(ItemId.IDC_Paramiddle.ToString(), true) as Button;
			if (btnParaMiddle != null)
				btnParaMiddle.IsChecked = false;
			Button btnParaBottom = Find(ItemId.IDC_Parabottom.ToString(), true) as Button;
			if (btnParaBottom != null)
				btnParaBottom.IsChecked = false;
			Button btnParaTopCenter = Find(ItemId.IDC_Paratopcenter.ToString(), true) as Button;
			if (btnParaTopCenter != null)
				btnParaTopCenter.IsChecked = false;
			Button btnParaMiddleCenter = Find(ItemId.IDC_Paramiddlecenter.ToString(), true) as Button;
			if (btnParaMiddleCenter != null)
				btnParaMiddleCenter.IsChecked = false;
			Button btnParaBottomCenter = Find(ItemId.IDC_Parabottomcenter.ToString(), true) as Button;
			if (btnParaBottomCenter != null)
				btnParaBottomCenter.IsChecked = false;

			if (Set.ItemExist((int)ItemId.IDC_TextVAlignment))
			{
				HslDef.TextVAlignment alignType = (HslDef.TextVAlignment)Set.GetInt((int)ItemId.IDC_TextVAlignment);

				switch (alignType)
				{
					// An Anchorcenter value of 1 selects the centered variant of the matched row,
					// and any other value selects the plain one.
					case HslDef.TextVAlignment.TextAlignTop:
						if (Set.GetInt((int)ItemId.IDC_Anchorcenter) == 1)
							btnParaTopCenter.IsChecked = true;
						else
							btnParaFItTop.IsChecked = true;
						break;
					case HslDef.TextVAlignment.TextAlignVCenter:
						if (Set.GetInt((int)ItemId.IDC_Anchorcenter) == 1)
							btnParaMiddleCenter.IsChecked = true;
						else
							btnParaMiddle.IsChecked = true;
						break;
					case HslDef.TextVAlignment.TextAlignBottom:
						if (Set.GetInt((int)ItemId.IDC_Anchorcenter) == 1)
							btnParaBottomCenter.IsChecked = true;
						else
							btnParaBottom.IsChecked = true;
						break;
				}
			}
		}

		/// <summary>
		/// 버튼 체크 해제
		/// </summary>
		/// <param name="buttonID">버튼 ID</param>
		private void SetButtonUnChecked(string buttonID)
		{

			// Records whether the button was checked, so that IDC_ShadowChanged is raised only
			// when a checked shadow button is actually cleared.
			bool checkChanged = false;

			Button button = Find(buttonID, true) as Button;
			if (button != null)
			{
				if (button.IsChecked == true)
				{
					checkChanged = true;
				}
				button.IsChecked = false;
			}

			int ctrlID = GetItemID(buttonID);
			// 0 is written to the button's item even when the button itself was not found. For the
			// double strikeout button, this writes its own IDC_DoubleStrikeout item.
			Set.SetInt(ctrlID, 5, 0);
			if (checkChanged && ctrlID == (int)ItemId.IDC_Shadow)
			{
				Set.SetInt((int)ItemId.IDC_ShadowChanged, 5, 1);
			}

			// 밑줄 
			if(ctrlID == (int)ItemId.IDC_Underline)
			{
				ColorButton colorButton = Find(ItemId.IDC_UnderlineColorButton.ToString(), true) as ColorButton;
				if(colorButton != null)
				   colorButton.IsEnabled = false;
				Combo combo = Find(ItemId.IDC_UnderlineStyle.ToString(), true) as Combo;
				if (combo != null)
					combo.SelectedIndex = -1 ;
			}

		}

		/// <summary>
		/// 색표현을 위한 ColorPicker에 ColorScheme 설정 및 색상 선택 초기화
		/// </summary>
		/// <param name="colorPicker">색 설정 컨트롤</param>
		/// <param name="colorScheme">색 구성표</param>
		private void SetColorSchemeColorPicker(ColorPicker colorPicker, ColorScheme colorScheme)
		{
			// Gives the picker the scheme and a default palette of ten scheme entries: two text,
			// two background and six accent slots, each defined only by its scheme style.
			if (colorPicker == null)
				return;
			colorPicker.ColorScheme = colorScheme;

			ColorInfo[] colorInfos = 
				{
					new ColorInfo(ColorSchemeStyle.Texts1, null, null, null),
					new ColorInfo(ColorSchemeStyle.Backgrounds1, null, null, null),
					new ColorInfo(ColorSchemeStyle.Texts2, null, null, null), 
					new ColorInfo(ColorSchemeStyle.Backgrounds2, null, null, null), 
					new ColorInfo(ColorSchemeStyle.Accent1, null, null, null), 
					new ColorInfo(ColorSchemeStyle.Accent2, null, null, null), 
					new ColorInfo(ColorSchemeStyle.Accent3, null, null, null), 
					new ColorInfo(ColorSchemeStyle.Accent4, null, null, null), 
					new ColorInfo(ColorSchemeStyle.Accent5, null, null, null), 
					new ColorInfo(ColorSchemeStyle.Accent6, null, null, null), 
				};
			colorPicker.SetDefaultPaletteColors(colorInfos, null);
		}

		/// <summary>
		/// 색적용 버튼에 ColorPicker에서 선택한 색 적용
		/// </summary>
		/// <param name="buttonID">색적용 버튼 ID</param>
		/// <param name="colorInfo">설정할 색상 구성표</param>
		private void SetButtonColorInfo(string buttonID, ColorInfo colorInfo)
		{
			// A missing button is skipped. A null colorInfo clears the button's color.
			ColorButton button = Find(buttonID, true) as ColorButton;
			if (button == null)
				return;
			button.ColorInfo = colorInfo;
		}

		/// <summary>
		/// 색 구성표 값 반환 함수
		/// </summary>
		private ColorScheme GetColorScheme()
		{
			// Returns the scheme loaded by InitColorScheme, which is null before that call.
			return m_ColorScheme;
		}

		/// <summary>
		/// 색 구성표 값 설정 함수
		/// </summary>
		private void SetColorScheme(ColorScheme coloScheme)
		{
			// Replaces the shared scheme. Pickers already set up keep the scheme they were given.
			m_ColorScheme = null;
			m_ColorScheme = coloScheme;
		}

		/// <summary>
		/// 글꼴 설정 함수
		/// </summary>
		/// <param name="combo"> 글꼴 컨트롤</param>
		private void SetFontName(IncSearchCombo combo)
		{
			// Works in the reverse direction of InitFontNameCtrlData: turns the combo's current
			// text into the font string stored in Set under the combo's Id. An unknown Id returns
			// without writing anything.
			if (combo == null)
				return;
			int ctrlID = GetItemID(combo.Id);
			string typefaceName = "";
			string minorTypefaceName = "";
			string typeFaceNewName = "";
			string minorTypeFaceNewName = "";
			switch (ctrlID)
			{
				// 한글 글꼴 체크	
				case (int)ItemId.IDC_Korean:
					{
						typefaceName = "IDS_MajorEaTypeface";
						minorTypefaceName = "IDS_MinorEaTypeface";
						typeFaceNewName = "IDS_EaTypefaceTitle";
						minorTypeFaceNewName = "IDS_EaTypefaceBody";

						break;
					}
				// 영문 글꼴 체크
				case (int)ItemId.IDC_English:
					{
						typefaceName = "IDS_MajorLatinTypeface";
						minorTypefaceName = "IDS_MinorLatinTypeface";
						typeFaceNewName = "IDS_LatinTypefaceTitle";
						minorTypeFaceNewName = "IDS_LatinTypefaceBody";
						break;
					}
				// CS 글꼴 체크
				case (int)ItemId.IDC_ComplexScript:
					{
						typefaceName = "IDS_MajorCsTypeface";
						minorTypefaceName = "IDS_MinorCsTypeface";
						typeFaceNewName = "IDS_CsTypefaceTitle";
						minorTypeFaceNewName = "IDS_CsTypefaceBody";
						break;
					}
				default:
					return;
			}

			// 선택된 줄이 있는 경우
			// 영문 공통 테마폰트를 선택했는지 확인.
			string strFaceName = "";
			bool useLocalFont = false;

			string typefaceNewString = HslApp.ControlEngine.StringManager.GetString(typeFaceNewName);
			string minorTypefaceNewString = HslApp.ControlEngine.StringManager.GetString(minorTypeFaceNewName);
			string localFontName = HslApp.ControlEngine.StringManager.GetString("IDS_UseLocalFont");
			// Display titles map back to theme resource strings by prefix. For example, text
			// starting with the IDS_EaTypefaceTitle string stores the IDS_MajorEaTypeface string.
			// The local-font entry only sets a flag, and any other text is stored as typed.
			if (combo.Text.IndexOf(typefaceNewString) == 0)
			{
				strFaceName = HslApp.ControlEngine.StringManager.GetString(typefaceName);
			}
			else if (combo.Text.IndexOf(minorTypefaceNewString) == 0)
			{
				strFaceName = HslApp.ControlEngine.StringManager.GetString(minorTypefaceName);
			}
			else if (combo.Text.IndexOf(localFontName) == 0)
			{
				useLocalFont = true;
			}
			else
			{
				strFaceName = combo.Text;
			}
			

			// 선택된 글꼴을 글꼴 속성에 저장
			if (useLocalFont == true)
			{
                // The local-font entry stores the current Korean font under this Id, which
                // recreates the equal-names rule InitFontNameCtrlData uses to show that entry.
                // Under TFOffice nothing is written.
                if (HslApp.Framework.IsOption("TFOffice") == false)
				{
					Set.SetString(ctrlID, Set.GetString((int)ItemId.IDC_Korean));
				}
			}
			else
			{
				Set.SetString(ctrlID, strFaceName);
			}

			// 한글 글꼴의 경우 영문글꼴이 공통 테마 폰트인 경우에는 한글 글꼴의 이름으로 설정해 준다.
			if (ctrlID == (int)ItemId.IDC_Korean)
			{
			   // When the Korean font changes while the English combo shows the local-font entry,
			   // the English item is updated too, so the two names stay equal.
			   IncSearchCombo englishCtrl = Find(ItemId.IDC_English.ToString(), true) as IncSearchCombo;
			   if (englishCtrl != null)
			   {
				   if (englishCtrl.Text == localFontName)
					   Set.SetString((int)ItemId.IDC_English, strFaceName);
			   }
			}
		}

		#region IHslDrawPreviewFontPage 인터페이스

		public Hnc.Controls.Image GetPageImage(double width, double height)
		{
			// Returns null for a zero width or height, or when the frame, image manager or font
			// helper is missing.
			if (width == 0 || height == 0)
				return null;

			HslFrame hslCurrent = HslApp.Instance.Current;
			if (hslCurrent == null)
				return null;
			HslUIImageManager hslUIImageManger = hslCurrent.GetUIImageManager();
			if (hslUIImageManger == null)
				return null;
			HslTextFontHelper hslTextFontHelper = hslCurrent.GetTextFontHelper();
			if (hslTextFontHelper == null)
				return null;

			// 글꼴 크기
			float fontSize = 32f;
			// Font size defaults to 32 when Set has no size item. Each flag below is true only
			// when its item exists and equals 1.
			if (Set.ItemExist((int)ItemId.IDC_Size))
			{
				fontSize = Set.GetFloat((int)ItemId.IDC_Size);
			}
			// 진하게
			bool bold = false;
			if (Set.ItemExist((int)ItemId.IDC_Bold) && Set.GetInt((int)ItemId.IDC_Bold) == 1)
			{
				bold = true;
			}
			
			// 기울임
			bool italic = false;
			if (Set.ItemExist((int)ItemId.IDC_Italic) && Set.GetInt((int)ItemId.IDC_Italic) == 1)
			{
				italic = true;
			}

			// 위 첨자
			bool supscript = false;
			if (Set.ItemExist((int)ItemId.IDC_Superscript) && Set.GetInt((int)ItemId.IDC_Superscript) == 1)
			{
				supscript = true;
			}
			
			// 아래 첨자
			 bool subscript = false;
			 if (Set.ItemExist((int)ItemId.IDC_Subscript) && Set.GetInt((int)ItemId.IDC_Subscript) == 1)
			 {
				 subscript = true;
			 }

			// 그림자
			bool shadow = false;
			if (Set.ItemExist((int)ItemId.IDC_Shadow) && Set.GetInt((int)ItemId.IDC_Shadow) == 1)
			{
				shadow = true;
			}

			// 양각
			bool emboss = false;
			if (Set.ItemExist((int)ItemId.IDC_Emboss) && Set.GetInt((int)ItemId.IDC_Emboss) == 1)
			{
				emboss = true;
			}

			// 실선 취소선 
			bool strikeout = false;

			// 이중선 취소선
			bool doubleStrikeout = false;

			// One item drives both strike flags: 1 means single and 2 means double.
			if (Set.ItemExist((int)ItemId.IDC_Strikeout))
			{
				if (Set.GetInt((int)ItemId.IDC_Strikeout) == 1)
				{
					strikeout = true;
				}
				else if (Set.GetInt((int)ItemId.IDC_Strikeout) == 2)
				{
					doubleStrikeout = true;
				}
			}

			// 대소문자 설정
			int smallPowder = 0;
			// The capitalization value is passed on as stored: 1 for small capitals, 2 for all
			// capitals, and 0 when OnOK has cleared both.
			if (Set.ItemExist((int)ItemId.IDC_SmallCapitalization))
			{
				smallPowder = (int)Set.GetUInt((int)ItemId.IDC_SmallCapitalization);
			}

			// 문자간격을 글자의 높이에 맞춤
			bool normalizeHeight = false;
			if (Set.ItemExist((int)ItemId.IDC_NormalizeHeight) && Set.GetInt((int)ItemId.IDC_NormalizeHeight) == 1)
			{
				normalizeHeight = true;
			}

			// 밑줄
			int underlineType = 0;
			// Only values of 2 or more count as an underline style and are passed on. A value of 0
			// or 1 gives 0.
			if (Set.ItemExist((int)ItemId.IDC_Underline))
			{
				int underlineTypeValue = Set.GetInt((int)ItemId.IDC_Underline);
				// 2 이상의 값이 밑줄
				if (underlineTypeValue >= 2)
				{
					underlineType = underlineTypeValue;

				}
			}

			string typefaceMajor = "";
			string typefaceMinor = "";
			// Theme typefaces are resolved here with an empty scheme key, unlike the combo
			// entries, which use IDC_FontLangID. Plain names pass through unchanged.
			if (Set.ItemExist((int)ItemId.IDC_English))
			{
				string str = Set.GetString((int)ItemId.IDC_English);

				if (hslTextFontHelper.IsFontSchemeTypeface(str))
				{
					typefaceMajor = hslTextFontHelper.GetFontSchemeTypeface(str, "", true);			// 영문
				}
				else
				{
					typefaceMajor = str;
				}

			}
			if (Set.ItemExist((int)ItemId.IDC_Korean))
			{
				string str = Set.GetString((int)ItemId.IDC_Korean);

				if (hslTextFontHelper.IsFontSchemeTypeface(str))
				{
					typefaceMinor = hslTextFontHelper.GetFontSchemeTypeface(str, "", false);            // 동아시아
				}
				else
				{
					typefaceMinor = str;
				}
			}
			


			// 영문 글꼴 : typefaceMajor, 한글 글꼴 : typefaceMinor
			string localFontName = HslApp.ControlEngine.StringManager.GetString("IDS_UseLocalFont");
			// An empty or local-font English face is replaced by the Korean face, so the English
			// font slot of the page uses the Korean font.
			if (string.IsNullOrEmpty(typefaceMajor) == true || typefaceMajor == localFontName)
			{
					typefaceMajor = typefaceMinor;
			}
			string englishPreviewString = "";
			// The local preview string stays empty under TFOffice.
			if (HslApp.Framework.IsOption("TFOffice") == false)
			{
				englishPreviewString = HslApp.ControlEngine.StringManager.GetString("IDS_FontPreviewLocalString");
			}
			string koreanPreviewString = HslApp.ControlEngine.StringManager.GetString("IDS_FontPreviewEnglishString");

#region Byte를 Color로 변환하기


			// The RGB bytes are packed into one uint in R, G, B order with a zero top byte. On a
			// little-endian machine, R=255, G=128, B=0 gives 0x000080FF. A missing text color
			// gives 0.
			uint testFontColor = 0;
			byte[] colorbyteText = new byte[4];
			if (m_TextColorInfo == null)
			{
				colorbyteText[0] = 0;
				colorbyteText[1] = 0;
				colorbyteText[2] = 0;
				colorbyteText[3] = 0;
			}
			else
			{				
				colorbyteText[0] = (byte)(m_TextColorInfo.Argb.R);
				colorbyteText[1] = (byte)(m_TextColorInfo.Argb.G);
				colorbyteText[2] = (byte)(m_TextColorInfo.Argb.B);
				colorbyteText[3] = 0;
			
			}
			testFontColor = BitConverter.ToUInt32(colorbyteText, 0);


			uint testUnderlineColor = 0;
			byte[] colorbyteUnderline = new byte[4];

			// The underline color falls back to the text color, and to 0 when neither color is
			// recorded.
			if (m_UnderlineColorInfo == null)
			{
				if (m_TextColorInfo == null)
				{
					colorbyteUnderline[0] = 0;
					colorbyteUnderline[1] = 0;
		            colorbyteUnderline[2] = 0;
					colorbyteUnderline[3] = 0;
				}
				else
				{
                    colorbyteUnderline[0] = (byte)(m_TextColorInfo.Argb.R);
                    colorbyteUnderline[1] = (byte)(m_TextColorInfo.Argb.G);
                    colorbyteUnderline[2] = (byte)(m_TextColorInfo.Argb.B);
				}
			}
			else
			{
                colorbyteUnderline[0] = (byte)(m_UnderlineColorInfo.Argb.R);
                colorbyteUnderline[1] = (byte)(m_UnderlineColorInfo.Argb.G);
                colorbyteUnderline[2] = (byte)(m_UnderlineColorInfo.Argb.B);
			}
			colorbyteUnderline[3] = 0;
			testUnderlineColor = BitConverter.ToUInt32(colorbyteUnderline, 0);

#endregion Byte를 Color로 변환하기

			// The font page is drawn into a GDI+ bitmap of the requested size, with width and
			// height truncated to integers, through the device context of a Graphics object on
			// that bitmap.
			System.Drawing.Bitmap testBitmap = new System.Drawing.Bitmap((int)width, (int)height);
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(testBitmap);



			Hnc.Controls.Image imageretsource = null;
			if (hslUIImageManger.GetFontPage(g.GetHdc(), (int)width, (int)height,
											englishPreviewString, koreanPreviewString, typefaceMinor, typefaceMajor,
											fontSize, testFontColor, testUnderlineColor, bold, italic, supscript, subscript,
											shadow, emboss, strikeout, doubleStrikeout, smallPowder,
                                            normalizeHeight, underlineType) == true)
			{
				// The device context is released before the Graphics object is used again and
				// before the bitmap is exported.
				g.ReleaseHdc();
				g.Flush();

                // GetHbitmap creates a GDI handle that the WPF copy does not own. The handle is
                // therefore deleted right after CreateBitmapSourceFromHBitmap has copied the
                // pixels.
                IntPtr hBitmap = testBitmap.GetHbitmap();
                System.Windows.Media.Imaging.BitmapSource wpfBitmap = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                       hBitmap,
                       IntPtr.Zero,
                       System.Windows.Int32Rect.Empty,
                       System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());

                NativeMethods.DeleteObject(hBitmap);


                // Freezing makes the BitmapSource immutable before it is wrapped, so it can be
                // shared across threads.
                wpfBitmap.Freeze();

				imageretsource = new Hnc.Controls.Image(Engine, wpfBitmap);
			}

			// The bitmap and the Graphics object are disposed whether or not GetFontPage
			// succeeded. If it failed, the result is null.
			testBitmap.Dispose();
			testBitmap = null;

			g.Dispose();
			g = null;


			return imageretsource;
		}
		#endregion

		#endregion Custom메서드
	}
}
