/*
 * Keeps the shape and text effect panels of the format UI in step with the current frame's
 * selection. Each updater reads HslApp.Instance.Current and its UI helper, returns early when
 * either is missing, and then sets the check, enabled or visibility state of the widget it
 * receives. The zone header updaters share one pattern. They clear the five IDC_Effect buttons,
 * map an index from the helper to a button position through a switch, and check that one button.
 * The none updaters derive from one base that turns the frame's checked action state into a
 * checked box or a combo selection, and the color list updaters only pass a parameter type to
 * their base.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hsl.Define;


namespace Hsl.Updater.Shape
{
    /// <summary>
    /// ShapeGlowZoneHeaderUpdater
    /// </summary>
    unsafe class ShapeGlowZoneHeaderUpdater : HslUpdater
    {
        /// <summary>
        /// need to distinguish whether it's text object
        /// </summary>
        protected bool isTextTab;

        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            // Only panels hold the five effect buttons, so any other widget is left as it is.
            if (!(widget is Panel))
            {
                return;
            }

            // Without a current frame or UI helper there is no selection to show, so the widget
            // stays unchanged.
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // The image manager supplies the preview bitmap drawn on each effect button in the
            // loop below.
            HslAppModule.HslUIImageManager uiImageManager = frame.GetUIImageManager();

            Button updateButton = null;
            // A button's position in this array is both the index passed to GetDrawItem and the
            // position the switch below selects. The same five IDs are used by every header
            // updater in this file.
            string[] buttonIDs = new string[] { "IDC_Effect1", "IDC_Effect2", "IDC_Effect3", "IDC_Effect4", "IDC_Effect5" };
            for (int i = 0; i < buttonIDs.Length; i++)
            {
                // Each button is looked up recursively under the panel, unchecked, and given a
                // fresh 26-by-26 preview for index i. This way a check left over from an earlier
                // selection does not survive the update.
                updateButton = widget.Find(buttonIDs[i], true) as Button;

                updateButton.IsChecked = false;

                IntPtr hBitmap = uiImageManager.GetDrawItem(ActionId, 0, i, 26, 26, 0.35f, 0);
                // The HBITMAP from the image manager becomes a control image through the shared
                // ControlEngine.
                updateButton.Image = Hnc.Controls.Image.CreateFromHBitmap(HslApp.ControlEngine, hBitmap);
            }

            //check
            int paraFlag = this.isTextTab ? uiHelper.GetTextEffectUIIndex(ActionId) : uiHelper.GetShapeEffectUIIndex(ActionId); 

            // paraFlag comes from the text effect index when isTextTab is set and from the shape
            // effect index otherwise. Values 0 to 4 check the button at the same position, so 3
            // checks IDC_Effect4. Any other value, for example -1, leaves clickButtonIndex at -1,
            // and all five buttons stay unchecked.
            int clickButtonIndex = -1;
            switch (paraFlag)
            {
                case 0:
                    clickButtonIndex = 0;
                    break;
                case 1:
                    clickButtonIndex = 1;
                    break;
                case 2:
                    clickButtonIndex = 2;
                    break;
                case 3:
                    clickButtonIndex = 3;
                    break;
                case 4:
                    clickButtonIndex = 4;
                    break;
                default:
                    break;
            }

            if (clickButtonIndex >= 0 && clickButtonIndex < buttonIDs.Length)
            {
                // updateButton still holds the button found for the last ID in the loop. When it
                // is null, the method returns without checking any button.
                if (null == updateButton)
                {
                    return;
                }
                Hnc.Controls.IView btnView = widget.Find(buttonIDs[clickButtonIndex], true);
                (btnView as ICheckable).IsChecked = true;
            }

            return;
        }
    }

    /// <summary>
    /// ShapeSoftEdgeZoneUpdater
    /// </summary>
    unsafe class ShapeSoftEdgeZoneUpdater : HslUpdater
    {
        /// <summary>
        /// hide the zone when a table is selected
        /// </summary>
        /// <param name="widget"></param>
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // A selected table hides the soft edge zone and any other selection shows it. A
            // missing frame or helper returns earlier and leaves the visibility unchanged.
            if (uiHelper.IsTable())
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_NONE;
            }
            else
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_VISIBLE;
            }
            return;

        }
    }

    /// <summary>
    /// ShapeSoftEdgeZoneHeaderUpdater
    /// </summary>
    unsafe class ShapeSoftEdgeZoneHeaderUpdater : HslUpdater
    {
        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Panel))
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // Unlike the glow header, this one always reads the shape effect index and draws no
            // preview images.
            int paraFlag = uiHelper.GetShapeEffectUIIndex(ActionId);
            //check
            string[] buttonIDs = new string[] { "IDC_Effect1", "IDC_Effect2", "IDC_Effect3", "IDC_Effect4", "IDC_Effect5" };
            // Every button is unchecked first, so at most one is checked after the switch below.
            foreach (string id in buttonIDs)
            {
                (widget.Find(id, true) as ICheckable).IsChecked = false;
            }

            // The mapping is one to one: index 2 checks IDC_Effect3, and values outside 0 to 4
            // check nothing.
            int clickButtonIndex = -1;
            switch (paraFlag)
            {
                case 0:
                    clickButtonIndex = 0;
                    break;
                case 1:
                    clickButtonIndex = 1;
                    break;
                case 2:
                    clickButtonIndex = 2;
                    break;
                case 3:
                    clickButtonIndex = 3;
                    break;
                case 4:
                    clickButtonIndex = 4;
                    break;
                default:
                    break;
            }

            if (clickButtonIndex >= 0 && clickButtonIndex < buttonIDs.Length)
            {
                Hnc.Controls.IView btnView = widget.Find(buttonIDs[clickButtonIndex], true);
                (btnView as ICheckable).IsChecked = true;
            }
        }
    }

    /// <summary>
    /// updater for Shape3DPanel
    /// </summary>
    unsafe class Shape3DPanelUpdater : HslUpdater
    {
        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (null == widget)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // Both panels must be found. If either lookup fails, neither panel's visibility is
            // changed.
            Linear shape3DPanel = widget.Find("IDC_Shape3DPanel", true) as Linear;

            if (null == shape3DPanel)
            {
                return;
            }

            Linear chart3DPanel = widget.Find("IDC_Chart3DPanel", true) as Linear;
            if (null == chart3DPanel)
            {
                return;
            }

            // Any value other than -1 takes the chart branch. The shape 3D panel is hidden there,
            // and the chart 3D panel is shown only for forms 2, 3, 5, 6, 7 and 8. For example,
            // form 6 shows the chart panel, while form 4 or an unlisted value hides it.
            int form = uiHelper.GetSelectedChartForm();
            if (form != -1)
            {
                shape3DPanel.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_NONE;
                switch (form)
                {
                    case 2:
                    case 3:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        chart3DPanel.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_VISIBLE;
                        break;
                    case 4:
                    default:
                        chart3DPanel.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_NONE;
                        break;
                }
            }
            else
            {
                // With -1, the shape 3D panel is shown only when Render3DUtil has started and the
                // helper reports 3D as enabled. The chart panel is always hidden on this path.
                if (!HncOfficeModule.Render3DUtil.IsStarted() || !uiHelper.IsEnableSp3D())
                {
                    shape3DPanel.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_NONE;
                }
                else
                {
                    shape3DPanel.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_VISIBLE;
                }

                chart3DPanel.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_NONE;
            }
           
        }
    }

    /// <summary>
    /// updater for Shape ZoneBevel
    /// </summary>
    unsafe class ShapeBevelPanelUpdater : HslUpdater
    {
        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (null == widget)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            Linear shapeBevelPanel = widget.Find("IDC_ShapeBevelPanel", true) as Linear;

            if (null == shapeBevelPanel)
            {
                return;
            }

            // This is the same 3D condition as in Shape3DPanelUpdater. The bevel panel is visible
            // only when the 3D renderer has started and IsEnableSp3D returns true, and it is
            // hidden when either is false.
            if (!HncOfficeModule.Render3DUtil.IsStarted() || !uiHelper.IsEnableSp3D())
            {
                shapeBevelPanel.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_NONE;
            }
            else
            {
                shapeBevelPanel.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_VISIBLE;
            }
        }
    }

    /// <summary>
    /// ShapeBevelZoneHeaderUpdater
    /// </summary>
    unsafe class ShapeBevelZoneHeaderUpdater : HslUpdater
    {
        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // One updater serves two widget kinds. A panel gets the effect button check state, and
            // a button is enabled exactly when IsSupportedBevel returns true. Other widget types
            // are not touched.
            if (widget is Panel)
            {
                int paraFlag = uiHelper.GetShapeEffectUIIndex(ActionId);
                //check
                string[] buttonIDs = new string[] { "IDC_Effect1", "IDC_Effect2", "IDC_Effect3", "IDC_Effect4", "IDC_Effect5" };
                foreach (string id in buttonIDs)
                {
                    (widget.Find(id, true) as ICheckable).IsChecked = false;
                }

                int clickButtonIndex = -1;
                // This mapping is not in order. Index 0 checks IDC_Effect1, 5 checks IDC_Effect2,
                // 1 checks IDC_Effect3, 2 checks IDC_Effect4 and 4 checks IDC_Effect5. Index 3, or
                // any unlisted value, leaves every button unchecked.
                switch (paraFlag)
                {
                    case 0:
                        clickButtonIndex = 0;
                        break;
                    case 1:
                        clickButtonIndex = 2;
                        break;
                    case 2:
                        clickButtonIndex = 3;
                        break;
                    case 4:
                        clickButtonIndex = 4;
                        break;
                    case 5:
                        clickButtonIndex = 1;
                        break;
                    default:
                        break;
                }

                if (clickButtonIndex >= 0 && clickButtonIndex < buttonIDs.Length)
                {
                    Hnc.Controls.IView btnView = widget.Find(buttonIDs[clickButtonIndex], true);
                    (btnView as ICheckable).IsChecked = true;
                }
            }
            else if (widget is Button)
            {
                if (!uiHelper.IsSupportedBevel())
                {
                    (widget as Button).IsEnabled = false;
                }
                else
                {
                    (widget as Button).IsEnabled = true;
                }
            }
        }
    }

    /// <summary>
    /// ShapeRotation3DZoneHeaderUpdater
    /// </summary>
    unsafe class ShapeRotation3DZoneHeaderUpdater : HslUpdater
    {
        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Panel))
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // Only the Value half of the pair picks the button, and Key is not read here. Values 0
            // to 4 check the button at the same position.
            KeyValuePair<int, int> rotationPair = uiHelper.GetShape3DRoationIndex();
            int paraFlag = rotationPair.Value;
            //check
            string[] buttonIDs = new string[] { "IDC_Effect1", "IDC_Effect2", "IDC_Effect3", "IDC_Effect4", "IDC_Effect5" };
            foreach (string id in buttonIDs)
            {
                (widget.Find(id, true) as ICheckable).IsChecked = false;
            }

            int clickButtonIndex = -1;
            switch (paraFlag)
            {
                case 0:
                    clickButtonIndex = 0;
                    break;
                case 1:
                    clickButtonIndex = 1;
                    break;
                case 2:
                    clickButtonIndex = 2;
                    break;
                case 3:
                    clickButtonIndex = 3;
                    break;
                case 4:
                    clickButtonIndex = 4;
                    break;
                default:
                    break;
            }

            if (clickButtonIndex >= 0 && clickButtonIndex < buttonIDs.Length)
            {
                Hnc.Controls.IView btnView = widget.Find(buttonIDs[clickButtonIndex], true);
                (btnView as ICheckable).IsChecked = true;
            }
        }
    }

    /// <summary>
    /// AddFillOverlayDlgUpdater
    /// </summary>
    unsafe class AddFillOverlayDlgUpdater : HslUpdater
    {
    }

    #region  Effect -- Shadow & Reflection & Glow & SoftEdge & Bevel & Fill Overlay & Rotation Updater

    #region ShapeFillOverlayUpdater
    /// <summary>
    /// ShapeFillOverlayUpdater
    /// </summary>
    unsafe class ShapeFillOverlayUpdater : HslUpdater
    {
        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (null == widget)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            // The fill overlay item is hidden whenever tables are selected through the frame's
            // proxy and shown otherwise. If the item is not found, nothing changes.
            Linear panelItem = widget.Find("IDC_FillOverlay", true) as Linear;

            if (null == panelItem)
            {
                return;
            }

            if (HslAppModule.HslEnableUtilHelper.IsSelectedTables(frame.FrameProxy))
            {
                panelItem.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_NONE;
            }
            else
            {
                panelItem.Visibility = Hnc.Controls.AttrType.Visibility.VISIBILITY_VISIBLE;
            }
        }

        /// <summary>
        /// Returns true only when the base check passes and the UI helper reports fill overlay as
        /// enabled. A missing frame or helper counts as disabled. The base check runs first, so a
        /// false from it skips the helper calls entirely.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return false;
            }

            return uiHelper.IsEnableFillOverlay();
        }
    }
    #endregion

    #region ShapeFillOverlayZoneHeaderUpdater
    /// <summary>
    /// ShapeFillOverlayZoneHeaderUpdater
    /// </summary>
    unsafe class ShapeFillOverlayZoneHeaderUpdater : HslUpdater
    {
        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            #region code to modify captions of Item
            // Button widgets get their captions rewritten to the localized sample label followed
            // by a number. The Contains test skips captions that already hold the label, so
            // repeated updates do not stack text. Buttons then reach the Panel test below and
            // return.
            if (widget is Button)
            {
                if ((widget as Button).Caption != null)
                {
                    Button btn = widget as Button;
                    string ss = HslApp.StringManager.GetString("IDS_FillOverlaySample", false);
                    if (!btn.Caption.Contains(ss))
                        switch (btn.Id)
                        {
                            // Each caption number is one more than the effect index that checks
                            // the same button in the switch below. For example, IDC_Effect1 gets 7
                            // and is checked for index 6, and IDC_Effect4 gets 1 and is checked
                            // for index 0.
                            case "IDC_Effect1":
                            btn.Caption = string.Format("{0}7", ss);
                                break;
                            case "IDC_Effect2":
                                btn.Caption = string.Format("{0}10", ss);
                                break;
                            case "IDC_Effect3":
                                btn.Caption = string.Format("{0}4", ss);
                                break;
                            case "IDC_Effect4":
                                btn.Caption = string.Format("{0}1", ss);
                                break;
                            case "IDC_Effect5":
                                btn.Caption = string.Format("{0}8", ss);
                                break;
                        }
                }
            }
            #endregion

            if (!(widget is Panel))
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            int paraFlag = uiHelper.GetShapeEffectUIIndex(ActionId);
            //check
            string[] buttonIDs = new string[] { "IDC_Effect1", "IDC_Effect2", "IDC_Effect3", "IDC_Effect4", "IDC_Effect5" };
            foreach (string id in buttonIDs)
            {
                (widget.Find(id, true) as ICheckable).IsChecked = false;
            }

            int clickButtonIndex = -1;
            // Indices 6, 9, 3, 0 and 7 check IDC_Effect1 through IDC_Effect5 in that order.
            // Indices 4, 5 and 8, and any other value, leave all five unchecked.
            switch (paraFlag)
            {
                case 6:
                    clickButtonIndex = 0;
                    break;
                case 9:
                    clickButtonIndex = 1;
                    break;
                case 3:
                    clickButtonIndex = 2;
                    break;
                case 0:
                    clickButtonIndex = 3;
                    break;
                case 7:
                    clickButtonIndex = 4;
                    break;
                case 4:
                    break;
                case 5:
                    break;
                case 8:
                    break;
                default:
                    break;
            }

            if (clickButtonIndex >= 0 && clickButtonIndex < buttonIDs.Length)
            {
                Hnc.Controls.IView btnView = widget.Find(buttonIDs[clickButtonIndex], true);
                (btnView as ICheckable).IsChecked = true;
            }
        }

    }
    #endregion

    #region ShapeEffectNoneUpdater
    /// <summary>
    /// base updater for the "none" items of the effects
    /// </summary>
    unsafe class ShapeEffectNoneUpdater : HslUpdater
    {
        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            //check to see whether is checkbox
            if (widget is ICheckable)
            {
                // A checkable widget mirrors OnIsChecked directly.
                ICheckable checkBox = widget as ICheckable;
                checkBox.IsChecked = OnIsChecked();
            }
            else if (widget is ISelectEditable)
            {
                // A combo shows the none state by selecting its first item. When the action is not
                // checked, it clears the selection with -1 instead.
                ISelectEditable comboBox = widget as ISelectEditable;
                if (OnIsChecked())
                {
                    comboBox.SelectedIndex = 0; //none item is 1st one in combobox
                }
                else
                {
                    comboBox.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Overridable check test. Here it returns the frame's checked state for this updater's
        /// ActionId, and false when no frame is current.
        /// </summary>
        protected virtual bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }

            return frame.IsCheckedAction(ActionId);
        }
    }

    /// <summary>
    /// ShapeShadowNoneUpdater
    /// </summary>
    unsafe class ShapeShadowNoneUpdater : ShapeEffectNoneUpdater { }

    /// <summary>
    /// ShapeReflectionNoneUpdater
    /// </summary>
    unsafe class ShapeReflectionNoneUpdater : ShapeEffectNoneUpdater { }

    /// <summary>
    /// ShapeGlowNoneUpdater
    /// </summary>
    unsafe class ShapeGlowNoneUpdater : ShapeEffectNoneUpdater { }

    /// <summary>
    /// ShapeSoftEdgeNoneUpdater
    /// </summary>
    unsafe class ShapeSoftEdgeNoneUpdater : ShapeEffectNoneUpdater { }

    /// <summary>
    /// ShapeBevelTopNoneUpdater
    /// </summary>
    unsafe class ShapeBevelTopNoneUpdater : ShapeEffectNoneUpdater
    {
        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            // The base call applies the checked or selected state first. That state is therefore
            // set even when the frame or helper checks below return early.
            base.OnUpdate(widget, flag);

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // Buttons and combos are enabled only when the current selection supports bevel. Any
            // other widget type keeps its enabled state.
            if (widget is Button)
            {
                if (!uiHelper.IsSupportedBevel())
                {
                    (widget as Button).IsEnabled = false;
                }
                else
                {
                    (widget as Button).IsEnabled = true;
                }
            }
            else if (widget is ISelectEditable)
            {
                if (!uiHelper.IsSupportedBevel())
                {
                    (widget as ISelectEditable).IsEnabled = false;
                }
                else
                {
                    (widget as ISelectEditable).IsEnabled = true;
                }
            }
        }
    }

   
    /// <summary>
    /// ShapeBevelBottomNoneUpdater
    /// </summary>
    unsafe class ShapeBevelBottomNoneUpdater : ShapeEffectNoneUpdater { }

    /// <summary>
    /// ShapeRotation3DNoneUpdater
    /// </summary>
    unsafe class ShapeRotation3DNoneUpdater : ShapeEffectNoneUpdater { }

    /// <summary>
    /// ShapeFillOverlayNoneUpdater
    /// </summary>
    unsafe class ShapeFillOverlayNoneUpdater : ShapeEffectNoneUpdater { }
    #endregion

    #region ShapeEffectColorListUpdater
    /// <summary>
    /// ShapeShadowColorListUpdater
    /// </summary>
    unsafe class ShapeShadowColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Initialize a new instance of this class
        /// </summary>
        public ShapeShadowColorListUpdater()
            : base(HslAppModule.ParameterType.PT_STD_SHADOW_INFO)
        {
        }
    }

    /// <summary>
    /// ShapeGlowColorListUpdater
    /// </summary>
    unsafe class ShapeGlowColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Initialize a new instance of this class
        /// </summary>
        public ShapeGlowColorListUpdater()
            : base(HslAppModule.ParameterType.PT_STD_MIRROR_INFO)
        {
        }
    }

    /// <summary>
    /// Color picker updater whose base constructor receives PT_STD_3DFORMAT_INFO, so its color list
    /// is tied to that parameter type.
    /// </summary>
    unsafe class ShapeExtrusionColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Initialize a new instance of this class
        /// </summary>
        public ShapeExtrusionColorListUpdater()
            : base(HslAppModule.ParameterType.PT_STD_3DFORMAT_INFO)
        {
        }
    }
    #endregion

    #endregion
}
