/*
 * Actors for the fill and line option controls. Three of them only configure
 * ObjectPropertyWorkspaceBaseActor in their constructors, naming the IDC_Fill zone and a fill
 * detail tab index. The list actors derive from HslSelectEditableActor and change how a selected
 * index becomes a parameter set or action. The texture list writes the index as the fill type, and
 * the dash list routes index 0 to the solid-line function. The pen width list converts preset
 * widths or a typed value, and the dash and arrow lists choose a ParameterType for the base class.
 */
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Widgets;

using HncParameterSetModule;

using Hsl.Actor;

namespace Hsl.Actor.Shape
{
    class FillGradationOptionDlgActor : ObjectPropertyWorkspaceBaseActor
    {
        public FillGradationOptionDlgActor()
        {
            TabIndex = 0;
            ZoneId = "IDC_Fill";
            DetailTabId = "IDC_Fill";
            // Among the three fill dialog actors, only DetailTabIndex differs; TabIndex, ZoneId
            // and DetailTabId are the same.
            DetailTabIndex = (int)EHmiZoneTab.SettingFillTab.taFillGradient;
        }
    }
    
    class FillTextureListActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSet parameterSet = new HncParameterSet((int)EHmiSetID.hmiFillSet);
            // Writes the raw item index into the fill-type item of the fill set. groupIndex is
            // ignored, and the set id is fixed rather than taken from SetId.
            parameterSet.SetUInt((int)EHmiPID.hmiInterFillType, 9, itemIndex);

            return parameterSet;
        }
    }

    class FillTextureOptionDlgActor : ObjectPropertyWorkspaceBaseActor
    {
        public FillTextureOptionDlgActor()
        {
            TabIndex = 0;
            ZoneId = "IDC_Fill";
            DetailTabId = "IDC_Fill";
            DetailTabIndex = (int)EHmiZoneTab.SettingFillTab.taFillPicture;
        }
    }

    class FillHatchOptionDlgActor : ObjectPropertyWorkspaceBaseActor
    {
        public FillHatchOptionDlgActor()
        {
            TabIndex = 0;
            ZoneId = "IDC_Fill";
            DetailTabId = "IDC_Fill";
            DetailTabIndex = (int)EHmiZoneTab.SettingFillTab.taFillMaterial;
        }
    }

    class DashStyleListActor : HslSelectEditableActor
    {
        public DashStyleListActor()
        {
            ParameterType = HslAppModule.ParameterType.STROKESTYLE;
        }

        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            // No selection yields no set, and OnGetActionId below returns -1 for the same case.
            if (itemIndex == -1)
            {
                return null;
            }

            // Index 0 sends no parameters. The solid line comes from the action id chosen in
            // OnGetActionId instead.
            if (itemIndex == 0)
            {
                return null;
            }
            
            return base.OnGetParameterSet(groupIndex, itemIndex);
        }

        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            if (itemIndex == -1)
            {
                return -1;
            }

            if (itemIndex == 0)
            {
                return (int)EHmiFuncID.func_SetShapeLineStyleOfSolid;
            }
            
            return base.OnGetActionId(groupIndex, itemIndex);
        }
    }

    class PenWidthStyleListActor : HslSelectEditableActor
    {
        /// <summary>
        /// A separate overload with an extra widget parameter, not an override. It is reached from
        /// this class's OnRun.
        /// </summary>
        protected HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex, Widget widget)
        {
            float floatValue = 0f;
            float points = 914400f;

            SpinCombo spinCombo = widget as SpinCombo;
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            // Index -1 with a SpinCombo means a typed value, which is sent as is without the
            // preset conversion below.
            if (spinCombo != null && itemIndex == -1)
            {
                floatValue = (float)spinCombo.Value;
            }
            else
            {
                float[] fWidth = { 0.25f, 0.5f, 0.75f, 1.0f, 1.5f, 2.25f, 3.0f, 4.5f, 6.0f };
                // Preset widths are scaled by points / 72. Index 3 (1.0) gives 1.0 / 72 * 914400 =
                // 12700, and index 0 (0.25) gives 3175.
                floatValue = (float)(fWidth[itemIndex] / 72f * points);
            }

            parameterSet.SetFloat((int)EHmiPID.hmiColor, 10, floatValue);

            return parameterSet;
        }

        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            ISelectEditable sender = null;
            if (OnIsMenuItem(args))
            {
                // From a menu item, the select control is the second entry of AddedDatas.
                sender = ((IList<object>)args.AddedDatas)[1] as ISelectEditable;
            }
            else
            {
                sender = args.Sender as ISelectEditable;
            }

            if (sender == null)
            {
                return false;
            }

            int groupIndex = OnGetGroupIndex(sender.Id);
            if (groupIndex == -1)
            {
                return false;
            }

            int itemIndex = sender.SelectedIndex;
            // OnModifyIndex may change both indexes before the set is built.
            OnModifyIndex(sender as Widget, sender.Id, ref groupIndex, ref itemIndex);

            // The select control found above is passed as the widget, so a typed value is read
            // from it also when the run comes from a menu item.
            HncParameterSet parameterSet = OnGetParameterSet(groupIndex, itemIndex, sender as Widget);
            if (parameterSet != null)
            {
                // The frame's result is not used. The run reports success once a sender and group
                // were found.
                frame.ExecuteSetAction(ActionId, parameterSet);

                parameterSet.Dispose();
                parameterSet = null;
            }

            return true; //小于1磅的时候在下拉里面直接设置值，不返回false了
        }
    }

    
    class ArrowStyleListActor : HslSelectEditableActor
    {
        public ArrowStyleListActor()
        {
            // Only the ParameterType differs from the base list behaviour.
            ParameterType = HslAppModule.ParameterType.HEADENDSTYLE;
        }
    }
}
