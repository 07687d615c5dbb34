/*
 * Fills a transition option list with the direction or variant choices of the current frame's
 * transition and selects the one in effect. OnUpdate clears the list. IsDefaultOptionTransition
 * then routes ten transition IDs to ExceptionTransitionOption, which merges related transitions
 * into one list, and every other ID to DefaultTransitionOption, which branches on the frame's
 * attribute type. Both paths add rows through AddListItem or AddItemSource, which take labels from
 * GetDirectionResName via the string manager and icons from GetDirectionImage. Each path returns
 * the row index to select, or -1 to leave SelectedIndex unassigned. The frame is queried afresh on
 * every call.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Transition
{
    /// <summary>
    /// Holds no fields, so each update rebuilds the rows entirely from whatever frame
    /// HslApp.Instance.Current returns at that moment.
    /// </summary>
    class TransitionOptionListUpdater : HslUpdater
    {
        /// <summary>
        /// The checks run in a fixed order. The widget must be ISelectEditable, then the popup
        /// measure is refreshed, then the widget must be a List with a non-null Id, and only then
        /// are rows cleared and rebuilt. A widget that fails an early check keeps its rows as they
        /// were.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is ISelectEditable))
            {
                return;
            }

            // The popup measure is updated for any ISelectEditable widget, including ones that the
            // List check below then rejects.
            Hsl.Updater.Animation.AnimationOptionDirectionLinearUpdater.UpdatePopupMeasure(widget);

            List targetWidget = widget as List;
            if (targetWidget == null || targetWidget.Id == null)
            {
                return;
            }

            // Clearing happens before the frame check, so with no current frame the list is left
            // empty rather than still holding a previous transition's rows.
            targetWidget.RemoveAll();

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            // This one ID drives both the routing choice and every row built below.
            int iTransitionID = hslFrame.GetTransitionID();

            int currentIndex = 0;

            // Example: transition ID 5 is not among the ten excluded IDs, so it goes to
            // DefaultTransitionOption; ID 13 goes to ExceptionTransitionOption.
            if (IsDefaultOptionTransition(iTransitionID))
            {
                currentIndex = DefaultTransitionOption(ref targetWidget, ref hslFrame, iTransitionID);
            }
            else
            {
                currentIndex = ExceptionTransitionOption(ref targetWidget, ref hslFrame, iTransitionID);
            }

            // -1 comes only from the default path: attribute types 0 and 10, or AddListItem when
            // the transition reports no attributes. In that case SelectedIndex is not assigned at
            // all.
            if (currentIndex == (-1))
            {
                return;
            }

            targetWidget.SelectedIndex = currentIndex;
        }

        #region 

        /// <summary>
        /// Returns false for exactly the ten IDs that ExceptionTransitionOption has cases for, and
        /// true otherwise. The two lists must be kept in step: an ID returned false here without a
        /// matching case there adds no rows and still gets index 0 selected.
        /// </summary>
        private bool IsDefaultOptionTransition(int transitionID)
        {
            switch (transitionID)
            {
                case 12:
                case 13:
                case 15:
                case 16:
                case 9:
                case 20:
                case 21:
                case 24:
                case 8:
                case 7:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Adds one row whose text is the string-table entry named by attrName and whose icon is
        /// chosen by transitionID and attr. Because the transition ID is passed per row, a combined
        /// list can show icons from different transitions, as the fade and cut pairs do. If
        /// GetDirectionImage returns null for the ID, the row has no image.
        /// </summary>
        private void AddItemSource(ref List list, int transitionID, int attr, string attrName)
        {
            Data data = new Data(HslApp.StringManager.GetString(attrName), GetDirectionImage(transitionID, attr));
            list.ItemsSource.Add(data);
        }

        /// <summary>
        /// Appends one row per attribute of transitionID, in the frame's attribute order. It
        /// returns the zero-based position of the row whose direction equals the frame's current
        /// direction: 0 when no row matches, and -1 with no rows added when the transition reports
        /// no attributes. The index counts only the rows added by this call, so callers that append
        /// after other rows must add their own offset.
        /// </summary>
        private int AddListItem(ref List list, ref HslFrame frame, int transitionID)
        {
            int currentIndex = 0;
            // Read once before the loop; every attribute is compared with this one value.
            int currentDir = frame.GetTransitionDirection();
            int attCount = frame.GetAttributeCount(transitionID);
            if (attCount <= 0)
                return (-1);

            for (int j = (0); j < attCount; j++)
            {
                // Each attribute ID is converted to a direction and back. The round-tripped
                // attribute nAt supplies the label and icon, while the direction cdir is what gets
                // compared with the current direction.
                int attID = frame.GetAttributeID(transitionID, j);
                int cdir = frame.ConvertAttToDir(transitionID, attID);
                int nAt = frame.ConvertDirToAtt(transitionID, cdir);
                string attName = GetDirectionResName(transitionID, nAt);

                {
                    // Every attribute gets a row, whether or not GetDirectionResName and
                    // GetDirectionImage recognise it.
                    AddItemSource(ref list, transitionID, nAt, attName);
                }

                // If several attributes convert to the current direction, the last one wins.
                // Example: three attributes with directions 1, 2 and 3 and current direction 2
                // give index 1.
                if (currentDir == cdir)
                {
                    currentIndex = j;
                }
            }
            return (currentIndex);
        }

        // 处理劈裂、平滑淡出、剪切、形状切换的方向
        private int ExceptionTransitionOption(ref List list, ref HslFrame frame, int transitionID)
        {
            // Builds one combined list for a group of related transitions, so switching between
            // them reads as choosing an option. Each case adds the rows of every member of its
            // group and picks the row of the current transition. Where the group has a direction
            // block, it adds the position inside that block. An ID with no case adds nothing and
            // returns 0.
            int currentIndex = 0;
            // Despite its name, this holds AddListItem's return value: a row index within one
            // transition's block, or -1.
            int currentDir = 0;

            switch (transitionID)
            {
                case 7:
                case 8:
                    // 考虑行列 方向被分成两个切换类型 横竖
                    if (transitionID == 8)
                    {
                        // The ID-8 rows come first, so when 8 is current its first row is
                        // selected, whatever its current direction.
                        currentIndex = 0;
                    }
                    else
                    {
                        // When 7 is current, selection starts at 2. That is the position of the
                        // first ID-7 row, provided the ID-8 block added two rows.
                        currentIndex = 2;
                    }
                    // Reassigning transitionID changes which transition AddListItem reads. The 8
                    // block must be appended before the 7 block for the offsets above to hold. The
                    // 8 block's return value is overwritten, because only the 7 block's position
                    // is used.
                    transitionID = 8;
                    currentDir = this.AddListItem(ref list, ref frame, transitionID);

                    transitionID = 7;
                    currentDir = this.AddListItem(ref list, ref frame, transitionID);
                    // Example: ID 7 is current and its direction matches the second ID-7
                    // attribute, so AddListItem returns 1 and the selection is 2 + 1 = 3. If the 7
                    // block has no attributes it returns -1, giving 1.
                    if (currentIndex == 2)
                    {
                        currentIndex += currentDir;
                    }

                    break;
                case 12:
                case 13:
                    // Fade pair: two fixed rows with attribute 0, since GetDirectionImage ignores
                    // the attribute for IDs 12 and 13. The label keys are passed directly instead
                    // of going through GetDirectionResName.
                    AddItemSource(ref list, 12,
                                                0, "IDS_Transition_Attribute_fade_smoothly");

                    AddItemSource(ref list, 13,
                                                0, "IDS_Transition_Attribute_fade_smoothly_black");

                    // ID 12 selects row 0 and ID 13 row 1, matching the order in which the rows
                    // were added.
                    currentIndex = (transitionID == 12) ? 0 : 1;

                    break;
                case 15:
                case 16:
                    // The cut pair follows the same scheme as the fade pair, with IDs 15 and 16.
                    AddItemSource(ref list, 15,
                                        0, "IDS_Transition_Attribute_cut");

                    AddItemSource(ref list, 16,
                                        0, "IDS_Transition_Attribute_cut_black");

                    currentIndex = (transitionID == 15) ? 0 : 1;

                    break;
                case 9:
                case 20:
                case 21:
                case 24:
                    // Shape-group rows are ordered 20, 21, then the ID-9 block, then the ID-24
                    // block, and these starting positions mirror that order. ID 9 selects position
                    // 2, the first row of its block, whatever its direction.
                    if (transitionID == 20)
                    {
                        currentIndex = 0;
                    }
                    else if (transitionID == 21)
                    {
                        currentIndex = 1;
                    }
                    else if (transitionID == 9)
                    {
                        currentIndex = 2;
                    }
                    else
                    {
                        currentIndex = 4;
                    }

                    int currentDirection;
                    currentDirection = frame.GetTransitionDirection();

                    // 圆形与菱形
                    AddItemSource(ref list, 20,
                                        0, "IDS_Transition_Attribute_shape_circle_outward");

                    // Circle and diamond rows use fixed labels and attribute 0, since
                    // GetDirectionImage ignores the attribute for IDs 20 and 21.
                    AddItemSource(ref list, 21,
                                        0, "IDS_Transition_Attribute_shape_diamond_outward");
                    // 十字形
                    transitionID = 9;
                    // This return value is overwritten by the next assignment; only the ID-24
                    // block's position is used.
                    currentDir = this.AddListItem(ref list, ref frame, transitionID);

                    // 方形
                    transitionID = 24;
                    currentDir = this.AddListItem(ref list, ref frame, transitionID);
                    // Example: ID 24 is current and its second attribute matches the direction, so
                    // AddListItem returns 1 and the selection is 4 + 1 = 5. The base 4 assumes the
                    // ID-9 block added two rows.
                    if (currentIndex == 4)
                    {
                        currentIndex += currentDir;
                    }

                    break;
            }

            // The result here is never -1 (the lowest possible values are 0 and 1), so OnUpdate
            // always assigns SelectedIndex on this path.
            return (currentIndex);
        }

        // 几乎所有切换类型
        private int DefaultTransitionOption(ref List list, ref HslFrame frame, int transitionID)
        {
            // Chooses the list layout by the frame's attribute type for this transition. Types 0
            // and 10 add no rows and return -1, type 8 adds ten numbered variant rows, and any
            // other type lists the transition's attributes through AddListItem.
            int attType = frame.GetAttributeType(transitionID);
            int currentIndex = 0;
            int currentDirection;
            // Read once here and used only by the type-8 branch; AddListItem reads the direction
            // again itself.
            currentDirection = frame.GetTransitionDirection();
            switch (attType)
            {
                // No rows are added, so the list stays empty after OnUpdate's RemoveAll and no
                // selection is made.
                case 0:

                    return (-1);
                case 8:
                    {
                        int cnt = 10;    // 变体切换的类型值固定为10
                        // Row text is this format string filled with the variant number 1 to 10;
                        // if the format string is null or empty, the row's text is null.
                        string tempFormatString = HslApp.StringManager.GetFormatString("IDS_Transition_Option_Edit_Type");
                        for (int j = 1; j <= cnt; j++)
                        {
                            string currentItem = null;
                            if (!string.IsNullOrEmpty(tempFormatString))
                            {
                                currentItem = String.Format(tempFormatString, j);
                            }

                            Data data = new Data(currentItem, null);
                            list.ItemsSource.Add(data);

                            // Variant numbers are 1-based and rows are 0-based. Example: current
                            // direction 4 selects row 3; a direction outside 1 to 10 leaves row 0
                            // selected.
                            if (currentDirection == j)
                            {
                                currentIndex = (j - 1);
                            }
                        }
                    }
                    break;
                // Type 10 is handled like type 0: no rows and no selection.
                case 10:
                    return (-1);

                default:
                    // Any other attribute type uses the generic per-attribute list, which may
                    // itself return -1.
                    currentIndex = AddListItem(ref list, ref frame, transitionID);
                    break;
            }

            return (currentIndex);
        }

        // 注意这个函数暂时只给方向属性使用
        public static Hnc.Controls.Image GetDirectionImage(int transitionID, int attID)
        {
            // Maps a transition ID and an attribute ID to an icon from the image manager. An
            // unlisted transition ID returns null at once. A listed ID whose attribute has no case
            // keeps the initial empty name, which is still passed to GetImage.
            string imageName = "";
            switch (transitionID)
            {
                // These transitions share one set of eight arrow icons, for dir_left through
                // dir_rightup; dir_in, dir_out and every other attribute have no case here.
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 10:
                case 4101:
                case 4103:
                case 4104:
                case 4105:
                case 4110:
                case 4111:
                case 4112:
                    switch (attID)
                    {
                        case (int)AttributeSubType.dir_left:
                            imageName = "transition_setting_direction_left.png";
                            break;
                        case (int)AttributeSubType.dir_right:
                            imageName = "transition_setting_direction_right.png";
                            break;
                        case (int)AttributeSubType.dir_up:
                            imageName = "transition_setting_direction_up.png";
                            break;
                        case (int)AttributeSubType.dir_down:
                            imageName = "transition_setting_direction_down.png";
                            break;
                        case (int)AttributeSubType.dir_leftdown:
                            imageName = "transition_setting_direction_left_down.png";
                            break;
                        case (int)AttributeSubType.dir_leftup:
                            imageName = "transition_setting_direction_left_up.png";
                            break;
                        case (int)AttributeSubType.dir_rightdown:
                            imageName = "transition_setting_direction_right_down.png";
                            break;
                        case (int)AttributeSubType.dir_rightup:
                            imageName = "transition_setting_direction_right_up.png";
                            break;
                    }
                    break;
                // ID 6 maps only ori_horz and ori_vert.
                case 6:
                    if (attID == (int)AttributeSubType.ori_horz)// 棋盘 横
                    {
                        imageName = "transition_setting_mosaic_horizontal.png";
                    }
                    else if (attID == (int)AttributeSubType.ori_vert)// 棋盘 竖
                    {
                        imageName = "transition_setting_mosaic_vertical.png";
                    }

                    break;
                // IDs 7 and 8 both use dir_in and dir_out, but with vertical and horizontal icon
                // sets respectively. GetDirectionResName makes the same split for their labels.
                case 7:
                    if (attID == (int)AttributeSubType.dir_in)
                    {
                        imageName = "transition_setting_split_vertical_inward.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_out)
                    {
                        imageName = "transition_setting_split_vertical_outward.png";
                    }
                    break;
                case 8:
                    if (attID == (int)AttributeSubType.dir_in)
                    {
                        imageName = "transition_setting_split_horizontal_inward.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_out)
                    {
                        imageName = "transition_setting_split_horizontal_outward.png";
                    }

                    break;
                // ID 11 has icons only for the four diagonal directions; dir_left, dir_right,
                // dir_up and dir_down have no case.
                case 11:
                    switch (attID)
                    {
                        case (int)AttributeSubType.dir_leftup:
                            imageName = "transition_setting_rader_left_up.png";
                            break;
                        case (int)AttributeSubType.dir_rightdown:
                            imageName = "transition_setting_rader_right_down.png";
                            break;
                        case (int)AttributeSubType.dir_rightup:
                            imageName = "transition_setting_rader_right_up.png";
                            break;
                        case (int)AttributeSubType.dir_leftdown:
                            imageName = "transition_setting_rader_left_down.png";
                            break;
                    }
                    break;
                // IDs 12, 13, 15 and 16 ignore attID entirely, which is why
                // ExceptionTransitionOption can pass 0 for them.
                case 12:
                    imageName = "transition_setting_fade_smoothly.png";
                    break;
                case 13:
                    imageName = "transition_setting_fade_smoothly_black.png";
                    break;
                case 15:
                    imageName = "transition_setting_cut.png";
                    break;
                case 16:
                    imageName = "transition_setting_cut_balck.png";
                    break;
                // IDs 17, 18 and 19 map orientation attributes only. The order of the vertical and
                // horizontal tests has no effect, because the two values are distinct (12 and 11).
                case 17:
                    if (attID == (int)AttributeSubType.ori_vert)//纬线 竖
                    {
                        imageName = "transition_setting_thread_vertical.png";
                    }
                    else if (attID == (int)AttributeSubType.ori_horz)//纬线 横
                    {
                        imageName = "transition_setting_thread_horizontal.png";
                    }
                    break;
                case 18:
                    if (attID == (int)AttributeSubType.ori_vert)//百叶窗 竖
                    {
                        imageName = "transition_setting_blinds_vertical.png";
                    }
                    else if (attID == (int)AttributeSubType.ori_horz)//百叶窗 横
                    {
                        imageName = "transition_setting_blinds_horizontal.png";
                    }
                    break;
                case 19:
                    if (attID == (int)AttributeSubType.ori_vert)
                    {
                        imageName = "transition_setting_brush_vertical.png";
                    }
                    else if (attID == (int)AttributeSubType.ori_horz)
                    {
                        imageName = "transition_setting_brush_horizontal.png";
                    }
                    break;
                // IDs 9 and 24 use in/out icons for their AddListItem blocks, while IDs 20 and 21
                // have a single icon each regardless of attribute.
                case 9:
                    if (attID == (int)AttributeSubType.dir_in)
                    {
                        imageName = "transition_setting_shape_cross_inward.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_out)
                    {
                        imageName = "transition_setting_shape_cross_outward.png";
                    }
                    break;
                case 20:
                    imageName = "transition_setting_shape_circle_outward.png";
                    break;
                case 21:
                    imageName = "transition_setting_shape_diamond_outward.png";
                    break;
                case 24:
                    if (attID == (int)AttributeSubType.dir_in)//方形
                    {
                        imageName = "transition_setting_shape_square_inward.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_out)
                    {
                        imageName = "transition_setting_shape_square_outward.png";
                    }
                    break;
                // ID 4098 maps four scale attributes. Its scaleup_cw and scaleup_ccw reuse the
                // rotation icons that ID 4099 uses for rot_cw and rot_ccw.
                case 4098:
                    if (attID == (int)AttributeSubType.scaledown_in)
                    {
                        imageName = "transition_setting_direction_in.png";
                    }
                    else if (attID == (int)AttributeSubType.scaleup_out)
                    {
                        imageName = "transition_setting_direction_out.png";
                    }
                    else if (attID == (int)AttributeSubType.scaleup_cw)
                    {
                        imageName = "transition_setting_rotation_clockwise.png";
                    }
                    else if (attID == (int)AttributeSubType.scaleup_ccw)
                    {
                        imageName = "transition_setting_rotation_counterclockwise.png";
                    }
                    break;
                case 4099:
                    if (attID == (int)AttributeSubType.rot_cw)
                    {
                        imageName = "transition_setting_rotation_clockwise.png";
                    }
                    else if (attID == (int)AttributeSubType.rot_ccw)
                    {
                        imageName = "transition_setting_rotation_counterclockwise.png";
                    }
                    break;
                // ID 4100 maps the eight pivot attributes, values 33 to 40, to corner icons.
                case 4100:
                    switch (attID)
                    {
                        case (int)AttributeSubType.pivotin_leftup:
                            imageName = "transition_setting_pivot_top_left_inward.png";
                            break;
                        case (int)AttributeSubType.pivotin_leftdown:
                            imageName = "transition_setting_pivot_bottom_left_inward.png";
                            break;
                        case (int)AttributeSubType.pivotin_rightup:
                            imageName = "transition_setting_pivot_top_right_inward.png";
                            break;
                        case (int)AttributeSubType.pivotin_rightdown:
                            imageName = "transition_setting_pivot_bottom_right_inward.png";
                            break;
                        case (int)AttributeSubType.pivotout_leftup:
                            imageName = "transition_setting_pivot_top_left_outward.png";
                            break;
                        case (int)AttributeSubType.pivotout_leftdown:
                            imageName = "transition_setting_pivot_bottom_left_outward.png";
                            break;
                        case (int)AttributeSubType.pivotout_rightup:
                            imageName = "transition_setting_pivot_top_right_outward.png";
                            break;
                        case (int)AttributeSubType.pivotout_rightdown:
                            imageName = "transition_setting_pivot_bottom_right_outward.png";
                            break;
                    }
                    break;
                // IDs 4102, 4108 and 4143 each map the four straight directions to their own icon
                // set; IDs 4106 and 4136 map only left and right.
                case 4102:
                    if (attID == (int)AttributeSubType.dir_left)
                    {
                        imageName = "transition_setting_flip_left.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_right)
                    {
                        imageName = "transition_setting_flip_right.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_up)
                    {
                        imageName = "transition_setting_flip_up.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_down)
                    {
                        imageName = "transition_setting_flip_down.png";
                    }
                    break;
                case 4106:
                    if (attID == (int)AttributeSubType.dir_left)
                    {
                        imageName = "transition_setting_change_order_left.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_right)
                    {
                        imageName = "transition_setting_change_order_right.png";
                    }
                    break;
                case 4108:
                    if (attID == (int)AttributeSubType.dir_left)
                    {
                        imageName = "transition_setting_revolving_door_left_axis.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_right)
                    {
                        imageName = "transition_setting_revolving_door_right_axis.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_up)
                    {
                        imageName = "transition_setting_revolving_door_top_axis.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_down)
                    {
                        imageName = "transition_setting_revolving_door_bottom_axis.png";
                    }
                    break;
                // ID 4113 maps the three img_ attributes, values 13 to 15.
                case 4113:
                    if (attID == (int)AttributeSubType.img_color)
                    {
                        imageName = "transition_setting_film_effect_color.png";
                    }
                    else if (attID == (int)AttributeSubType.img_gray)
                    {
                        imageName = "transition_setting_film_effect_black_white.png";
                    }
                    else if (attID == (int)AttributeSubType.img_sepia)
                    {
                        imageName = "transition_setting_film_effect_sepia.png";
                    }
                    break;
                // ID 4114 maps the six red and purple curtain attributes, values 18 to 23.
                case 4114:
                    switch (attID)
                    {
                        case (int)AttributeSubType.curtain_center_red:
                            imageName = "transition_setting_curtain_red_middle.png";
                            break;
                        case (int)AttributeSubType.curtain_left_red:
                            imageName = "transition_setting_curtain_red_side.png";
                            break;
                        case (int)AttributeSubType.curtain_down_red:
                            imageName = "transition_setting_curtain_red_top_bottom.png";
                            break;
                        case (int)AttributeSubType.curtain_center_purple:
                            imageName = "transition_setting_curtain_purple_middle.png";
                            break;
                        case (int)AttributeSubType.curtain_left_purple:
                            imageName = "transition_setting_curtain_purple_side.png";
                            break;
                        case (int)AttributeSubType.curtain_down_purple:
                            imageName = "transition_setting_curtain_purple_top_bottom.png";
                            break;
                    }
                    break;
                // ID 4116 has one icon whatever the attribute.
                case 4116:
                    imageName = "transition_setting_color.png";
                    break;
                case 4136:
                    if (attID == (int)AttributeSubType.dir_left)
                    {
                        imageName = "transition_setting_gallery_left.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_right)
                    {
                        imageName = "transition_setting_gallery_right.png";
                    }
                    break;
                // ID 4141 maps the four soft_ and black_ attributes, values 41 to 44.
                case 4141:
                    switch (attID)
                    {
                        case (int)AttributeSubType.soft_right:
                            imageName = "transition_setting_appear_smoothly_from_right.png";
                            break;
                        case (int)AttributeSubType.soft_left:
                            imageName = "transition_setting_appear_smoothly_from_left.png";
                            break;
                        case (int)AttributeSubType.black_right:
                            imageName = "transition_setting_appear_smoothly_from_right_black.png";
                            break;
                        case (int)AttributeSubType.black_left:
                            imageName = "transition_setting_appear_smoothly_from_left_black.png";
                            break;
                    }
                    break;
                case 4142:
                    switch (attID)
                    {
                        // The literals 45 to 49 are the values of the ripple_ members of
                        // AttributeSubType, in the same order: center, lower left, lower right,
                        // upper right, upper left.
                        case 45:
                            imageName = "transition_setting_ripple_from_center.png";
                            break;
                        case 46:
                            imageName = "transition_setting_ripple_from_lower_left.png";
                            break;
                        case 47:
                            imageName = "transition_setting_ripple_from_lower_right.png";
                            break;
                        case 48:
                            imageName = "transition_setting_ripple_from_upper_right.png";
                            break;
                        case 49:
                            imageName = "transition_setting_ripple_from_upper_left.png";
                            break;
                    }
                    break;
                case 4143:
                    if (attID == (int)AttributeSubType.dir_left)
                    {
                        imageName = "transition_setting_vortex_left.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_right)
                    {
                        imageName = "transition_setting_vortex_right.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_up)
                    {
                        imageName = "transition_setting_vortex_up.png";
                    }
                    else if (attID == (int)AttributeSubType.dir_down)
                    {
                        imageName = "transition_setting_vortex_down.png";
                    }
                    break;
                // Returning null here, instead of looking up an empty name, leaves the row without
                // an image in AddItemSource.
                default:
                    return null;
            }

            return HslApp.ImageManager.GetImage(imageName);
        }

        /// <summary>
        /// 获取属性对应的在RES中的name
        /// </summary>
        /// <param name="transitionID"></param>
        /// <param name="attID"></param>
        /// <returns></returns>
        private string GetDirectionResName(int transitionID, int attID)
        {
            // Returns the string-table key for an attribute's label. A first switch picks a
            // generic key by attribute alone. A second pass then overrides the key for transitions
            // 4108, 4101, 7, 8, 9 and 24, so the order matters: moving the overrides before the
            // generic switch would lose them. An attribute matched by neither keeps the initial
            // empty key.
            string resName = "";
            // Any integer can be cast to the enum; values outside the named members simply match
            // no case.
            AttributeSubType enumIndex = (AttributeSubType)attID;
            switch (enumIndex)
            {
                case AttributeSubType.dir_left:
                    resName = "IDS_Transition_Attribute_Left";
                    break;
                case AttributeSubType.dir_right:
                    resName = "IDS_Transition_Attribute_Right";
                    break;
                case AttributeSubType.dir_up:
                    resName = "IDS_Transition_Attribute_Up";
                    break;
                case AttributeSubType.dir_down:
                    resName = "IDS_Transition_Attribute_Down";
                    break;
                case AttributeSubType.dir_leftdown:
                    resName = "IDS_Transition_Attribute_LeftDown";
                    break;
                case AttributeSubType.dir_leftup:
                    resName = "IDS_Transition_Attribute_LeftUp";
                    break;
                case AttributeSubType.dir_rightdown:
                    resName = "IDS_Transition_Attribute_RightDown";
                    break;
                case AttributeSubType.dir_rightup:
                    resName = "IDS_Transition_Attribute_RightUp";
                    break;
                case AttributeSubType.dir_in:
                    resName = "IDS_Transition_Attribute_In";
                    break;
                case AttributeSubType.dir_out:
                    resName = "IDS_Transition_Attribute_Out";
                    break;
                case AttributeSubType.ori_horz:
                    resName = "IDS_Transition_Attribute_Horizontal";
                    break;
                case AttributeSubType.ori_vert:
                    resName = "IDS_Transition_Attribute_Vertical";
                    break;
                case AttributeSubType.img_color:
                    resName = "IDS_Transition_Attribute_Color";
                    break;
                case AttributeSubType.img_sepia:
                    resName = "IDS_Transition_Attribute_Sepia";
                    break;
                case AttributeSubType.img_gray:
                    resName = "IDS_Transition_Attribute_Gray";
                    break;
                case AttributeSubType.rot_cw:
                    resName = "IDS_Transition_Attribute_Cw";
                    break;
                case AttributeSubType.rot_ccw:
                    resName = "IDS_Transition_Attribute_Ccw";
                    break;
                case AttributeSubType.curtain_center_red:
                    resName = "IDS_Transition_Attribute_Curtain";
                    break;
                case AttributeSubType.curtain_left_red:
                    resName = "IDS_Transition_Attribute_CurtainLeft";
                    break;
                case AttributeSubType.curtain_down_purple:
                    resName = "IDS_Transition_Attribute_Curtain_Purple_Down";
                    break;
                case AttributeSubType.curtain_center_purple:
                    resName = "IDS_Transition_Attribute_Curtain_Purple";
                    break;
                case AttributeSubType.curtain_left_purple:
                    resName = "IDS_Transition_Attribute_Curtain_Purple_Left";
                    break;
                case AttributeSubType.curtain_down_red:
                    resName = "IDS_Transition_Attribute_Donchou";
                    break;
                case AttributeSubType.curtain_kabuki:
                    resName = "IDS_Transition_Attribute_Kabuki";
                    break;
                case AttributeSubType.character_balloon:
                    resName = "IDS_Transition_Attribute_Balloon";
                    break;
                case AttributeSubType.character_crab:
                    resName = "IDS_Transition_Attribute_Crab";
                    break;
                case AttributeSubType.character_bird:
                    resName = "IDS_Transition_Attribute_Bird";
                    break;
                case AttributeSubType.character_rikishi:
                    resName = "IDS_Transition_Attribute_Rikishi";
                    break;
                case AttributeSubType.scaleup_cw:
                    resName = "IDS_Transition_Attribute_ScaleUp_Cw";
                    break;
                case AttributeSubType.scaleup_out:
                    resName = "IDS_Transition_Attribute_ScaleUp_Out";
                    break;
                case AttributeSubType.scaledown_in:
                    resName = "IDS_Transition_Attribute_ScaleDown_In";
                    break;
                case AttributeSubType.scaleup_ccw:
                    resName = "IDS_Transition_Attribute_ScaleUp_Ccw";
                    break;
                case AttributeSubType.pivotin_leftup:
                    resName = "IDS_Transition_Attribute_PovotIn_LeftUp";
                    break;
                case AttributeSubType.pivotin_leftdown:
                    resName = "IDS_Transition_Attribute_PovotIn_LeftDown";
                    break;
                case AttributeSubType.pivotin_rightup:
                    resName = "IDS_Transition_Attribute_PovotIn_RightUp";
                    break;
                case AttributeSubType.pivotin_rightdown:
                    resName = "IDS_Transition_Attribute_PovotIn_RightDown";
                    break;
                case AttributeSubType.pivotout_leftup:
                    resName = "IDS_Transition_Attribute_PovotOut_LeftUp";
                    break;
                case AttributeSubType.pivotout_leftdown:
                    resName = "IDS_Transition_Attribute_PovotOut_LeftDown";
                    break;
                case AttributeSubType.pivotout_rightup:
                    resName = "IDS_Transition_Attribute_PovotOut_RightUp";
                    break;
                case AttributeSubType.pivotout_rightdown:
                    resName = "IDS_Transition_Attribute_PovotOut_RightDown";
                    break;
                case AttributeSubType.ripple_center:
                    resName = "IDS_Transition_Attribute_Ripple_Center";
                    break;
                case AttributeSubType.ripple_leftdown:
                    resName = "IDS_Transition_Attribute_Ripple_LeftDown";
                    break;
                case AttributeSubType.ripple_rightdown:
                    resName = "IDS_Transition_Attribute_Ripple_RightDown";
                    break;
                case AttributeSubType.ripple_rightup:
                    resName = "IDS_Transition_Attribute_Ripple_RightUp";
                    break;
                case AttributeSubType.ripple_leftup:
                    resName = "IDS_Transition_Attribute_Ripple_LeftUp";
                    break;
                case AttributeSubType.soft_right:
                    resName = "IDS_Transition_Attribute_Appear_SoftRight";
                    break;
                case AttributeSubType.soft_left:
                    resName = "IDS_Transition_Attribute_Appear_SoftLeft";
                    break;
                case AttributeSubType.black_right:
                    resName = "IDS_Transition_Attribute_Appear_BlackRight";
                    break;
                case AttributeSubType.black_left:
                    resName = "IDS_Transition_Attribute_Appear_BlackLeft";
                    break;
            }

            // Example: transition 4101 with dir_left first gets IDS_Transition_Attribute_Left,
            // which is then replaced by IDS_Transition_Attribute_Open_Left. For 4108 and 4101,
            // only the four straight directions are overridden.
            if (transitionID == 4108)
            {
                switch (enumIndex)
                {
                    case AttributeSubType.dir_left:
                        resName = "IDS_Transition_Attribute_Revolying_Left";
                        break;
                    case AttributeSubType.dir_right:
                        resName = "IDS_Transition_Attribute_Revolying_Right";
                        break;
                    case AttributeSubType.dir_up:
                        resName = "IDS_Transition_Attribute_Revolying_Up";
                        break;
                    case AttributeSubType.dir_down:
                        resName = "IDS_Transition_Attribute_Revolying_Down";
                        break;
                }
            }
            else if (transitionID == 4101)
            {
                switch (enumIndex)
                {
                    case AttributeSubType.dir_left:
                        resName = "IDS_Transition_Attribute_Open_Left";
                        break;
                    case AttributeSubType.dir_right:
                        resName = "IDS_Transition_Attribute_Open_Right";
                        break;
                    case AttributeSubType.dir_up:
                        resName = "IDS_Transition_Attribute_Open_Up";
                        break;
                    case AttributeSubType.dir_down:
                        resName = "IDS_Transition_Attribute_Open_Down";
                        break;
                }
            }
            else if (transitionID == 7)
            {
                // IDs 7 and 8 override only dir_in and dir_out, with vertical and horizontal split
                // keys, so the two blocks of the combined 8-then-7 list get different labels.
                if (enumIndex == AttributeSubType.dir_in)
                {
                    resName = "IDS_Transition_Attribute_split_vertical_inward";
                }
                else if (enumIndex == AttributeSubType.dir_out)
                {
                    resName = "IDS_Transition_Attribute_split_vertical_outward";
                }
            }
            else if (transitionID == 8)
            {
                if (enumIndex == AttributeSubType.dir_in)
                {
                    resName = "IDS_Transition_Attribute_split_horizontal_inward";
                }
                else if (enumIndex == AttributeSubType.dir_out)
                {
                    resName = "IDS_Transition_Attribute_split_horizontal_outward";
                }
            }
            else if (transitionID == 9)
            {
                // IDs 9 and 24 likewise override in/out, so the cross and square blocks of the
                // shape list differ in text.
                if (enumIndex == AttributeSubType.dir_in)
                {
                    resName = "IDS_Transition_Attribute_shape_cross_inward";
                }
                else if (enumIndex == AttributeSubType.dir_out)
                {
                    resName = "IDS_Transition_Attribute_shape_cross_outward";
                }
            }
            else if (transitionID == 24)
            {
                if (enumIndex == AttributeSubType.dir_in)
                {
                    resName = "IDS_Transition_Attribute_shape_square_inward";
                }
                else if (enumIndex == AttributeSubType.dir_out)
                {
                    resName = "IDS_Transition_Attribute_shape_square_outward";
                }
            }

            // AddListItem passes this key on through AddItemSource to
            // HslApp.StringManager.GetString.
            return resName;
        }

        #endregion

        /// <summary>
        /// Attribute IDs from the frame are cast to these members and compared with them, so each
        /// value must match the frame's numbering for labels and icons to resolve.
        /// GetDirectionImage compares against the same values through int casts.
        /// </summary>
        private enum AttributeSubType : int
        {
            /// <summary>
            /// att_none has no case in GetDirectionResName, so it gets an empty label key.
            /// Transitions that switch on attID have no case for it either, so it gets an empty
            /// image name there.
            /// </summary>
            att_none = 0,
            dir_left = 1,
            dir_right = 2,
            dir_up = 3,
            dir_down = 4,
            dir_leftdown = 5,
            dir_leftup = 6,
            dir_rightdown = 7,
            dir_rightup = 8,
            dir_in = 9,
            dir_out = 10,
            ori_horz = 11,
            ori_vert = 12,
            img_color = 13,
            img_sepia = 14,
            img_gray = 15,
            rot_cw = 16,
            rot_ccw = 17,
            curtain_center_red = 18,
            curtain_left_red = 19,
            curtain_down_red = 20,
            curtain_center_purple = 21,
            curtain_left_purple = 22,
            curtain_down_purple = 23,
            curtain_kabuki = 24,
            character_balloon = 25,
            character_crab = 26,
            character_bird = 27,
            character_rikishi = 28,
            scaleup_cw = 29,
            scaleup_out = 30,
            scaledown_in = 31,
            scaleup_ccw = 32,
            pivotin_leftup = 33,
            pivotin_leftdown = 34,
            pivotin_rightup = 35,
            pivotin_rightdown = 36,
            pivotout_leftup = 37,
            pivotout_leftdown = 38,
            pivotout_rightup = 39,
            pivotout_rightdown = 40,
            soft_right = 41,
            soft_left = 42,
            black_right = 43,
            black_left = 44,
            ripple_center = 45,
            ripple_leftdown = 46,
            ripple_rightdown = 47,
            ripple_rightup = 48,
            ripple_leftup = 49,
            SubTypeEnd = 50,
        }
    }
}
