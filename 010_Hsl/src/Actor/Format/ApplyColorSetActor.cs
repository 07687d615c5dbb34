/*
 * These color-scheme actors share one group-index rule: the control id is read as a decimal
 * integer. ThemeColorScheme is the parameter type unless a subclass replaces it. Every scope
 * variant below inherits both from ApplyColorSetAgreePageActor and adds no code of its own.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hsl.Define;
using OfficeCommandHelper = HslAppModule;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// 应用配色方案到当前页
    /// </summary>
    class ApplyColorSetAgreePageActor : HslSelectEditableActor
    {
        public ApplyColorSetAgreePageActor()
        {
            // Subclasses that do not set ParameterType themselves inherit ThemeColorScheme from
            // here. RemoveColorSetActor replaces it with Default.
            ParameterType = OfficeCommandHelper.ParameterType.ThemeColorScheme;
        }
        /// <summary>
        /// The group index is the control id read as an integer, so "2" gives 2. Non-numeric text,
        /// or a number outside the Int32 range, gives -1.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            int result = 0;
            if (!int.TryParse(id, out result))
            {
                return -1;
            }
            return result;
        }
    }

    /// <summary>
    /// 应用到所有页
    /// </summary>
    class ApplyColorSetAllPageActor : ApplyColorSetAgreePageActor
    {
    }

    /// <summary>
    /// 应用到选定页
    /// </summary>
    class ApplyColorSetSelectPageActor : ApplyColorSetAgreePageActor
    {
    }

    /// <summary>
    /// 应用到母版
    /// </summary>
    class ApplyColorSetMasterActor : ApplyColorSetAgreePageActor
    {
    }

    /// <summary>
    /// 应用到所有母版
    /// </summary>
    class ApplyColorSetAllMasterActor : ApplyColorSetAgreePageActor
    {
    }

    /// <summary>
    /// 应用到选定版式
    /// </summary>
    class ApplyColorSetSelectLayoutActor : ApplyColorSetAgreePageActor
    {
    }

    /// <summary>
    /// 应用到所有备注页
    /// </summary>
    class ApplyColorSetAllNoteActor : ApplyColorSetAgreePageActor
    {
    }

    /// <summary>
    /// 应用到当前备注页
    /// </summary>
    class ApplyColorSetNoteActor : ApplyColorSetAgreePageActor
    {
    }

    /// <summary>
    /// 应用到备注母版
    /// </summary>
    class ApplyColorSetNoteMasterActor : ApplyColorSetAgreePageActor
    {
    }

    /// <summary>
    /// 应用到讲义母版
    /// </summary>
    class ApplyColorSetHandoutMasterActor : ApplyColorSetAgreePageActor
    {
    }
}
