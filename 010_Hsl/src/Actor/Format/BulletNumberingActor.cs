/*
 * Drives the paragraph bullet and numbering dialog by translating between the engine's bullet
 * parameter set and the dialog's control values. BulletDlgActor supplies the converter from
 * OnCreateParameterSetConverter and also serves as the dialog's site, answering requests for
 * bullet codes, font names and a sample image through the current frame. ToDlgSet reads the bullet
 * sub-set and fills in tab, size, color, font, indent, typeface, code and three style indices.
 * ToEngineSet does the reverse for whichever tab was active. Dialog style indices are 1-based into
 * the two code tables, with 0 meaning none.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hsl.Define;
using HncOfficeModule;
using HncParameterSetModule;
using HslAppModule;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Hsl.Actor.Format
{
    class BulletDlgActor : HslDlgActor, ParagraphNumberDlg_HShow.IBulletDlgSite
    {
        /// <summary>
        /// The array is rebuilt on every access. Dialog bullet index i (1 to 7) maps to entry i -
        /// 1. Index 0 is none, and any index past the end selects a user-chosen code instead.
        /// </summary>
        private static int[] BulletStyleCodes
        {
            get
            {
                return new int[]{
                    8226,  //  "•"    none부터 순차적으로 닿는 index
                    117,   //  "u"
                    167,   //  "§"
                    108,   //  "l"
                    118,   //  "v"
                    216,   //  "Ø"
                    252    //  "ü"
                };
            }
        }

        /// <summary>
        /// The array is rebuilt on every access. Dialog numbering index i (1 to 19) maps to entry i
        /// - 1, and index 0 is none. GetNumberingStyleIndex searches this table for the reverse
        /// mapping.
        /// </summary>
        private static int[] NumberingStyleCodes
        {
            get
            {
                return new int[]{
                    1,   //  "1,2,3,"          none부터 순차적으로 닿는 index
                    16,  //  "i,ii,iii,"
                    33,  //  "I,II,III,"
                    49,  //  "Ⅰ,Ⅱ,Ⅲ,"
                    2,   //  "01,02,03,"   
                    65,  //  "가,나,다,"
                    81,  //  "ㅋㅋ,ㅌㅌ,ㅍㅍ,
                    67,  //  "일,이,삼,"
                    51,  //  "①,②,③,"
                    66,  //  "㉮,㉯,㉰
                    50,  //  "❶,❷,❸,"
                    3,   //  "1,2,3,"
                    0,   //  "a,b,c,"
                    99,  //  "A,B,C,"
                    35,  //  "Á,Ë,Í
                    98,  //  "가,나,다
                    34,  //  "à,è,ì
                    97,  //  "イ,ロ,ハ
                    116  //  "子,丑,寅
                };
            }
        }

        /// <summary>
        /// Holds the ids of the two sets and of the action that opened the dialog. actionId decides
        /// which tab ToDlgSet selects.
        /// </summary>
        private class BulletDlgParameterSetConverter : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;
            private int actionId;

            /// <summary>
            /// Bounds the picture bullet codes: codes 0 to 999 map to dialog picture indices 1 to
            /// 1000, and any other code maps to 0.
            /// </summary>
            private static int PictureBulletCount
            {
                get
                {
                    return 1000;
                }
            }

            /// <summary>
            /// Strips the 0xf000 part from codes in 0xf020 to 0xf0ff and leaves other codes alone.
            /// For example, 0xf0a7 becomes 0xa7 (167), while 8226 stays 8226.
            /// </summary>
            public static int UnicodeToWingdingsBulletCode(int code)
            {
                if(0xf020 <= code && code <= 0xf0ff)
                {
                    return code & 0xfff;
                }

                return code;
            }

            /// <summary>
            /// Works in the reverse direction for dialog codes below 255: 167 becomes 0xf0a7, and
            /// codes of 255 or more pass through unchanged.
            /// </summary>
            public static int WingsBulletCodeToUnicode(int code)
            {
                if(code < 255)
                {
                    return code | 0xf000;
                }

                return code;
            }

            public BulletDlgParameterSetConverter(int dlgSetId, int engineSetId, int actionId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
                this.actionId = actionId;
            }

            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                // dlgSetId is 0 here because the actor passes 0. This empty set is returned as is
                // if the engine set lacks the bullet sub-set, or if the frame, UI helper or marker
                // is missing.
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                HncParameterSet bulletSet = null;
                if(engineSet.ItemExist((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID))
                {
                    bulletSet = engineSet.GetItemSet((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID);
                }

                if(bulletSet != null)
                {
                    HslFrame currentFrame = HslApp.Instance.Current;
                    if(currentFrame == null)
                        return dlgSet;

                    HslUIHelper uiHelper = currentFrame.GetUIHelper();
                    if(uiHelper == null)
                        return dlgSet;

                    HslMarker marker = currentFrame.GetMarker();
                    if(marker == null)
                        return dlgSet;

                    //    selected tab index  : 0
                    int tabIndex = GetTabIndex(bulletSet);
                    // The tab choice comes from actionId first and from the engine bullet type
                    // otherwise; see GetTabIndex.
                    dlgSet.SetUInt(ParameterCategory._TabIndex, 2, tabIndex);

                    //    bullet size         : 12
                    int bulletScale = 100;
                    // A missing scale falls back to 100. A stored scale outside 25 to 400, such as
                    // 500, is also replaced by 100.
                    if (bulletSet.ItemExist((int)HNC_WORDPROC_DEF.bulletScaleParam))
                    {
                        bulletScale = (int)bulletSet.GetUInt((int)HNC_WORDPROC_DEF.bulletScaleParam);
                        if (bulletScale < 25 || bulletScale > 400)
                        {
                            bulletScale = 100;
                        }                        
                    }

                    //----------------------------- bullet
                    int bulletType = -1;
                    if (bulletSet.ItemExist((int)HNC_WORDPROC_DEF.bulletCodeParam))
                    {
                        bulletType = (int)bulletSet.GetUInt((int)HNC_WORDPROC_DEF.bulletCodeParam);
                        // A bullet whose type is none always shows the default size 100, whatever
                        // scale it stored.
                        if (bulletType == (int)BulletType.BULLET_NONE)
                        {
                            bulletScale = 100;
                        }
                    }

                    dlgSet.SetUInt(BulletDialogId.IDC_SLIDER_SIZE, 7, bulletScale);

                    //    bullet color        : 13
                    HncParameterSet bulletColorSet = bulletSet.GetItemSet((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID_COLOR);
                    // The color sub-set is read without an existence check and converted from its
                    // text brush form into the dialog color set.
                    HncParameterSet dlgColorSet = ParameterSetUtil.GetColorFromTextBrush(bulletColorSet, (int)HNC_WORDPROC_DEF.bulletColorParam);
                    dlgSet.SetItemSet(BulletDialogId.IDC_SET_LIST_COLOR, dlgColorSet);
               
                    //    bullet font name    : 14
                    HncParameterSet fontSet = uiHelper.GetParameterSet(ParameterType.FontType, -1, -1);
                    // The font set comes from the UI helper with -1 for both indices, not from the
                    // bullet sub-set.
                    dlgSet.SetItemSet(BulletDialogId.IDC_SET_LIST_FONT, fontSet);

                    //    bullet indent       : 8
                    int bulletIndent = 1;
                    // A missing indent falls back to 1, and a value outside 1 to 32767 is reset to
                    // 1.
                    if (bulletSet.ItemExist((int)HNC_WORDPROC_DEF.bulletIndentParam))
                    {
                        bulletIndent = bulletSet.GetInt((int)HNC_WORDPROC_DEF.bulletIndentParam);
                        if(bulletIndent < 1 || bulletIndent > 32767)
                        {
                            bulletIndent = 1;
                        }
                    }

                    dlgSet.SetInt(BulletDialogId.IDC_SLIDER_LEVEL, 3, bulletIndent);

                    //    bullet typeface     : 17
                    int bulletTypeFace = -1;
                    // Typeface is written only when the engine stored one; otherwise the dialog
                    // item stays absent.
                    if (bulletSet.ItemExist((int)HNC_WORDPROC_DEF.bulletTypfaceParam))
                    {
                        bulletTypeFace = (int)bulletSet.GetUInt((int)HNC_WORDPROC_DEF.bulletTypfaceParam);
                        dlgSet.SetInt(BulletDialogId.IDC_BULLET_TYPEFACE, 7, bulletTypeFace);
                    }

                    //-----------------------------------------------
                    //    bullet code         : 16, 15
                    int bulletCode = 0;
                    // bulletCode stays 0 when the engine stored no code. The raw code goes to
                    // IDC_ETT_BULLET only for a type other than none, while IDC_ETT_BULLETNUMBER
                    // gets the code after the 0xf0xx part is stripped.
                    if (bulletSet.ItemExist((int)HNC_WORDPROC_DEF.bulletParam))
                    {
                        bulletCode = (int)bulletSet.GetUInt((int)HNC_WORDPROC_DEF.bulletParam);
                        if (bulletType != (int)BulletType.BULLET_NONE)
                        {
                            dlgSet.SetUInt(BulletDialogId.IDC_ETT_BULLET, 7, bulletCode);
                        }

                        //현재 DLL코드는 워드딸그림코드에 f000을 더한 모습
                        bulletCode = UnicodeToWingdingsBulletCode(bulletCode);
                        dlgSet.SetInt(BulletDialogId.IDC_ETT_BULLETNUMBER, 7, bulletCode);
                    }

                    //    bullet style        : 1, 5, 9 set
                    int bulletStyleIndex = GetBulletStyleIndex(bulletType, bulletCode);
                    // The three lookups use the stripped code. For example, an engine code of
                    // 0xf0a7 becomes 167, which under the DLL type matches BulletStyleCodes entry
                    // 2 and gives bullet index 3. Each lookup returns nonzero only for its own
                    // bullet type.
                    int numberingStyleIndex = GetNumberingStyleIndex(bulletType, bulletCode);
                    int pictureBulletStyleIndex = GetPictureBulletStyleIndex(bulletType, bulletCode);
                    dlgSet.SetUInt(BulletDialogId.IDC_RADIO_NUMBER, 2, bulletStyleIndex);
                    dlgSet.SetUInt(BulletDialogId.IDC_RADIO_LIST1, 2, numberingStyleIndex);
                    dlgSet.SetUInt(BulletDialogId.IDC_RADIO_PICTURE, 2, pictureBulletStyleIndex);
                }
                
                return dlgSet;
            }

            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                // The new engine set is checked for a bullet sub-set, and one is created when
                // absent. Either way, the filled sub-set is attached at the end.
                HncParameterSet engineSet = new HncParameterSet(engineSetId);

                HncParameterSet bulletSet;
                if(engineSet.ItemExist((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID))
                {
                    bulletSet = engineSet.GetItemSet((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID);
                }
                else
                {
                    bulletSet = new HncParameterSet((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID);
                }

                // Only the bullet, number and picture tabs fill the sub-set. Any other tab value
                // attaches it unfilled.
                int tabIndex = (int)dlgSet.GetUInt(ParameterCategory._TabIndex);
                if(tabIndex == (int)BulletTabType.BULLET)
                {
                    ToBulletDlgEngineSet(bulletSet, dlgSet);
                }
                else if(tabIndex == (int)BulletTabType.NUMBER)
                {
                    ToNumberingDlgEngineSet(bulletSet, dlgSet);
                }
                else if (tabIndex == (int)BulletTabType.PICTURE)
                {
                    ToPictureBulletDlgEngineSet(bulletSet, dlgSet);
                }

                engineSet.SetItemSet((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID, bulletSet);

                return engineSet;
            }

            private void ToBulletDlgEngineSet(HncParameterSet bulletSet, HncParameterSet dlgSet)
            {
                // Index 0 or below writes only the none type and returns, so size and color are
                // not written.
                int bulletStyleIndex = (int)dlgSet.GetUInt(BulletDialogId.IDC_RADIO_NUMBER);

                if(bulletStyleIndex <= 0)      //  none or invalid
                {
                    bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletCodeParam, 5, (int)BulletType.BULLET_NONE);
                    return;
                }
                else
                {
                    // An index past the table end is the user-chosen slot. The code typed in the
                    // dialog is mapped back with WingsBulletCodeToUnicode, so 167 becomes 0xf0a7,
                    // and a font name, if given, is turned into a typeface id. A missing frame or
                    // font helper returns before size and color are written.
                    if (bulletStyleIndex > BulletDlgActor.BulletStyleCodes.Length)
                    {
                        bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletCodeParam, 5, (int)BulletType.BULLET_DLL); //워드 달그림
                        bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletParam, 7, WingsBulletCodeToUnicode((int)dlgSet.GetUInt(BulletDialogId.IDC_ETT_BULLETNUMBER))); // 값으로 설정
                        if (dlgSet.ItemExist(BulletDialogId.IDC_BULLET_COMBO_FONTNAME))//bullet font
                        {
                            string typeface = dlgSet.GetString(BulletDialogId.IDC_BULLET_COMBO_FONTNAME);
                            if (typeface != null)
                            {
                                HslFrame currentFrame = HslApp.Instance.Current;
                                if (currentFrame == null)
                                    return;
                                    
                                HslTextFontHelper fontHelper = currentFrame.GetTextFontHelper();
                                if(fontHelper == null)
                                    return;
                                    
                                int typefaceId = fontHelper.GetRegisterLanguageFontTypeface(typeface);
                                bulletSet.SetInt((int)HNC_WORDPROC_DEF.bulletTypfaceParam, 5, typefaceId);
                            }
                        }
                    }
                    else if ((bulletStyleIndex >= (int)BulletTabType.BULLET_NONE) && (bulletStyleIndex <= BulletDlgActor.BulletStyleCodes.Length))
                    {
                        //Wingdings
                        int wingdingsBulletCode = BulletDlgActor.BulletStyleCodes[bulletStyleIndex - 1];

                        // For table entries (index 1 takes entry 0, for example), both the
                        // typeface id and the stored code come from HslTextBulletManager, given
                        // the marker and the one-character string. A missing frame or marker
                        // returns before size and color are written.
                        if (wingdingsBulletCode != 65535)
                        {
                            bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletCodeParam, 5, (int)BulletType.BULLET_DLL); //워드 달그림

                            HslFrame currentFrame = HslApp.Instance.Current;
                            if (currentFrame == null)
                                return;
                            
                            HslMarker marker = currentFrame.GetMarker();
                            if(marker == null)
                                return;
                                
                            char bulletChar = (char)wingdingsBulletCode;
                            HslTextBulletManager bulletset = new HslTextBulletManager();
                            
                            if(bulletset == null)
                                return;
                            
                            string bulletCharString = bulletChar.ToString();
                            int id = bulletset.GetBulletLanguageFontID(marker, bulletCharString);
                            bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletTypfaceParam, 5, id);

                            
                            wingdingsBulletCode = bulletset.GetSlideWingdingsBulletCodeToUnicode(bulletCharString);

                            bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletParam, 7, wingdingsBulletCode);
                        }
                    }
                }

                //  bullet size
                bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletScaleParam, 7, dlgSet.GetUInt(BulletDialogId.IDC_SLIDER_SIZE));

                //   bullet color
                HncParameterSet colorInfo = dlgSet.GetItemSet(BulletDialogId.IDC_SET_LIST_COLOR);
                // Size and color are reached only when no branch returned early. The dialog color
                // is rebuilt as a text brush set under the bullet color id.
                HncParameterSet textBrushSet = ParameterSetUtil.ToTextBrushParameterSet(
                    ParameterSetUtil.ToColorInfo(colorInfo),
                    (int)hncShapeDef.TEXTBRUSH_SET_COLOR,
                    (int)HNC_WORDPROC_DEF.bulletColorParam);

                bulletSet.SetItemSet((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID_COLOR, textBrushSet);
            }

            private void ToNumberingDlgEngineSet(HncParameterSet bulletSet, HncParameterSet dlgSet)
            {
                int numberingStyleIndex = (int)dlgSet.GetUInt(BulletDialogId.IDC_RADIO_LIST1);

                // Index 0 or below writes only the none type and returns.
                if (numberingStyleIndex <= 0)  //  none or invalid
                {
                    bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletCodeParam, 5, (int)BulletType.BULLET_NONE);
                    return;
                }

                // Index 2, for example, stores table entry 1, which is code 16. An index past 19
                // writes no code, but the size, indent, numbering type and color below are still
                // set.
                if (numberingStyleIndex > 0 && numberingStyleIndex <= BulletDlgActor.NumberingStyleCodes.Length)
                {
                    int numberingCode = BulletDlgActor.NumberingStyleCodes[numberingStyleIndex - 1];
                    bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletParam, 7, numberingCode);
                }

                //  size
                bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletScaleParam, 7, dlgSet.GetUInt(BulletDialogId.IDC_SLIDER_SIZE));

                //  indent
                bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletIndentParam, 5, dlgSet.GetUInt(BulletDialogId.IDC_SLIDER_LEVEL));
   
                //  bullet type   numbering
                bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletCodeParam, 5, (int)BulletType.BULLET_NUMBERING);

                //   bullet color
                HncParameterSet colorSet = dlgSet.GetItemSet(BulletDialogId.IDC_SET_LIST_COLOR);
                // The dialog color becomes a text brush set stored under the bullet color id, as
                // on the bullet tab.
                HncParameterSet textBrushSet = ParameterSetUtil.ToTextBrushParameterSet(
                       ParameterSetUtil.ToColorInfo(colorSet), (int)TEXTBRUSH_SET_ID.SetColor,
                       (int)HNC_WORDPROC_DEF.bulletColorParam);

                bulletSet.SetItemSet((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID_COLOR, textBrushSet);
            }

            private void ToPictureBulletDlgEngineSet(HncParameterSet bulletSet, HncParameterSet dlgSet)
            {
                int pictureBulletStyleIndex = (int)dlgSet.GetUInt(BulletDialogId.IDC_RADIO_PICTURE);

                if (pictureBulletStyleIndex <= 0)  //  none or invalid
                {
                    bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletCodeParam, 5, (int)BulletType.BULLET_NONE);
                    return;
                }

                // Picture index n stores code n - 1, the inverse of GetPictureBulletStyleIndex;
                // index 5 stores 4.
                bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletParam, 7, (int)pictureBulletStyleIndex - 1);
                
                //  size
                bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletScaleParam, 7, dlgSet.GetUInt(BulletDialogId.IDC_SLIDER_SIZE));

                // 그림 글머리 기호
                bulletSet.SetUInt((int)HNC_WORDPROC_DEF.bulletCodeParam, 5, (int)BulletType.BULLET_PICTURE);
              
                // 그림 글머리 기호인 경우는 색 정보가 있으면 않됩니다. 그림을 뭉게 만듭니다. 
                if (bulletSet.ItemExist((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID_COLOR))
                {
                    bulletSet.RemoveItem((int)HNC_WORDPROC_DEF.BULLETPARAM_SET_ID_COLOR);
                }
            }

            private int GetTabIndex(HncParameterSet bulletset)
            {
                // The action id takes precedence: the bullet and numbering dialog actions force
                // their own tabs. Any other id falls through to the engine bullet type. There,
                // numbering and picture choose their tabs, and every other type, including a
                // missing one, picks the bullet tab.
                int bulletTabindex = -1;

                if (actionId == (int)ACTION_IDS.ParagraphBulletDlgAction)
                {
                    bulletTabindex = (int)BulletTabType.BULLET;
                }
                else if (actionId == (int)ACTION_IDS.ParagraphNumberingDlgAction)
                {
                    
                    bulletTabindex = (int)BulletTabType.NUMBER;
                }

                // ActionID가 Set되지 않았을때? engine set으로 판단. 
                if (bulletTabindex < 0)
                {
                    if (bulletset.ItemExist((int)HNC_WORDPROC_DEF.bulletCodeParam))
                    {
                        switch (bulletset.GetUInt((int)HNC_WORDPROC_DEF.bulletCodeParam))
                        {
                            case (int)BulletType.BULLET_NUMBERING:
                                bulletTabindex = (int)BulletTabType.NUMBER;
                                break;
                            case (int)BulletType.BULLET_PICTURE:
                                bulletTabindex = (int)BulletTabType.PICTURE;
                                break;
                            default:
                                bulletTabindex = (int)BulletTabType.BULLET;
                                break;
                        }
                    }
                    else
                    {
                        bulletTabindex = (int)BulletTabType.BULLET;
                    }
                }

                return bulletTabindex;
            }

            /// <summary>
            /// Returns 0 for none and for any type other than the DLL type. Under the DLL type, a
            /// code found in BulletStyleCodes gives its 1-based position. Any other code gives
            /// Length + 1, which is 8, the user-chosen slot that ToBulletDlgEngineSet reads back.
            /// </summary>
            private int GetBulletStyleIndex(int bulletType, int bulletCode)
            {
                if (bulletType == (int)BulletType.BULLET_NONE)//none
                {
                    return 0;
                }
                else if (bulletType == (int)BulletType.BULLET_DLL)//user define
                {
                    for (int i = 0; i < BulletDlgActor.BulletStyleCodes.Length; ++i)
                    {
                        if (BulletDlgActor.BulletStyleCodes[i] == bulletCode)
                        {
                            return i + 1;
                        }
                    }

                    return BulletDlgActor.BulletStyleCodes.Length + 1;
                }

                return 0;
            }

            /// <summary>
            /// Under the numbering type, returns the 1-based position of bulletCode in
            /// NumberingStyleCodes; code 33, for example, gives 3. Unknown codes and other types
            /// give 0.
            /// </summary>
            private int GetNumberingStyleIndex(int bulletType, int bulletCode)
            {
                if (bulletType == (int)BulletType.BULLET_NONE)//none
                {
                    return 0;
                }
                else if (bulletType == (int)BulletType.BULLET_NUMBERING)//user define
                {
                    for (int i = 0; i < BulletDlgActor.NumberingStyleCodes.Length; ++i)
                    {
                        if (BulletDlgActor.NumberingStyleCodes[i] == bulletCode)
                        {
                            return i + 1;
                        }
                    }

                    return 0;
                }

                return 0;
            }

            /// <summary>
            /// Under the picture type, codes 0 to 999 map to index code + 1, so code 4 gives 5.
            /// Anything else gives 0.
            /// </summary>
            private int GetPictureBulletStyleIndex(int bulletType, int bulletCode)
            {
                if (bulletType == (int)BulletType.BULLET_NONE)//none
                {
                    return 0;
                }
                else if ((bulletType == (int)BulletType.BULLET_PICTURE) && (bulletCode >= 0) && (bulletCode < PictureBulletCount))//Picture
                {
                    return bulletCode + 1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Dlg 에서 List에서 사용될 Wingdings 문자를 불러오기 위해 실행해야 하는 메서드 필요
        /// </summary>
        /// <param name="index">Dlg에서 사용하는 Bullet List의 Index, 0번은 Numbering에 해당(주의)</param>
        /// <returns>해당 Index에 해당되는 문자를 Numbering List에서 사용가능한 Wingdings문자코드로 변경하여 반환</returns>
        public int? GetBulletCode(int index)
        {
            // Index 0 and any index past 7 give null, so only indices 1 to 7 resolve; index 1
            // returns entry 0.
            if(0 < index && index <= BulletStyleCodes.Length)
            {
                return BulletStyleCodes[index - 1];
            }

            return null;
        }


        /// <summary>
        /// 폰트 이름이나, 항목 번호에 해당되는 폰트이름을 반환한다.
        /// ex) "맑은고딕" = GetFontName(null)
        ///     "맑은고딕" = GetFontName("ea")
        /// </summary>
        /// <param name="typeFace">null을 넣으면 Default((공통 설정을 뺀 현재 출력상태) 폰트, "ea"와 같이 항목 이름이 포함된 문자열을 넣으면 싯궁로에 설정되어 있는 항목에 해당되는 폰트</param>
        /// <returns>폰트 코드에 해당되는 폰트이름 반환</returns>
        public string GetFontName(string typeFace)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if(hslFrame == null)
                return string.Empty;

            HslTextFontHelper fontHelper = hslFrame.GetTextFontHelper();
            if(fontHelper == null)
                return string.Empty;

            // A null or empty name reads the typeface item of the dialog's own set. Otherwise the
            // name is looked up as a registered language font typeface. A missing frame or font
            // helper yields an empty string.
            int fontCode = 0;
            if(string.IsNullOrEmpty(typeFace))
            {
                fontCode = (int)this.Dlg.Set.GetUInt((int)HNC_WORDPROC_DEF._CHAR_FORMAT_.Typeface);
            }
            else
            {
                fontCode = fontHelper.GetRegisterLanguageFontTypeface(typeFace);
            }
                

            return fontHelper.GetFaceName(fontCode);
        }

        
        /// <summary>
        /// 폰트 이름이나, 항목 번호에 해당되는 폰트이름을 반환한다.
        /// </summary>
        /// <param name="faceCode">폰트 코드</param>
        /// <returns>폰트 코드에 해당되는 폰트이름 반환</returns>
        public string GetFontName(int faceCode)
        {
            // Returns an empty string when there is no current frame or font helper. Otherwise the
            // helper resolves faceCode to a face name.
            HslFrame hslFrame = HslApp.Instance.Current;
            if(hslFrame == null)
                return string.Empty;

            HslTextFontHelper fontHelper = hslFrame.GetTextFontHelper();
            if(fontHelper == null)
                return string.Empty;

            return fontHelper.GetFaceName(faceCode);
        }

                
        /// <summary>
        /// Bullet 샘플 그림의 포인터를 반환한다.
        /// </summary>
        /// <param name="width">그림의 너비</param>
        /// <param name="height">그림의 높이</param>
        /// <returns>그림 포인터</returns>
        public IntPtr GetBulletImagePtr(int width, int height)
        {
            // IntPtr.Zero means that no frame or image manager was available.
            HslFrame hslFrame = HslApp.Instance.Current;
            if(hslFrame == null)
                return IntPtr.Zero;

            HslUIImageManager ImageManager = hslFrame.GetUIImageManager();
            if(ImageManager == null)
                return IntPtr.Zero ;

            return ImageManager.GetBulletImagePtr(width, height);            
        }
 
        /// <summary>
        /// Bullet Dlg에서 값을 Set할때 필요한 함수
        /// Dlg에서 사용하는 Parameter와 Engine에서 사용하는 Parameter는 차이가 존재하기 때문에
        /// Dlg와 Engine에서 사용하는 Parameter를 잇어주는 매개체가 필요
        /// </summary>
        /// <returns>Dlg와 Engine에서 사용하는 Parameter의 연결고리 역할을 수행</returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            (Dlg as ParagraphNumberDlg_HShow).DlgSite = this;
            // Runs after this actor is registered as the dialog's site, which requires Dlg to be a
            // ParagraphNumberDlg_HShow. The converter receives this actor's set id and action id.
            return new BulletDlgParameterSetConverter(
                0,                      //  NOT USED
                this.SetId, this.ActionId);
        }
    }

    /// <summary>
    /// Both subclasses add nothing. The tab they open on depends on the action id the converter
    /// receives.
    /// </summary>
    class ParagraphBulletDlgActor : BulletDlgActor
    {
    }

    class NumberBulletDlgActor : BulletDlgActor
    {
    }

}
