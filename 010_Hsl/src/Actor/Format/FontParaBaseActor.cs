/*
 * Converts between the engine's nested font/paragraph parameter set and the flat key layout of the
 * font-paragraph dialog, and cleans up the engine set before it is applied. ToDlgSet reads the
 * text, list and paragraph subsets in that order, because the text's font size and the list's
 * round-off value feed the later spacing and line-gap conversions. ToEngineSet rebuilds fresh
 * subsets from the dialog keys and undoes the same conversions. The tab number set by each
 * subclass constructor is static, shared by all instances, and written under DlgTabKey.
 */
using System.Text;
using HncParameterSetModule;
using HslAppModule;
using Hnc.Office.Dlg;
using Hsl.Define;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// 字体段落的对话框基类，提供使用字体对话框和使用段落对话框的参数转换
    /// </summary>
    class FontParaBaseActor : HslDlgActor
	{
        // 引擎参数集的子集
        private const int EngineParagraphSetKey = 16384;
        private const int EngineTextSetKey = 16385;
        private const int EngineThemeSetKey = 16386;
        private const int EngineDirectionSetKey = 16387;
        private const int EngineListSetKey = 16389;

        // 参数集类型
        private const int TextSetId = 619;
        private const int ParagraphSetId = 624;
        private const int ListSetId = 629;
        private const int LineSpaceSetId = 618;
        private const int ValueSetId = 645;
        private const int DirectionSetId = 643;

        // 文字方向
        private const int DirectionKey = 16384;

        // 文字
        private const int TextBoldKey = 16385;
        private const int TextItalicKey = 16386;
        private const int TextUnderlineKey = 16388;
        private const int TextShadowKey = 16389;
        private const int TextEmbossKey = 16390;
        private const int TextEngraveKey = 16391;
        private const int TextOutlineKey = 16392;
        private const int TextStrikeoutKey = 16394;
        private const int TextFontSizeKey = 16395;
        private const int TextLanguageKey = 16399;
        private const int TextAsiaFontKey = 16402;
        private const int TextWestFontKey = 16403;
        private const int TextComplexFontKey = 16404;
        private const int TextFontOffsetKey = 16413;
        private const int TextSpacingSetKey = 16414;
        private const int TextFontSizeTypeKey = 16415;
        private const int TextColorTypeKey = 16417;
        private const int TextColorIndexKey = 16418;
        private const int TextBaseFontSizeKey = 16421;

        // 类型与值
        private const int ValueTypeKey = 16384;
        private const int ValueKey = 16385;

        // 段落
        private const int ParaAlignmentKey = 16385;
        private const int ParaFirstLineKey = 16387;
        private const int ParaIndentLeftKey = 16388;
        private const int ParaLineSpaceSetKey = 16390;
        private const int ParaHangingPunctKey = 16393;
        private const int ParaLatinWrapKey = 16394;
        private const int ParaWordWrapKey = 16395;
        private const int ParaGridAlignKey = 16397;

        // 行距
        private const int SpaceBeforeKey = 16385;
        private const int SpaceAfterKey = 16386;
        private const int SpaceBeforeUnitKey = 16387;
        private const int SpaceAfterUnitKey = 16388;
        private const int LineGapSetKey = 16389;

        // 项目编号
        private const int ListStartKey = 16385;
        private const int ListTypeKey = 16401;
        private const int ListRoundOffKey = 16406;

        // 对话框参数
        private const int DlgTabKey = 0;
        private const int DlgFontSizeKey = 1;
        private const int DlgWestFontKey = 2;
        private const int DlgAsiaFontKey = 3;
        private const int DlgComplexFontKey = 4;
        private const int DlgCharSpacingKey = 5;
        private const int DlgFontOffsetKey = 7;
        private const int DlgBoldKey = 8;
        private const int DlgItalicKey = 9;
        private const int DlgUnderlineKey = 10;
        private const int DlgStrikeoutKey = 11;
        private const int DlgOutlineKey = 12;
        private const int DlgShadowKey = 13;
        private const int DlgEmbossKey = 15;
        private const int DlgEngraveKey = 16;
        private const int DlgColorTypeKey = 23;
        private const int DlgColorIndexKey = 25;
        private const int DlgUIKey = 26;
        private const int DlgThemeKey = 27;
        private const int DlgDirectionTypeKey = 28;
        private const int DlgDirectionKey = 29;
        private const int DlgFontSizeTypeKey = 30;
        private const int DlgLanguageKey = 31;
        private const int DlgGridAlignKey = 43;
        private const int DlgLineSpaceTypeKey = 44;
        private const int DlgLineSpaceKey = 45;
        private const int DlgSpaceBeforeKey = 46;
        private const int DlgSpaceAfterKey = 47;
        private const int DlgIndentLeftKey = 48;
        private const int DlgFirstLineTypeKey = 49;
        private const int DlgFirstLineKey = 50;
        private const int DlgWordWrapKey = 51;
        private const int DlgLatinWrapKey = 52;
        private const int DlgHangingPunctKey = 53;
        private const int DlgAlignmentKey = 54;
        private const int DlgListStartKey = 55;
        private const int DlgListTypeKey = 56;
        private const int DlgRoundOffKey = 57;
        private const int DlgSpaceBeforeUnitKey = 58;
        private const int DlgSpaceAfterUnitKey = 59;

        /// <summary>
        /// Static, so every instance shares one value: the constructor of whichever subclass ran
        /// last decides what ToDlgSet writes under DlgTabKey.
        /// </summary>
        static private int m_tabNumber { get; set; }

		public FontParaBaseActor(int tabNumber) { m_tabNumber = tabNumber; }

		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
            return new FontDlgParameterSetConvert(0, this.SetId);
		}

		/// <summary>
		/// Keeps emboss and engrave from both being on. Emboss is checked first, so if both are
		/// nonzero engrave is removed and emboss survives; the second test then finds no engrave. A
		/// missing text subset leaves the set untouched.
		/// </summary>
		protected override void OnUpdateEngineSet(HncParameterSet engineSet)
		{
            HncParameterSet textSet = engineSet.GetItemSet(EngineTextSetKey);
			if (textSet == null)
				return;
            if (textSet.ItemExist(TextEmbossKey) && textSet.GetUInt(TextEmbossKey) != 0)
                textSet.RemoveItem(TextEngraveKey);
            if (textSet.ItemExist(TextEngraveKey) && textSet.GetUInt(TextEngraveKey) != 0)
                textSet.RemoveItem(TextEmbossKey);
		}

        #region class FontDlgParameterSetConvert
        /// <summary>
        /// Converter used by every FontParaBaseActor, built with dialog set id 0 and the actor's
        /// SetId as the engine set id.
        /// </summary>
        private class FontDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;
            public FontDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// True only when the key exists and holds a non-null-typed value. Branches that must
            /// tell an absent key, which they default, from a null-typed one, which they skip, test
            /// ItemExist and GetItemType separately instead.
            /// </summary>
            private static bool HasValue(HncParameterSet set, int key)
            {
                return set.ItemExist(key) && set.GetItemType(key) != HslParameterValueType.HPVT_null;
            }

            /// <summary>
            /// Copies one paragraph gap (before or after) from the engine's line-space subset into
            /// the dialog. A missing gap key writes 0, a null-typed one writes nothing, and a gap
            /// without a unit key is copied as is with no unit written.
            /// </summary>
            private static void SetSpaceToDlg(HncParameterSet dlgSet, HncParameterSet lineSpaceSet, int spaceKey, int unitKey, int dlgSpaceKey, int dlgUnitKey, float fontSize)
            {
                if (!lineSpaceSet.ItemExist(spaceKey))
                {
                    dlgSet.SetFloat(dlgSpaceKey, 10, 0.0f);
                    return;
                }
                if (lineSpaceSet.GetItemType(spaceKey) == HslParameterValueType.HPVT_null)
                    return;

                float space = lineSpaceSet.GetFloat(spaceKey);
                if (!lineSpaceSet.ItemExist(unitKey))
                {
                    dlgSet.SetFloat(dlgSpaceKey, 10, space);
                    return;
                }

                // The unit is written first and, on the converted branch, overwritten with 0. When
                // the unit is 1 but fontSize is not positive, neither branch runs, so the dialog
                // receives the unit but no gap value.
                int unit = (int)lineSpaceSet.GetUInt(unitKey);
                dlgSet.SetUInt(dlgUnitKey, 9, unit);
                if (unit != 1)
                {
                    dlgSet.SetFloat(dlgSpaceKey, 10, space);
                }
                else if (fontSize > 0)
                {
                    // 行数换算为磅值
                    space = 2460f * fontSize / 2048f * space;
                    dlgSet.SetFloat(dlgSpaceKey, 10, space / 100f);
                    dlgSet.SetUInt(dlgUnitKey, 9, 0);
                }
            }

            /// <summary>
            /// Builds a new dialog set from the engine set. With no current frame or no UI helper,
            /// it returns a set holding nothing. Otherwise it attaches the UI set, theme and
            /// direction subsets, then copies text, list and paragraph values. Along the way it
            /// converts the sign-encoded first-line indent, the inverted grid flag, percent spacing
            /// and line gaps into dialog form.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                HslFrame frame = HslApp.Instance.Current;
                if (frame == null)
                    return dlgSet;

                HslUIHelper uiHelper = frame.GetUIHelper();
                if (uiHelper == null)
                    return dlgSet;

                HncParameterSet uiSet = uiHelper.GetParameterSet(ParameterType.UI, -1, -1);
                dlgSet.SetItemSet(DlgUIKey, uiSet);

                // Theme and direction subsets are attached whole rather than copied key by key;
                // ToEngineSet passes the theme back the same way.
                if (engineSet.ItemExist(EngineThemeSetKey))
                {
                    HncParameterSet themeSet = engineSet.GetItemSet(EngineThemeSetKey);
                    dlgSet.SetItemSet(DlgThemeKey, themeSet);
                }

                if (engineSet.ItemExist(EngineDirectionSetKey))
                {
                    HncParameterSet directionSet = engineSet.GetItemSet(EngineDirectionSetKey);
                    // The whole direction subset goes under DlgDirectionTypeKey, and its inner
                    // subset under DirectionKey, if present, also goes under DlgDirectionKey.
                    // ToEngineSet reads back only the latter and rewraps it.
                    dlgSet.SetItemSet(DlgDirectionTypeKey, directionSet);
                    if (directionSet != null && engineSet.ItemExist(DirectionKey))
                    {
                        HncParameterSet splitenSet = directionSet.GetItemSet(DirectionKey);
                        if (splitenSet != null)
                            dlgSet.SetItemSet(DlgDirectionKey, splitenSet);
                    }
                }

                // 文字
                HncParameterSet textSet = engineSet.GetItemSet(EngineTextSetKey);
                // Written even when the text subset is absent.
                dlgSet.SetUInt(DlgTabKey, 6, FontParaBaseActor.m_tabNumber);

                // Stays 0 when neither size key has a value, which disables both the percent
                // spacing conversion and the gap conversion in SetSpaceToDlg.
                float fontSize = 0.0f;
				if (textSet != null)
				{
                    HncParameterSet spacingSet = textSet.GetItemSet(TextSpacingSetKey);
                    // Font names and styles are copied only when present and non-null, so a
                    // null-typed item leaves the dialog key unset.
                    if (HasValue(textSet, TextWestFontKey))
                        dlgSet.SetString(DlgWestFontKey, textSet.GetString(TextWestFontKey));
                    if (HasValue(textSet, TextAsiaFontKey))
                        dlgSet.SetString(DlgAsiaFontKey, textSet.GetString(TextAsiaFontKey));
                    if (HasValue(textSet, TextComplexFontKey))
                        dlgSet.SetString(DlgComplexFontKey, textSet.GetString(TextComplexFontKey));
					if (HasValue(textSet, TextFontSizeKey))
					{
                        fontSize = textSet.GetFloat(TextFontSizeKey);
						dlgSet.SetFloat(DlgFontSizeKey, 10, fontSize);
					}
                    // A base font size, when present, replaces the size used for the spacing and
                    // gap conversions. The dialog's DlgFontSizeKey keeps the TextFontSizeKey value
                    // read above.
                    if (HasValue(textSet, TextBaseFontSizeKey))
                        fontSize = textSet.GetFloat(TextBaseFontSizeKey);
                    if (HasValue(textSet, TextFontOffsetKey))
						dlgSet.SetFloat(DlgFontOffsetKey, 10, textSet.GetFloat(TextFontOffsetKey));
					if (HasValue(textSet, TextBoldKey))
						dlgSet.SetInt(DlgBoldKey, 5, textSet.GetInt(TextBoldKey));
					if (HasValue(textSet, TextItalicKey))
						dlgSet.SetInt(DlgItalicKey, 5, textSet.GetInt(TextItalicKey));
					if (HasValue(textSet, TextUnderlineKey))
						dlgSet.SetUInt(DlgUnderlineKey, 9, textSet.GetUInt(TextUnderlineKey));
                    if (HasValue(textSet, TextStrikeoutKey))
						dlgSet.SetInt(DlgStrikeoutKey, 5, textSet.GetInt(TextStrikeoutKey));
					if (HasValue(textSet, TextOutlineKey))
						dlgSet.SetInt(DlgOutlineKey, 5, textSet.GetInt(TextOutlineKey));
					if (HasValue(textSet, TextShadowKey))
						dlgSet.SetInt(DlgShadowKey, 5, textSet.GetInt(TextShadowKey));
					if (HasValue(textSet, TextEmbossKey))
						dlgSet.SetInt(DlgEmbossKey, 5, textSet.GetInt(TextEmbossKey));
					if (HasValue(textSet, TextEngraveKey))
						dlgSet.SetInt(DlgEngraveKey, 5, textSet.GetInt(TextEngraveKey));
					if (HasValue(textSet, TextColorTypeKey))
						dlgSet.SetUInt(DlgColorTypeKey, 9, textSet.GetInt(TextColorTypeKey));
					if (HasValue(textSet, TextColorIndexKey))
						dlgSet.SetInt(DlgColorIndexKey, 5, textSet.GetInt(TextColorIndexKey));

					// 字间距
					if (spacingSet != null)
					{
						// Both type and value must exist: if either is missing the spacing shows
						// 0, and if either is null-typed nothing is written.
						if (spacingSet.ItemExist(ValueKey) && spacingSet.ItemExist(ValueTypeKey))
						{
							if (spacingSet.GetItemType(ValueKey) != HslParameterValueType.HPVT_null && spacingSet.GetItemType(ValueTypeKey) != HslParameterValueType.HPVT_null)
							{
                                int spacingType = (int)spacingSet.GetUInt(ValueTypeKey);
                                float spacing = spacingSet.GetFloat(ValueKey);
								// Type 0 values are treated as percentages only when between -80
								// and 80, nonzero, and with a known font size. Any other value is
								// copied unchanged, including type 0 outside that range. Example:
								// 10 at font size 12 gives 1.2, then 1.25 after 0.05 is added away
								// from zero; -10 gives -1.25.
								if (spacingType == 0 && spacing >= -80 && spacing <= 80 && spacing != 0 && fontSize > 0)
								{
									// 百分比换算为磅值
									spacing = (float)(spacing / 100.0 * fontSize);
									if (spacing < 0)
										spacing = (float)(spacing - 0.05);
									else
										spacing = (float)(spacing + 0.05);
								}
                                // The spacing type itself is not passed to the dialog; ToEngineSet
                                // always writes type 1.
                                dlgSet.SetFloat(DlgCharSpacingKey, 10, spacing);
							}
						}
						else
						{
                            dlgSet.SetFloat(DlgCharSpacingKey, 10, 0.0f);
						}
					}
					if (HasValue(textSet, TextLanguageKey))
						dlgSet.SetString(DlgLanguageKey, textSet.GetString(TextLanguageKey));
				}

                // 项目编号
                HncParameterSet listSet = engineSet.GetItemSet(EngineListSetKey);
                // roundOff comes from the list subset and later adjusts the type 0 line gap, so
                // the list must be read before the paragraph.
                int roundOff = 0;
				if (listSet != null)
				{
                    if (listSet.ItemExist(ListStartKey))
                        dlgSet.SetInt(DlgListStartKey, 5, listSet.GetInt(ListStartKey));
                    if (listSet.ItemExist(ListTypeKey))
                        dlgSet.SetInt(DlgListTypeKey, 5, listSet.GetInt(ListTypeKey));
                    if (listSet.ItemExist(ListRoundOffKey))
                    {
                        roundOff = (int)listSet.GetUInt(ListRoundOffKey);
                        dlgSet.SetUInt(DlgRoundOffKey, 9, roundOff);
                    }
				}

                // 段落
                HncParameterSet paraSet = engineSet.GetItemSet(EngineParagraphSetKey);
                // With no paragraph subset, alignment, indents, wrap flags, grid and all spacing
                // are left unset in the dialog.
                if (paraSet != null)
                {
                    if (HasValue(paraSet, ParaAlignmentKey))
                        dlgSet.SetInt(DlgAlignmentKey, 5, paraSet.GetInt(ParaAlignmentKey));

                    // Pattern used below: an absent key writes the dialog's default (0 here), a
                    // null-typed key writes nothing, and a present value is copied.
                    if (paraSet.ItemExist(ParaIndentLeftKey))
                    {
                        if (paraSet.GetItemType(ParaIndentLeftKey) != HslParameterValueType.HPVT_null)
                            dlgSet.SetFloat(DlgIndentLeftKey, 10, paraSet.GetFloat(ParaIndentLeftKey));
                    }
                    else
                        dlgSet.SetFloat(DlgIndentLeftKey, 10, 0.0f);

                    // 首行缩进：1 缩进，2 悬挂
                    if (paraSet.ItemExist(ParaFirstLineKey))
                    {
                        if (paraSet.GetItemType(ParaFirstLineKey) != HslParameterValueType.HPVT_null)
                        {
                            // The engine stores one signed value; the dialog gets a type plus a
                            // magnitude. Example: -24 becomes type 2 with 24, 18 becomes type 1
                            // with 18, and 0 becomes type 0 with 0. An absent key writes type 0
                            // but no value.
                            float firstLine = paraSet.GetFloat(ParaFirstLineKey);
                            if (firstLine > 0)
                                dlgSet.SetUInt(DlgFirstLineTypeKey, 9, 1);
                            else if (firstLine < 0)
                            {
                                dlgSet.SetUInt(DlgFirstLineTypeKey, 9, 2);
                                firstLine *= -1;
                            }
                            else
                                dlgSet.SetUInt(DlgFirstLineTypeKey, 9, 0);
                            dlgSet.SetFloat(DlgFirstLineKey, 10, firstLine);
                        }
                    }
                    else
                        dlgSet.SetUInt(DlgFirstLineTypeKey, 9, 0);

                    // Word wrap and latin wrap default to 1 when absent; hanging punctuation gets
                    // no default.
                    if (paraSet.ItemExist(ParaWordWrapKey))
                    {
                        if (paraSet.GetItemType(ParaWordWrapKey) != HslParameterValueType.HPVT_null)
                            dlgSet.SetUInt(DlgWordWrapKey, 9, paraSet.GetUInt(ParaWordWrapKey));
                    }
                    else
                        dlgSet.SetUInt(DlgWordWrapKey, 9, 1);

                    if (HasValue(paraSet, ParaHangingPunctKey))
                        dlgSet.SetUInt(DlgHangingPunctKey, 9, paraSet.GetUInt(ParaHangingPunctKey));

                    if (paraSet.ItemExist(ParaLatinWrapKey))
                    {
                        if (paraSet.GetItemType(ParaLatinWrapKey) != HslParameterValueType.HPVT_null)
                            dlgSet.SetUInt(DlgLatinWrapKey, 9, paraSet.GetUInt(ParaLatinWrapKey));
                    }
                    else
                        dlgSet.SetUInt(DlgLatinWrapKey, 9, 1);

                    // The grid flag is inverted between the two layouts: engine 1 becomes dialog
                    // 0, any other engine value becomes 1, and an absent key also gives 1.
                    if (paraSet.ItemExist(ParaGridAlignKey))
                    {
                        if (paraSet.GetItemType(ParaGridAlignKey) != HslParameterValueType.HPVT_null)
                        {
                            if (paraSet.GetUInt(ParaGridAlignKey) == 1)
                                dlgSet.SetUInt(DlgGridAlignKey, 6, 0);
                            else
                                dlgSet.SetUInt(DlgGridAlignKey, 6, 1);
                        }
                    }
                    else
                        dlgSet.SetUInt(DlgGridAlignKey, 6, 1);

                    // 行距与段间距
                    HncParameterSet lineSpaceSet = paraSet.GetItemSet(ParaLineSpaceSetKey);
                    // The line gap and the before/after gaps all live in the line-space subset;
                    // without it, none of them reaches the dialog.
                    if (lineSpaceSet != null)
                    {
                        HncParameterSet lineGapSet = lineSpaceSet.GetItemSet(LineGapSetKey);
                        // A null-typed type leaves gapType at -1, which matches neither branch
                        // below, so no line-gap value is written. A missing type or value counts
                        // as 0.
                        int gapType = -1;
                        float gapValue = -1f;
                        if (lineGapSet != null)
                        {
                            if (lineGapSet.ItemExist(ValueTypeKey))
                            {
                                if (lineGapSet.GetItemType(ValueTypeKey) != HslParameterValueType.HPVT_null)
                                {
                                    gapType = (int)lineGapSet.GetUInt(ValueTypeKey);
                                    dlgSet.SetUInt(DlgLineSpaceTypeKey, 9, gapType);
                                }
                            }
                            else
                            {
                                gapType = 0;
                                dlgSet.SetUInt(DlgLineSpaceTypeKey, 9, gapType);
                            }

                            if (lineGapSet.ItemExist(ValueKey))
                            {
                                if (lineGapSet.GetItemType(ValueKey) != HslParameterValueType.HPVT_null)
                                    gapValue = lineGapSet.GetFloat(ValueKey);
                            }
                            else
                                gapValue = 0f;

                            // Only values at or above HTEXTEDIT_MINLINEGAP are shown. Type 0
                            // stores MINLINEGAP plus the gap times 100, so the dialog gets (value
                            // - MINLINEGAP) / 100: MINLINEGAP + 150 shows as 1.5. Type 1 is copied
                            // unchanged, and other types write nothing.
                            if (gapValue >= HslDef.HTEXTEDIT_MINLINEGAP)
                            {
                                if (gapType == 0)
                                {
                                    // A nonzero roundOff is taken off in thousandths of the
                                    // offset: with offset 150 and roundOff 5, (150 * 1000 - 5) /
                                    // 1000 = 149.995, shown as 1.49995. ToEngineSet adds it back.
                                    if (roundOff != 0)
                                    {
                                        gapValue = (gapValue - HslDef.HTEXTEDIT_MINLINEGAP) * 1000f;
                                        gapValue -= roundOff;
                                        gapValue = gapValue / 1000f + HslDef.HTEXTEDIT_MINLINEGAP;
                                    }
                                    float lineGap = (gapValue - HslDef.HTEXTEDIT_MINLINEGAP) / 100f;
                                    dlgSet.SetFloat(DlgLineSpaceKey, 10, lineGap);
                                }
                                else if (gapType == 1)
                                    dlgSet.SetFloat(DlgLineSpaceKey, 10, gapValue);
                            }
                        }

                        // fontSize here is the text size chosen above, so unit-1 gaps convert only
                        // when the text subset supplied a size.
                        SetSpaceToDlg(dlgSet, lineSpaceSet, SpaceBeforeKey, SpaceBeforeUnitKey, DlgSpaceBeforeKey, DlgSpaceBeforeUnitKey, fontSize);
                        SetSpaceToDlg(dlgSet, lineSpaceSet, SpaceAfterKey, SpaceAfterUnitKey, DlgSpaceAfterKey, DlgSpaceAfterUnitKey, fontSize);
                    }
                }

				return dlgSet;
            }

            /// <summary>
            /// Builds a fresh engine set from the dialog keys. Text, paragraph (with line space)
            /// and list subsets are always attached, even if empty; theme and direction are
            /// attached only when the dialog holds them. Each value is copied only if its dialog
            /// key exists, except where noted below.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(this.engineSetId);

                if (dlgSet.ItemExist(DlgThemeKey))
                {
                    HncParameterSet themeSet = dlgSet.GetItemSet(DlgThemeKey);
                    engineSet.SetItemSet(EngineThemeSetKey, themeSet);
                }

                // The dialog's direction subset is rewrapped in a new DirectionSetId set under
                // DirectionKey; DlgDirectionTypeKey is not read back.
                if (dlgSet.ItemExist(DlgDirectionKey))
                {
                    HncParameterSet splitoSet = dlgSet.GetItemSet(DlgDirectionKey);
                    HncParameterSet directionSet = new HncParameterSet(DirectionSetId);
                    directionSet.SetItemSet(DirectionKey, splitoSet);
                    engineSet.SetItemSet(EngineDirectionSetKey, directionSet);
                }

                // 文字
                HncParameterSet textSet = new HncParameterSet(TextSetId);
                HncParameterSet spacingSet = new HncParameterSet(ValueSetId);

                if (dlgSet.ItemExist(DlgWestFontKey))
                    textSet.SetString(TextWestFontKey, dlgSet.GetString(DlgWestFontKey));
                if (dlgSet.ItemExist(DlgAsiaFontKey))
                    textSet.SetString(TextAsiaFontKey, dlgSet.GetString(DlgAsiaFontKey));
                if (dlgSet.ItemExist(DlgComplexFontKey))
                    textSet.SetString(TextComplexFontKey, dlgSet.GetString(DlgComplexFontKey));

                if (dlgSet.ItemExist(DlgFontSizeKey))
                    textSet.SetFloat(TextFontSizeKey, 10, dlgSet.GetFloat(DlgFontSizeKey));
                if (dlgSet.ItemExist(DlgFontOffsetKey))
                    textSet.SetFloat(TextFontOffsetKey, 10, dlgSet.GetFloat(DlgFontOffsetKey));
                if (dlgSet.ItemExist(DlgBoldKey))
                    textSet.SetInt(TextBoldKey, 5, dlgSet.GetInt(DlgBoldKey));
                if (dlgSet.ItemExist(DlgItalicKey))
                    textSet.SetInt(TextItalicKey, 5, dlgSet.GetInt(DlgItalicKey));
                if (dlgSet.ItemExist(DlgUnderlineKey))
                    textSet.SetUInt(TextUnderlineKey, 9, dlgSet.GetUInt(DlgUnderlineKey));
                if (dlgSet.ItemExist(DlgStrikeoutKey))
                    textSet.SetInt(TextStrikeoutKey, 5, dlgSet.GetInt(DlgStrikeoutKey));
                // ToDlgSet never writes DlgFontSizeTypeKey, so this value reaches the engine only
                // if the dialog itself sets it.
                if (dlgSet.ItemExist(DlgFontSizeTypeKey))
                    textSet.SetInt(TextFontSizeTypeKey, 5, dlgSet.GetInt(DlgFontSizeTypeKey));
                if (dlgSet.ItemExist(DlgOutlineKey))
                    textSet.SetInt(TextOutlineKey, 5, dlgSet.GetInt(DlgOutlineKey));
                if (dlgSet.ItemExist(DlgShadowKey))
                    textSet.SetInt(TextShadowKey, 5, dlgSet.GetInt(DlgShadowKey));
                if (dlgSet.ItemExist(DlgEmbossKey))
                    textSet.SetInt(TextEmbossKey, 5, dlgSet.GetInt(DlgEmbossKey));
                if (dlgSet.ItemExist(DlgEngraveKey))
                    textSet.SetInt(TextEngraveKey, 5, dlgSet.GetInt(DlgEngraveKey));
				if (dlgSet.ItemExist(DlgColorTypeKey))
					textSet.SetUInt(TextColorTypeKey, 9, dlgSet.GetUInt(DlgColorTypeKey));
                if (dlgSet.ItemExist(DlgColorIndexKey))
                    textSet.SetInt(TextColorIndexKey, 5, dlgSet.GetInt(DlgColorIndexKey));
                if (dlgSet.ItemExist(DlgLanguageKey))
                    textSet.SetString(TextLanguageKey, dlgSet.GetString(DlgLanguageKey));

                // 字间距以磅值写回
                if (dlgSet.ItemExist(DlgCharSpacingKey))
                {
                    // Type 1 is always written, matching the point value ToDlgSet produced from
                    // percentages. With no spacing key, an empty spacing subset is still attached.
                    spacingSet.SetUInt(ValueTypeKey, 9, 1);
                    spacingSet.SetFloat(ValueKey, 10, dlgSet.GetFloat(DlgCharSpacingKey));
                }

                textSet.SetItemSet(TextSpacingSetKey, spacingSet);
                engineSet.SetItemSet(EngineTextSetKey, textSet);

                // 段落
                HncParameterSet paraSet = new HncParameterSet(ParagraphSetId);

                if (dlgSet.ItemExist(DlgAlignmentKey))
                    paraSet.SetInt(ParaAlignmentKey, 5, dlgSet.GetInt(DlgAlignmentKey));
                if (dlgSet.ItemExist(DlgIndentLeftKey))
                    paraSet.SetFloat(ParaIndentLeftKey, 10, dlgSet.GetFloat(DlgIndentLeftKey));
                if (dlgSet.ItemExist(DlgFirstLineKey))
                {
                    float firstLine = dlgSet.GetFloat(DlgFirstLineKey);
                    // choice 2 restores the negative sign: dialog 24 with type 2 gives -24. A
                    // missing type counts as 0 and keeps the value positive; the type itself is
                    // never written to the engine.
                    int choice = 0;
                    if (dlgSet.ItemExist(DlgFirstLineTypeKey))
                        choice = (int)dlgSet.GetUInt(DlgFirstLineTypeKey);
                    if (choice == 2)
                        firstLine *= -1;
                    paraSet.SetFloat(ParaFirstLineKey, 10, firstLine);
                }
                if (dlgSet.ItemExist(DlgWordWrapKey))
                    paraSet.SetUInt(ParaWordWrapKey, 9, dlgSet.GetUInt(DlgWordWrapKey));
                if (dlgSet.ItemExist(DlgHangingPunctKey))
                    paraSet.SetUInt(ParaHangingPunctKey, 9, dlgSet.GetUInt(DlgHangingPunctKey));
                if (dlgSet.ItemExist(DlgLatinWrapKey))
                    paraSet.SetUInt(ParaLatinWrapKey, 9, dlgSet.GetUInt(DlgLatinWrapKey));
                // Inverse of the grid mapping in ToDlgSet: dialog 1 gives engine 0, and any other
                // value or a missing key gives engine 1, so the key is always written.
                if (dlgSet.ItemExist(DlgGridAlignKey) && dlgSet.GetUInt(DlgGridAlignKey) == 1)
                    paraSet.SetUInt(ParaGridAlignKey, 6, 0);
                else
                    paraSet.SetUInt(ParaGridAlignKey, 6, 1);

                // 行距
                HncParameterSet lineSpaceSet = new HncParameterSet(LineSpaceSetId);
                HncParameterSet lineGapSet = new HncParameterSet(ValueSetId);
                // lineGap holds the line-space type and defaults to 0, so a value without a type
                // is treated as type 0 and converted.
                int lineGap = 0;
				if (dlgSet.ItemExist(DlgLineSpaceTypeKey))
				{
                    lineGap = (int)dlgSet.GetUInt(DlgLineSpaceTypeKey);
                    lineGapSet.SetUInt(ValueTypeKey, 9, lineGap);
				}
                if (dlgSet.ItemExist(DlgLineSpaceKey))
                {
                    if (lineGap == 0)
                    {
                        float defineLineGap = dlgSet.GetFloat(DlgLineSpaceKey);
                        int choice = (int)dlgSet.GetUInt(DlgRoundOffKey);
                        // Reverses ToDlgSet: 1.5 becomes MINLINEGAP + 150. A nonzero round-off is
                        // added back in thousandths: 1.49995 with round-off 5 gives 149.995 * 1000
                        // + 5 = 150000, so MINLINEGAP + 150 again.
                        float lineGapConvert = (float)(defineLineGap * 100f + HslDef.HTEXTEDIT_MINLINEGAP);
                        if (choice != 0)
                        {
                            lineGapConvert = (lineGapConvert - HslDef.HTEXTEDIT_MINLINEGAP) * 1000.0f;
                            lineGapConvert += choice;
                            lineGapConvert = lineGapConvert / 1000.0f + HslDef.HTEXTEDIT_MINLINEGAP;
                        }
                        lineGapSet.SetFloat(ValueKey, 10, lineGapConvert);
                    }
                    else
                        lineGapSet.SetFloat(ValueKey, 10, dlgSet.GetFloat(DlgLineSpaceKey));
                }
                lineSpaceSet.SetItemSet(LineGapSetKey, lineGapSet);

                // 段前段后间距
                int isShare;
                // Each gap writes a unit (0 when the dialog has none) followed by its value; a gap
                // without a value key writes neither.
                if (dlgSet.ItemExist(DlgSpaceBeforeKey))
                {
                    isShare = 0;
                    if (dlgSet.ItemExist(DlgSpaceBeforeUnitKey))
                        isShare = (int)dlgSet.GetUInt(DlgSpaceBeforeUnitKey);
                    lineSpaceSet.SetUInt(SpaceBeforeUnitKey, 9, isShare);
                    lineSpaceSet.SetFloat(SpaceBeforeKey, 10, dlgSet.GetFloat(DlgSpaceBeforeKey));
                }

                if (dlgSet.ItemExist(DlgSpaceAfterKey))
                {
                    isShare = 0;
                    if (dlgSet.ItemExist(DlgSpaceAfterUnitKey))
                        isShare = (int)dlgSet.GetUInt(DlgSpaceAfterUnitKey);
                    lineSpaceSet.SetUInt(SpaceAfterUnitKey, 9, isShare);
                    lineSpaceSet.SetFloat(SpaceAfterKey, 10, dlgSet.GetFloat(DlgSpaceAfterKey));
                }

                // 项目编号
                HncParameterSet listSet = new HncParameterSet(ListSetId);
                if (dlgSet.ItemExist(DlgListStartKey))
                    listSet.SetInt(ListStartKey, 5, dlgSet.GetInt(DlgListStartKey));
                if (dlgSet.ItemExist(DlgListTypeKey))
                    listSet.SetInt(ListTypeKey, 5, dlgSet.GetInt(DlgListTypeKey));

                // Line space is nested inside the paragraph subset, while the list subset sits
                // beside it at the top level, mirroring where ToDlgSet read them.
                paraSet.SetItemSet(ParaLineSpaceSetKey, lineSpaceSet);
                engineSet.SetItemSet(EngineParagraphSetKey, paraSet);
                engineSet.SetItemSet(EngineListSetKey, listSet);
                return engineSet;
            }
        }
        #endregion
	}
}
