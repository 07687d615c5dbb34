/*
 * Table border actors that share one remembered border style. TableBorderListActor converts the
 * selected item into a style through the UI helper and keeps it in BorderStyle. After a successful
 * run, it saves that style to the application property. TableBorderActor.OnGetDefault reads the
 * same property back into the default set. The color actors are bound to the outline color
 * property. The dash style list handles index 0 itself by running the no-outline action. The
 * option actor opens the border tab of the object property workspace.
 */
using System;

using HncParameterSetModule;

using Hsl.Define;
using static Hsl.Define.HslDef;

using Hnc.Controls.Widgets;

namespace Hsl.Actor.Table
{
    class TableBorderActor : HslActor
    {
        /// <summary>
        /// Fails when the set is null, when there is no current frame, or when the frame has no UI
        /// helper. Otherwise it writes the saved border style as UInt8 and succeeds.
        /// </summary>
        protected override bool OnGetDefault(ref HncParameterSet set)
        {
            if (null == set)
            {
                return false;
            }

            var frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }

            var uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return false;
            }

            set.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_TABLEOUTLINE, (int)HncParameterSet.ValueType.UInt8, (int)HslApp.Instance.AppProperty.GetProperty(HslFrameProperty.HSL_PROPERTY_TABLE_BORDER_STYLE));
            return true;
        }
    }

    class TableBorderListActor :  HslMultiSelectEditableActor
    {
        /// <summary>
        /// Holds the style last computed by OnGetParameterSet. OnRun saves whatever value is here.
        /// </summary>
        private int BorderStyle { get; set; }

        /// <summary>
        /// The style is saved only when the base run succeeds, so a failed run leaves the
        /// remembered default unchanged.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            bool bRet = base.OnRun(args);

            if(bRet)
            {
                HslApp.Instance.AppProperty.SetProperty(HslFrameProperty.HSL_PROPERTY_TABLE_BORDER_STYLE, BorderStyle);
            }
            return bRet;
        }

        /// <summary>
        /// Returns null for index -1 or when no frame or UI helper exists. In those cases
        /// BorderStyle keeps its previous value.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (-1 == itemIndex)
            {
                return null;
            }

            var frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return null;
            }

            var uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return null;
            }
            
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            BorderStyle = uiHelper.ToBorderStyle(itemIndex);
            parameterSet.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_TABLEOUTLINE , (int)HncParameterSet.ValueType.UInt8, BorderStyle);
            
            return parameterSet;
        }

    }

    class TableBorderColorActor :  HslColorButtonActor
    {
        public TableBorderColorActor()
            : base(Hsl.Define.HslDef.HslFrameProperty.HSL_PROPERTY_TABLE_OUTLINE_COLOR, "")
        {

        }
    }

    class TableBorderColorListActor : HslColorPickerActor
    {
        public TableBorderColorListActor()
            : base(Hsl.Define.HslDef.HslFrameProperty.HSL_PROPERTY_TABLE_OUTLINE_COLOR) 
        {

        }
    }

    class TableDashStyleListActor : HslSelectEditableActor
    {
        public TableDashStyleListActor()
        {
            this.ParameterType = HslAppModule.ParameterType.DashStyleForTable;
        }
        /// <summary>
        /// Index -1 and index 0 both return no set. Index 0 relies only on OnGetActionId choosing
        /// the no-outline action.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (-1 == itemIndex)
            {
                return null;
            }

            if (0 == itemIndex)
            {
                return null;
            }

            return base.OnGetParameterSet(groupIndex, itemIndex);
        }

        /// <summary>
        /// Index 0 maps to the table no-outline action, -1 maps to -1, and every other index uses
        /// the base action id.
        /// </summary>
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            if (-1 == itemIndex)
            {
                return -1;
            }
            if (0 == itemIndex)
            {
                return (int)HslDef.HslTableFrameAction.HSL_ACTION_TABLE_OUTLINE_NONE;
            }
            return base.OnGetActionId(groupIndex, itemIndex);
        }
    }

    class TablePenWidthStyleListActor : Hsl.Actor.Shape.PenWidthStyleListActor
    {

    }

    /// <summary>
    /// Opens the object property workspace on the table border tab and zone, with no detail tab
    /// selected.
    /// </summary>
    class TableBorderOptionDlgActor : Hsl.Actor.Shape.ObjectPropertyWorkspaceBaseActor
    {
        public TableBorderOptionDlgActor()
        {
            TabIndex = (int)HslDef.HslObjectPropertyTableItem.IDC_TableBorder;
            ZoneId = "IDC_TableBorder";
            DetailTabId = "";
            DetailTabIndex = -1;
        }
    }
}
