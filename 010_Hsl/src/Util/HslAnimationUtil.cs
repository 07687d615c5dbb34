/*
 * Translates animation settings into the resource ids, images and list indexes that option widgets
 * use. The direction lookups switch on an HslDirection value. For the four straight and four
 * diagonal directions they return the opposite move when bDisAppear is set. The parameter-set
 * lookups read one numeric item and compare it against a fixed set of values. The path lookups map
 * an animation id to an option group name and to a position within that group. Input that is not
 * listed falls back to a default: IDS_DirectionNone, an empty image name, null or -1.
 */
using Hnc.Controls;
using Hnc.Controls.Manager;
using HncParameterSetModule;
using System.Windows;

namespace Hsl.Util
{
    /// <summary>
    /// Declares only static methods, so no instance state exists between calls.
    /// </summary>
    public sealed class HslAnimationUtil
    {
        //Direction : move to left etc..
        public static string GetDirectionResourceString(Hsl.Define.HslAnimationDef.HslDirection dir, bool bDisAppear)
        {
            // The initial value is also the result for any enum value that has no case below.
            string ret = "IDS_DirectionNone";
            switch (dir)
            {
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_None:
                    ret = "IDS_DirectionNone";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_LeftToRight:
                    if (bDisAppear)
                        ret = "IDS_MoveLeft";
                    else
                        ret = "IDS_MoveRight";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_RightToLeft:
                    if (bDisAppear)
                        ret = "IDS_MoveRight";
                    else
                        ret = "IDS_MoveLeft";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_TopToBottom:
                    if (bDisAppear)
                        ret = "IDS_MoveUp";
                    else
                        ret = "IDS_MoveDown";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_BottomToTop:
                    if (bDisAppear)
                        ret = "IDS_MoveDown";
                    else
                        ret = "IDS_MoveUp";
                    break;
                // Diagonals follow the axis rule. LeftTopToRightBottom gives IDS_MoveLowerRight
                // when appearing and IDS_MoveUpperLeft when disappearing.
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_LeftTopToRightBottom:
                    if (bDisAppear)
                        ret = "IDS_MoveUpperLeft";
                    else
                        ret = "IDS_MoveLowerRight";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_RightBottomToLeftTop:
                    if (bDisAppear)
                        ret = "IDS_MoveLowerRight";
                    else
                        ret = "IDS_MoveUpperLeft";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_RightTopToLeftBottom:
                    if (bDisAppear)
                        ret = "IDS_MoveUpperRight";
                    else
                        ret = "IDS_MoveLowerLeft";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_LeftBottomToRightTop:
                    if (bDisAppear)
                        ret = "IDS_MoveLowerLeft";
                    else
                        ret = "IDS_MoveUpperRight";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_OutToIn:
                    ret = "IDS_Animation_Propertie_Inside";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_InToOut:
                    ret = "IDS_Animation_Propertie_Outside";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Width:
                    ret = "IDS_Animation_Propertie_Horizontal";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Length:
                    ret = "IDS_Animation_Propertie_Vertical";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_In:
                    ret = "IDS_Animation_Propertie_Inside_2";
                    break;
                // Center and Bottom are the only directions outside the eight straight and
                // diagonal ones whose text depends on bDisAppear.
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Center:
                    if (bDisAppear)
                        ret = "IDS_Animation_Propertie_InFromScreenCenter_2";
                    else
                        ret = "IDS_Animation_Propertie_InFromScreenCenter";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_InLittle:
                    ret = "IDS_Animation_Propertie_SlightlyInside";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Out:
                    ret = "IDS_Animation_Propertie_Outside_2";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Bottom:
                    if (bDisAppear)
                        ret = "IDS_Animation_Propertie_OutsideBottomScreen_2";
                    else
                        ret = "IDS_Animation_Propertie_OutsideBottomScreen";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_OutLittle:
                    ret = "IDS_Animation_Propertie_SlightlyOutside";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_ToAside:
                    ret = "IDS_Animation_Propertie_Side";
                    break;
                // Only Clock1 to Clock4 and Clock8 have their own ids; any other value keeps the
                // default.
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock1:
                    ret = "IDS_Animation_Propertie_Clock_1";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock2:
                    ret = "IDS_Animation_Propertie_Clock_2";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock3:
                    ret = "IDS_Animation_Propertie_Clock_3";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock4:
                    ret = "IDS_Animation_Propertie_Clock_4";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock8:
                    ret = "IDS_Animation_Propertie_Clock_8";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Resolves the same directions to image file names and loads them through
        /// HslApp.ImageManager in the Default category. Straight and diagonal directions flip with
        /// bDisAppear as in the string lookup. Center and Bottom use a single image either way,
        /// unlike their strings. None and unlisted values leave the name empty, and that name is
        /// still passed to GetImage.
        /// </summary>
        public static Hnc.Controls.Image GetDirectionResourceImage(Hsl.Define.HslAnimationDef.HslDirection dir, bool bDisAppear)
        {
            string ret = "";
            switch (dir)
            {
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_LeftToRight:
                    if (bDisAppear)
                        ret = "animation_setting_direction_left.png";
                    else
                        ret = "animation_setting_direction_right.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_RightToLeft:
                    if (bDisAppear)
                        ret = "animation_setting_direction_right.png";
                    else
                        ret = "animation_setting_direction_left.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_TopToBottom:
                    if (bDisAppear)
                        ret = "animation_setting_direction_up.png";
                    else
                        ret = "animation_setting_direction_down.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_BottomToTop:
                    if (bDisAppear)
                        ret = "animation_setting_direction_down.png";
                    else
                        ret = "animation_setting_direction_up.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_LeftTopToRightBottom:
                    if (bDisAppear)
                        ret = "animation_setting_direction_left_up.png";
                    else
                        ret = "animation_setting_direction_right_down.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_RightBottomToLeftTop:
                    if (bDisAppear)
                        ret = "animation_setting_direction_right_down.png";
                    else
                        ret = "animation_setting_direction_left_up.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_RightTopToLeftBottom:
                    if (bDisAppear)
                        ret = "animation_setting_direction_right_up.png";
                    else
                        ret = "animation_setting_direction_left_down.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_LeftBottomToRightTop:
                    if (bDisAppear)
                        ret = "animation_setting_direction_left_down.png";
                    else
                        ret = "animation_setting_direction_right_up.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_OutToIn:
                    ret = "animation_setting_direction_inner.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_InToOut:
                    ret = "animation_setting_direction_outer.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Width:
                    ret = "animation_setting_direction_horizontal.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Length:
                    ret = "animation_setting_direction_vertical.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_In:
                    ret = "animation_setting_direction_inside_1.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Center:
                    ret = "animation_setting_direction_inside_center.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_InLittle:
                    ret = "animation_setting_direction_inside_2.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Out:
                    ret = "animation_setting_direction_outside_1.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Bottom:
                    ret = "animation_setting_direction_outside_down.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_OutLittle:
                    ret = "animation_setting_direction_outside_2.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_ToAside:
                    ret = "animation_setting_direction_side.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock1:
                    ret = "animation_setting_direction_rib_1.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock2:
                    ret = "animation_setting_direction_rib_2.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock3:
                    ret = "animation_setting_direction_rib_3.png";
                    break;
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock4:
                    ret = "animation_setting_direction_rib_4.png";
                    break;
                // Clock8 maps to rib_5, so image numbers follow the order of the clock cases, not
                // the clock number.
                case Hsl.Define.HslAnimationDef.HslDirection.eAnimationDirection_Clock8:
                    ret = "animation_setting_direction_rib_5.png";
                    break;
            }
            return HslApp.ImageManager.GetImage(ret, ImageCategory.Default);
        }

        /// <summary>
        /// Reads parameter item 28683 as a TextAnimationUnit and maps 0, Word and Char to indexes
        /// 0, 1 and 2. A missing item or any other unit gives -1.
        /// </summary>
        public static int GetSquenceSelectIndex(HncParameterSet effectSet)
        {
            int selIdx = -1;
            if (effectSet.ItemExist(28683))
            {
                // The stored uint is cast directly to the enum, so a number with no named member
                // passes through and ends at -1.
                Hsl.Define.HslAnimationDef.TextAnimationUnit unit = (Hsl.Define.HslAnimationDef.TextAnimationUnit)effectSet.GetUInt(28683);
                if (unit == 0)
                    selIdx = 0; //eAnimationtextUnit_All
                else if (unit == Hsl.Define.HslAnimationDef.TextAnimationUnit.textAnimationUnitWord)
                    selIdx = 1; //eAnimationtextUnit_Word
                else if (unit == Hsl.Define.HslAnimationDef.TextAnimationUnit.textAnimationUnitChar)
                    selIdx = 2; //eAnimationtextUnit_Char
            }

            return selIdx;
        }

        /// <summary>
        /// Reads float item 28678 and maps exactly 25, 50, 150 and 400 to indexes 0 to 3. The
        /// comparison is exact, so for example 149.9 or a missing item gives -1.
        /// </summary>
        public static int GetFontSizeSelectIndex(HncParameterSet effectSet)
        {
            int selIdx = -1;
            if (effectSet.ItemExist(28678))
            {
                float zoom = effectSet.GetFloat(28678);
                if (zoom == 25)
                    selIdx = 0; //eAnimationSize_Small
                else if (zoom == 50)
                    selIdx = 1; //eAnimationSize_Middle
                else if (zoom == 150)
                    selIdx = 2; //eAnimationSize_Large
                else if (zoom == 400)
                    selIdx = 3; //eAnimationSize_Huge
            }
            return selIdx;
        }

        /// <summary>
        /// Reads float item 28687 and maps exactly 25, 50, 75 and 100 to indexes 0 to 3. Any other
        /// value, or a missing item, gives -1.
        /// </summary>
        public static int GetPropertySelectIndex(HncParameterSet effectSet)
        {
            int selIdx = -1;
            float nOpacity = 18;
            if (effectSet.ItemExist(28687))
            {
                nOpacity = effectSet.GetFloat(28687);
                if( nOpacity == 25)
                    selIdx = 0; //eAnimationTransParency_Little
                else if( nOpacity == 50)
                    selIdx = 1; //eAnimationTransParency_Middle
                else if( nOpacity == 75)
                    selIdx = 2; //eAnimationTransParency_LightTransParent
                else if( nOpacity == 100)
                    selIdx = 3; //eAnimationTransParency_TransParent
            }
            return selIdx;
        }

        /// <summary>
        /// Sorts animation ids into five option groups by fixed id lists. Example: 133 gives
        /// IDD_AnimationOptionLine and 101 gives IDD_AnimationOptionRepeat. Unlisted ids return
        /// null, so callers must handle a null name.
        /// </summary>
        public static string GetPathTypeImageString(int animationID)
        {
            switch (animationID)
            {
                case 123:
                case 133:
                case 138:
                case 140:
                    return "IDD_AnimationOptionLine";
                case 124:
                case 129:
                case 134:
                case 141:
                    return "IDD_AnimationOptionArc";
                case 122:
                case 125:
                case 127:
                case 139:
                    return "IDD_AnimationOptionTurn";
                // The shapes group covers ids 13, 16 to 22, 24 and 25; 23 is not in any group.
                case 13:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 24:
                case 25:
                    return "IDD_AnimationOptionShapes";
                case 100:
                case 101:
                case 102:
                    return "IDD_AnimationOptionRepeat";
                default:
                    break;
                
            }
            return null;
        }

        /// <summary>
        /// Gives an id's position within the group that GetPathTypeImageString assigns to it.
        /// Indexes 0 to 3 repeat across groups: 123 (line) and 101 (repeat) both give 0. Shapes ids
        /// fill 0 to 9 in a fixed order, for example 24 gives 4 and 16 gives 9. Unlisted ids give
        /// -1.
        /// </summary>
        public static int GetPathTypeSelectIndex(int animationID)
        {
            int selIdx = -1;
            switch (animationID)
            {
                case 18:
                case 101:
                case 122:
                case 123:
                case 124:
                    selIdx = 0;
                    break;
                case 13:
                case 100:
                case 125:
                case 134:
                case 138:
                    selIdx = 1;
                    break;
                case 21:
                case 102:
                case 129:
                case 133:
                case 139:
                    selIdx = 2;                 
                    break;
                case 19:
                case 127:
                case 140:
                case 141:
                    selIdx = 3;
                    break;
                case 24:
                    selIdx = 4;
                    break;
                case 25:
                    selIdx = 5;
                    break;
                case 17:
                    selIdx = 6;
                    break;
                case 22:
                    selIdx = 7;
                    break;
                case 20:
                    selIdx = 8;
                    break;
                case 16:
                    selIdx = 9;
                    break;

            }
            return selIdx;
        }
    }
}
