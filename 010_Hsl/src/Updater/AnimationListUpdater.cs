/*
 * Keeps each animation toolbar list in step with the animation on the currently selected shape.
 * The constructor maps each list Id to a group index. OnUpdate uses that index to choose the
 * group's default list, its mapping table for captions and images, and how many leading items are
 * fixed. It reads the selection's animation into a parameter set and decides which item to select.
 * It trims or appends the extra items that follow the defaults through the two delete helpers,
 * GetAnimationString and GetAnimationImage. Finally it sets the selected index, or -1 when the
 * list is disabled.
 */
using System;
using System.Windows;
using Hnc.Base.Type;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Frame;
using Hsl.Define;
using Hsl.Util;
using Hnc.Controls.Views;
using HslAppModule;

namespace Hsl.Updater
{
    namespace Animation
    {
        class AnimationListUpdater : HslUpdater
        {
            /// <summary>
            /// Pixel size of each list item image. GetAnimationImage converts loaded bitmaps
            /// through a rectangle of exactly this size and creates placeholder images at this
            /// size.
            /// </summary>
            readonly int AnimationItemWidth = 50;
            readonly int AnimationItemHeight = 42;

            /// <summary>
            /// The list widget Ids this updater recognises. OnUpdate leaves any List whose Id is
            /// not one of these five untouched.
            /// </summary>
            private const string NONEID = "IDC_None";
            private const string APPEARID = "IDC_Appear";
            private const string EMPHASISID = "IDC_Emphasis";
            private const string EXITID = "IDC_Exit";
            private const string PATHID = "IDC_MotionPaths";

            /// <summary>
            /// Group indices that select the HslAnimationDef tables. The values stored in
            /// animationListMap run from the None group at 0 to the motion path group at 4, and the
            /// count member is not mapped to any Id.
            /// </summary>
            enum AnimationToolBarGroup
            {
                AnimationToolbarNoneGroup = 0,
                AnimationToolbarApperGroup,
                AnimationToolbarEmphasisGroup,
                AnimationToolbarFinishGroup,
                AnimationToolbarMovePathGroup,
                AnimationToolbarGroupCount
            }
            /// <summary>
            /// Lookup from list Id to group index, filled by the constructor and read by OnUpdate.
            /// An Id missing here makes OnUpdate return without touching the list.
            /// </summary>
            System.Collections.Generic.Dictionary<string, int> animationListMap = new System.Collections.Generic.Dictionary<string, int>();

            /// <summary>
            /// Adds the five Id-to-group pairs. Dictionary.Add throws on a duplicate key, so this
            /// may run only once per instance, as the constructor does.
            /// </summary>
            protected void CreateAnimationListMap()
            {
                animationListMap.Add(NONEID, (int)AnimationToolBarGroup.AnimationToolbarNoneGroup);
                animationListMap.Add(APPEARID, (int)AnimationToolBarGroup.AnimationToolbarApperGroup);
                animationListMap.Add(EMPHASISID, (int)AnimationToolBarGroup.AnimationToolbarEmphasisGroup);
                animationListMap.Add(EXITID, (int)AnimationToolBarGroup.AnimationToolbarFinishGroup);
                animationListMap.Add(PATHID, (int)AnimationToolBarGroup.AnimationToolbarMovePathGroup);
            }
            /// <summary>
            /// Building the map here lets OnUpdate resolve group indices from the very first
            /// update.
            /// </summary>
            public AnimationListUpdater()
                : base()
            {
                CreateAnimationListMap();
            }
            /// <summary>
            /// Refreshes one animation list. It resolves the list's group and updates which
            /// Emphasis items are enabled. It then reads the selected shape's animation and chooses
            /// a selected index, adding or removing items beyond the group's defaults as needed. It
            /// returns early, leaving the list as it was, when the widget is not an editable List
            /// with a known Id, when no frame or UI helper exists, or while a preview is running.
            /// </summary>
            protected override void OnUpdate(Widget widget, int flag)
            {
                // The ISelectEditable test comes before the cast, so a List that does not
                // implement it is ignored.
                if (!(widget is ISelectEditable))
                    return;
                List listTypeLeft = widget as List;
                if (listTypeLeft == null) return;
                if (listTypeLeft.Id == null) return;

                int groupIndex = -1;

                // On failure groupIndex is not used further, because the method returns here.
                if (animationListMap.TryGetValue(listTypeLeft.Id, out groupIndex) == false)
                {
                    return;
                }
                HslFrame pFrame = HslApp.Instance.Current;
                if (pFrame == null)
                    return;

                HslUIHelper pHelper = pFrame.GetUIHelper();
                if (pHelper == null)
                    return;

                // While a preview runs, nothing in the list changes, including item enabling and
                // selection.
                if (pHelper.IsPreviewRunning())
                    return;

                // Only the Emphasis list enables and disables items one by one, based on each
                // item's Tag and the kind of shapes selected.
                if (listTypeLeft.Id.Equals(EMPHASISID))
                {
                    // The single | evaluates both helper calls. The flag is true when the
                    // selection contains a group shape or a table.
                    bool bEnabledGroup = (HslEnableUtilHelper.ContainsGroupShape(pFrame.FrameProxy) | HslEnableUtilHelper.ContainsTable(pFrame.FrameProxy));
                    bool bEnabledTextObjectShape = HslEnableUtilHelper.ContainsTextObjectShape(pFrame.FrameProxy);
                    // Every item starts enabled and is disabled only by a matching tag.
                    bool state = true;

                    foreach (Data data in listTypeLeft.ItemsSource)
                    {
                        // With a group or table selected, items tagged "all" or "group" are
                        // disabled. Otherwise, when the selection has no text object shape, items
                        // tagged "all" or "text" are disabled. A null Tag or any other tag keeps
                        // the item enabled. For example, a selection with no group, table or text
                        // object shape disables a "text" item but leaves a "group" item enabled.
                        if (bEnabledGroup)
                        {
                            if (data.Tag != null ? (data.Tag.Equals("all") || data.Tag.Equals("group")) : false)
                            {
                                state = false;
                            }
                        }
                        else if (!bEnabledTextObjectShape)
                        {
                            if (data.Tag != null ? (data.Tag.Equals("all") || data.Tag.Equals("text")) : false)
                            {
                                state = false;
                            }
                        }

                        // IsEnabled is written only when it differs, so unchanged items are not
                        // reassigned.
                        if (data.IsEnabled != state)
                            data.IsEnabled = state;

                        // Reset after every item so that one disabled item does not carry over to
                        // the next.
                        state = true;
                    }
                }

                // Stays -1 unless a case below picks an item; -1 leaves the list with no selection
                // at the end.
                int selectListIndex = -1;
                // GetSelectShapeAnimationProperty fills this set and returns a state. The switch
                // below treats 0, 1, values above 1 and negative values differently.
                HncParameterSetModule.HncParameterSet pAnimation = new HncParameterSetModule.HncParameterSet((uint)HslParameterSetID.RVA_stPP_LIST3DS_ANIMATIONLIST);
                int state_ = pFrame.GetSelectShapeAnimationProperty(pAnimation);
                if (pAnimation == null)
                {
                    return;
                }
                // A state above 1 is handled as a single animation when the set still carries both
                // a shape index and a class item, so case 1 can pick a specific entry.
                if (state_ > 1)
                {
                    if (pAnimation.ItemExist((int)HslParameterID.HSLPRM_ANIMATIONITEM_SHAPEINDEX)
                        && pAnimation.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_PARAMS3))
                    {
                        state_ = 1;
                    }
                }
                switch (state_)
                {
                    // State 0 trims the list back to its defaults; the None group is trimmed too,
                    // because the flag is false. Only the None list then selects its first item;
                    // other lists end with no selection.
                    case 0:
                        deleteAllExtraAnimationItem(listTypeLeft, groupIndex, false);
                        if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarNoneGroup)
                        {
                            selectListIndex = 0;
                        }
                        break;
                    // One animation applies to the selection. Its shape index and preset class
                    // decide the entry to select.
                    case 1:
                        {
                            //해당 shape에 속하는 하나의 애니메이션 만족.
                            if (!pAnimation.ItemExist((int)HslParameterID.HSLPRM_ANIMATIONITEM_SHAPEINDEX))
                            {
                                // Without a shape index the list is deselected and its items are
                                // left as they are.
                                listTypeLeft.SelectedIndex = -1;
                                pAnimation.Dispose();
                                return;
                            }
                            // shapeIndex is the value matched against the group's default list,
                            // the path table and the mapping tables.
                            int shapeIndex = (int)pAnimation.GetUInt((int)HslParameterID.HSLPRM_ANIMATIONITEM_SHAPEINDEX);

                            // Without a class item the method returns before the final selection
                            // step, so the list keeps its previous selection and items.
                            if (!pAnimation.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_PARAMS3))
                            {
                                pAnimation.Dispose();
                                return;
                            }
                            int animationClass = (int)pAnimation.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_PARAMS3);
                            int newGroupIndex = -1;
                            // Maps the preset class to the group whose list shows it. Any other
                            // class ends the update without changing the list.
                            switch ((HslAnimationDef.HslTimeNodePresetClassType)animationClass)
                            {
                                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Entr:
                                    newGroupIndex = (int)AnimationToolBarGroup.AnimationToolbarApperGroup;
                                    break;
                                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Emph:
                                    newGroupIndex = (int)AnimationToolBarGroup.AnimationToolbarEmphasisGroup;
                                    break;
                                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Exit:
                                    newGroupIndex = (int)AnimationToolBarGroup.AnimationToolbarFinishGroup;
                                    break;
                                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Path:
                                    newGroupIndex = (int)AnimationToolBarGroup.AnimationToolbarMovePathGroup;
                                    break;
                                default:
                                    pAnimation.Dispose();
                                    return;
                            }
                            // The animation belongs to another group's list, so this list is
                            // deselected and cleared of extras. For example, an exit animation
                            // seen by the Appear list takes this path.
                            if (groupIndex != newGroupIndex)
                            {
                                listTypeLeft.SelectedIndex = -1;
                                deleteAllExtraAnimationItem(listTypeLeft, groupIndex, false);
                                pAnimation.Dispose();
                                return;
                            }

                            // Set to true when shapeIndex matches one of the group's built-in
                            // entries, or when a path has a recorded original size. In those cases
                            // selectListIndex already holds the position to select.
                            bool bDefaultAnimation = false;

                            switch ((HslAnimationDef.HslTimeNodePresetClassType)animationClass)
                            {
                                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Entr:
                                    //Appear Animation Default가 있으면 해당 표시.
                                    selectListIndex = 0;
                                    // Linear search of the group's default list. On a match,
                                    // selectListIndex is the matching position. Otherwise the loop
                                    // leaves it equal to the default count, which is the index
                                    // where the first extra item sits.
                                    for (; selectListIndex < HslAnimationDef.s_ApperAnimationDefaultListCount; selectListIndex++)
                                    {
                                        if (shapeIndex == HslAnimationDef.s_ApperAnimationDefaultList[selectListIndex])
                                        {
                                            bDefaultAnimation = true;
                                            break;
                                        }
                                    }
                                    break;
                                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Emph:
                                    //Emphasis
                                    selectListIndex = 0;
                                    for (; selectListIndex < HslAnimationDef.s_EmphasisAnimationDefaultListCount; selectListIndex++)
                                    {
                                        if (shapeIndex == HslAnimationDef.s_EmphasisAnimationDefaultList[selectListIndex])
                                        {
                                            bDefaultAnimation = true;
                                            break;
                                        }
                                    }
                                    break;
                                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Exit:
                                    //Exit
                                    selectListIndex = 0;
                                    for (; selectListIndex < HslAnimationDef.s_FinishAnimationDefaultListCount; selectListIndex++)
                                    {
                                        if (shapeIndex == HslAnimationDef.s_FinishAnimationDefaultList[selectListIndex])
                                        {
                                            bDefaultAnimation = true;
                                            break;
                                        }
                                    }
                                    break;
                                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Path:
                                    //Path
                                    selectListIndex = 0;

                                    // The motion path search stops two entries short of the
                                    // default count, and the last two positions are chosen from
                                    // the original path width and height instead. With a default
                                    // count of N, only positions 0 to N-3 are compared.
                                    for (; selectListIndex < HslAnimationDef.s_MovePathAnimationDefaultListCount - 2; selectListIndex++)
                                    {
                                        if (shapeIndex == HslAnimationDef.s_MovePathAnimationDefaultList[selectListIndex])
                                        {
                                            bDefaultAnimation = true;
                                            break;
                                        }
                                    }

                                    // Chooses among the last positions. A nonzero original width
                                    // keeps selectListIndex at N-2 with shapeIndex 1. A nonzero
                                    // original height moves it to N-1 with shapeIndex 2. Neither
                                    // moves it to N, past the defaults, and the animation is
                                    // handled as a non-default one.
                                    if (!bDefaultAnimation)
                                    {
                                        int orgPathWidth = (int)pAnimation.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_ANIMATECOLOR_ORGANIMATEPATHWIDTH);
                                        int orgPathHeight = (int)pAnimation.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_ANIMATECOLOR_ORGANIMATEPATHHEIGHT);
                                        if (pAnimation.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_ANIMATECOLOR_ORGANIMATEPATHWIDTH) && orgPathWidth != 0)
                                        {
                                            shapeIndex = 1;
                                            bDefaultAnimation = true;
                                        }
                                        else if (pAnimation.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_ANIMATECOLOR_ORGANIMATEPATHHEIGHT) && orgPathHeight != 0)
                                        {
                                            selectListIndex++;
                                            shapeIndex = 2;
                                            bDefaultAnimation = true;
                                        }
                                        else
                                        {
                                            selectListIndex += 2;
                                        }
                                    }
                                    break;
                                default:
                                    pAnimation.Dispose();
                                    return;
                            }

                            //해당ShapeIndex가 기본제공이 아니면 default에서 None까지 다 지우고 새로 추가.
                            if (bDefaultAnimation == false)
                            {
                                // For a non-default animation, motion path shapes listed below
                                // select one of the first five entries directly and add no item.
                                // Any other animation is matched against, or appended after, the
                                // default items.
                                bool isAddItem = false;
                                // Reads the same class item as animationClass. Only the motion
                                // path class uses the fixed position table.
                                int classType = (int)pAnimation.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_PARAMS3);
                                if (classType == (int)HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Path)
                                {
                                    isAddItem = true;
                                    // Fixed mapping from a path shape index to list position 0 to
                                    // 4. A shape index not listed here clears isAddItem, so that
                                    // animation gets its own extra item instead.
                                    switch (shapeIndex)
                                    {
                                        case 133:
                                        case 138:
                                        case 140:
                                            selectListIndex = 0;
                                            break;
                                        case 129:
                                        case 134:
                                        case 141:
                                            selectListIndex = 1;
                                            break;
                                        case 125:
                                        case 127:
                                        case 139:
                                            selectListIndex = 2;
                                            break;
                                        case 13:
                                        case 16:
                                        case 17:
                                        case 19:
                                        case 20:
                                        case 21:
                                        case 22:
                                        case 24:
                                        case 25:
                                            selectListIndex = 3;
                                            break;
                                        case 100:
                                        case 102:
                                            selectListIndex = 4;
                                            break;
                                        default:
                                            isAddItem = false;
                                            break;
                                    }
                                }
                                // Removes extra items until one with this animation's caption is
                                // found. A found item then sits at the default count, which is the
                                // value selectListIndex already holds from the search loop, so it
                                // becomes selected.
                                bool alreadyExist = deleteExtraAnimationItem(listTypeLeft, groupIndex, shapeIndex);
                                // A new item is appended only when no matching extra item remained
                                // and the fixed path table did not place the animation.
                                if (alreadyExist == false && isAddItem == false)
                                {
                                    // The new item's index equals the current count, so it becomes
                                    // the selected one. For example, with three defaults and no
                                    // extras, it is added at index 3.
                                    selectListIndex = listTypeLeft.ItemsCount;
                                    Data data = new Data(HslApp.StringManager.GetString(GetAnimationString(groupIndex, shapeIndex), false), null, null);
                                    // Tag 0 matches none of the "all", "group" or "text" tags, so
                                    // the Emphasis enabling step keeps this item enabled.
                                    data.Tag = 0;
                                    data.Image = GetAnimationImage(groupIndex, shapeIndex);
                                    listTypeLeft.ItemsSource.Add(data);
                                }
                            }
                            else
                            {
                                //delete all extra item.
                                deleteAllExtraAnimationItem(listTypeLeft, groupIndex, false);
                            }
                            break;
                        }
                    // Any other state: negative values keep the -1 selection, and values above 1
                    // fall through to the trimming below.
                    default:
                        {
                            if (state_ < 0)
                                break;
                            // The flag true makes the None list keep its extra items, while every
                            // other group is trimmed back to its defaults.
                            deleteAllExtraAnimationItem(listTypeLeft, groupIndex, true);
                            // Lists other than None return here without changing their selection.
                            if (groupIndex != (int)AnimationToolBarGroup.AnimationToolbarNoneGroup)
                            {
                                pAnimation.Dispose();
                                return;
                            }
                            // The None list gets one extra item, the mapping entry keyed 9999,
                            // only when it has fewer than two items. Index 1 is then selected,
                            // which is that item when the list held a single default.
                            if (listTypeLeft.ItemsCount < 2)
                            {
                                Data data = new Data(HslApp.StringManager.GetString(GetAnimationString(groupIndex, 9999), false), null, null);
                                data.Tag = 0;
                                data.Image = GetAnimationImage(groupIndex, 9999);
                                listTypeLeft.ItemsSource.Add(data);
                            }
                            selectListIndex = 1;
                        }
                        break;
                }
                // A disabled list never shows a selection, whatever the switch chose.
                if (listTypeLeft.IsEnabled)
                {
                    listTypeLeft.SelectedIndex = selectListIndex;
                }
                else
                {
                    listTypeLeft.SelectedIndex = -1;
                }
                pAnimation.Dispose();
            }
            /// <summary>
            /// Returns true on every call. OnUpdate itself clears the selection of a disabled list.
            /// </summary>
            protected override bool IsDisableUpdate()
            {
                return true;
            }
            /// <summary>
            /// Finds the image file name for animationID in the given group's mapping table by
            /// linear search; the first match wins. When a bitmap loads from the local category,
            /// its region at 0,0 of the item size is converted into a new image. When no entry
            /// matches, no bitmap loads, or the group index is outside 0 to 4, an empty image of
            /// the item size is returned.
            /// </summary>
            Hnc.Controls.Image GetAnimationImage(int groupIndex, int animationID)
            {
                bool find = false;
                string image_name = "";
                // The group checks are separate ifs, but a group index matches at most one of
                // them.
                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarNoneGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_NoneGroupCount; i++)
                    {
                        if (HslAnimationDef.s_NoneGroupMappingTable[i].AnimationId == animationID)
                        {
                            image_name = HslAnimationDef.s_NoneGroupMappingTable[i].ImageFileName;
                            find = true;
                            break;
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarApperGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_ApperGroupCount; i++)
                    {
                        if (HslAnimationDef.s_ApperGroupMappingTable[i].AnimationId == animationID)
                        {
                            image_name = HslAnimationDef.s_ApperGroupMappingTable[i].ImageFileName;
                            find = true;
                            break;
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarEmphasisGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_EmphasisGroupCount; i++)
                    {
                        if (HslAnimationDef.s_EmphasisGroupMappingTable[i].AnimationId == animationID)
                        {
                            image_name = HslAnimationDef.s_EmphasisGroupMappingTable[i].ImageFileName;
                            find = true;
                            break;
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarFinishGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_FinishGroupCount; i++)
                    {
                        if (HslAnimationDef.s_FinishGroupMappingTable[i].AnimationId == animationID)
                        {
                            image_name = HslAnimationDef.s_FinishGroupMappingTable[i].ImageFileName;
                            find = true;
                            break;
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarMovePathGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_MovePathGroupCount; i++)
                    {
                        if (HslAnimationDef.s_MovePathGroupMappingTable[i].AnimationId == animationID)
                        {
                            image_name = HslAnimationDef.s_MovePathGroupMappingTable[i].ImageFileName;
                            find = true;
                            break;
                        }
                    }
                }

                // image_name is used only when find is true, so the empty initial name is never
                // looked up.
                if (find)
                {
                    System.Windows.Media.Imaging.BitmapSource bitmap = null;

                    Hnc.Controls.Image entry = HslApp.ImageManager.GetImage(image_name, ImageCategory.Local);
                    if (entry != null)
                    {
                        bitmap = entry.Source;
                    }

                    if (bitmap == null)
                    {
                        return Hnc.Controls.Image.CreateNullImage(HslApp.ControlEngine, this.AnimationItemWidth, this.AnimationItemHeight);
                    }

                    // Only the rectangle of AnimationItemWidth by AnimationItemHeight at the
                    // origin is converted, so larger source images are cut to the item size.
                    Pixels pixels = Hnc.Controls.PixelsUtil.BitmapSourceToPixels(bitmap, new System.Windows.Int32Rect(0, 0, AnimationItemWidth, AnimationItemHeight));
                    System.Windows.Media.Imaging.BitmapSource resultBitmap = Hnc.Controls.PixelsUtil.PixelsToBitmapSource(pixels);
                    return new Hnc.Controls.Image(HslApp.ControlEngine, resultBitmap);
                }
                return Hnc.Controls.Image.CreateNullImage(HslApp.ControlEngine, this.AnimationItemWidth, this.AnimationItemHeight);
            }

            /// <summary>
            /// Returns the string resource key for animationID from the given group's mapping
            /// table, or an empty string when nothing matches. Callers pass the key to
            /// StringManager.GetString to get the caption.
            /// </summary>
            string GetAnimationString(int groupIndex, int animationID)
            {
                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarNoneGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_NoneGroupCount; i++)
                    {
                        if (HslAnimationDef.s_NoneGroupMappingTable[i].AnimationId == animationID)
                        {
                            return HslAnimationDef.s_NoneGroupMappingTable[i].StringRes;
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarApperGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_ApperGroupCount; i++)
                    {
                        if (HslAnimationDef.s_ApperGroupMappingTable[i].AnimationId == animationID)
                        {
                            return HslAnimationDef.s_ApperGroupMappingTable[i].StringRes;
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarEmphasisGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_EmphasisGroupCount; i++)
                    {
                        if (HslAnimationDef.s_EmphasisGroupMappingTable[i].AnimationId == animationID)
                        {
                            return HslAnimationDef.s_EmphasisGroupMappingTable[i].StringRes;
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarFinishGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_FinishGroupCount; i++)
                    {
                        if (HslAnimationDef.s_FinishGroupMappingTable[i].AnimationId == animationID)
                        {
                            return HslAnimationDef.s_FinishGroupMappingTable[i].StringRes;
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarMovePathGroup)
                {
                    for (int i = 0; i < HslAnimationDef.s_MovePathGroupCount; i++)
                    {
                        if (HslAnimationDef.s_MovePathGroupMappingTable[i].AnimationId == animationID)
                        {
                            return HslAnimationDef.s_MovePathGroupMappingTable[i].StringRes;
                        }
                    }
                }
                return "";
            }

            /// <summary>
            /// Trims the items that follow the group's defaults, removing at the first index past
            /// the defaults each time. It stops when an item's caption equals this animation's
            /// caption or when only defaults remain. Returns true when such an item was found; that
            /// item then sits right after the defaults, and any items after it are kept. For
            /// example, with three defaults and items d0 d1 d2 x y, looking for y removes x and
            /// stops with y at index 3.
            /// </summary>
            bool deleteExtraAnimationItem(List list, int groupIndex, int animationID)
            {
                bool alreadyExist = false;

                // Matching compares this translated text with Data.Caption, so an item is
                // recognised by its displayed caption rather than by an id.
                string itemString = HslApp.StringManager.GetString(GetAnimationString(groupIndex, animationID), false);

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarNoneGroup)
                {
                    // Each group block uses its own default count as the boundary; only the block
                    // for groupIndex runs.
                    while (list.ItemsCount > HslAnimationDef.s_NoneAnimationDefaultListCount)
                    {
                        Data tempdata = list.ItemsSource.GetAt(HslAnimationDef.s_NoneAnimationDefaultListCount);
                        if (itemString == tempdata.Caption)
                        {
                            alreadyExist = true;
                            break;
                        }
                        else
                        {
                            list.ItemsSource.RemoveAt(HslAnimationDef.s_NoneAnimationDefaultListCount);
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarApperGroup)
                {
                    while (list.ItemsCount > HslAnimationDef.s_ApperAnimationDefaultListCount)
                    {
                        Data tempdata = list.ItemsSource.GetAt(HslAnimationDef.s_ApperAnimationDefaultListCount);
                        if (itemString == tempdata.Caption)
                        {
                            alreadyExist = true;
                            break;
                        }
                        else
                        {
                            list.ItemsSource.RemoveAt(HslAnimationDef.s_ApperAnimationDefaultListCount);
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarEmphasisGroup)
                {
                    while (list.ItemsCount > HslAnimationDef.s_EmphasisAnimationDefaultListCount)
                    {
                        Data tempdata = list.ItemsSource.GetAt(HslAnimationDef.s_EmphasisAnimationDefaultListCount);
                        if (itemString == tempdata.Caption)
                        {
                            alreadyExist = true;
                            break;
                        }
                        else
                        {
                            list.ItemsSource.RemoveAt(HslAnimationDef.s_EmphasisAnimationDefaultListCount);
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarFinishGroup)
                {
                    while (list.ItemsCount > HslAnimationDef.s_FinishAnimationDefaultListCount)
                    {
                        Data tempdata = list.ItemsSource.GetAt(HslAnimationDef.s_FinishAnimationDefaultListCount);
                        if (itemString == tempdata.Caption)
                        {
                            alreadyExist = true;
                            break;
                        }
                        else
                        {
                            list.ItemsSource.RemoveAt(HslAnimationDef.s_FinishAnimationDefaultListCount);
                        }
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarMovePathGroup)
                {
                    while (list.ItemsCount > HslAnimationDef.s_MovePathAnimationDefaultListCount)
                    {
                        Data tempdata = list.ItemsSource.GetAt(HslAnimationDef.s_MovePathAnimationDefaultListCount);
                        if (itemString == tempdata.Caption)
                        {
                            alreadyExist = true;
                            break;
                        }
                        else
                        {
                            list.ItemsSource.RemoveAt(HslAnimationDef.s_MovePathAnimationDefaultListCount);
                        }
                    }
                }
                return alreadyExist;
            }

            /// <summary>
            /// Removes every item after the group's defaults. When isNotDeleteNoneGroup is true and
            /// the group is None, nothing is removed, because the None block is skipped and no
            /// later group check matches. For the other groups the flag has no effect.
            /// </summary>
            void deleteAllExtraAnimationItem(List list, int groupIndex, bool isNotDeleteNoneGroup)
            {
                // Each group block returns after trimming, so at most one block runs.
                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarNoneGroup)
                {
                    //if None Group, skip.
                    if (isNotDeleteNoneGroup == false)
                    {
                        while (list.ItemsCount > HslAnimationDef.s_NoneAnimationDefaultListCount)
                        {
                            list.ItemsSource.RemoveAt(HslAnimationDef.s_NoneAnimationDefaultListCount);
                        }
                        return;
                    }
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarApperGroup)
                {
                    while (list.ItemsCount > HslAnimationDef.s_ApperAnimationDefaultListCount)
                    {
                        list.ItemsSource.RemoveAt(HslAnimationDef.s_ApperAnimationDefaultListCount);
                    }
                    return;
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarEmphasisGroup)
                {
                    while (list.ItemsCount > HslAnimationDef.s_EmphasisAnimationDefaultListCount)
                    {
                        list.ItemsSource.RemoveAt(HslAnimationDef.s_EmphasisAnimationDefaultListCount);
                    }
                    return;
                }

                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarFinishGroup)
                {
                    while (list.ItemsCount > HslAnimationDef.s_FinishAnimationDefaultListCount)
                    {
                        list.ItemsSource.RemoveAt(HslAnimationDef.s_FinishAnimationDefaultListCount);
                    }
                    return;
                }
                if (groupIndex == (int)AnimationToolBarGroup.AnimationToolbarMovePathGroup)
                {
                    while (list.ItemsCount > HslAnimationDef.s_MovePathAnimationDefaultListCount)
                    {
                        list.ItemsSource.RemoveAt(HslAnimationDef.s_MovePathAnimationDefaultListCount);
                    }

                    return;
                }
            }
        }
    }
}
