/*
 * These theme actors turn a theme gallery's control id into a group index. The apply variants and
 * RemoveThemeActor report themselves as asynchronous, while SetDefaultThemeActor keeps the base
 * OnIsAsync. ApplyThemeAgreePageActor, SetDefaultThemeActor and RemoveThemeActor each carry their
 * own copy of the same id mapping, so any change to group resolution has to be made in all three.
 * The scope subclasses inherit the mapping unchanged from ApplyThemeAgreePageActor.
 */
using HncParameterSetModule;
using Hsl.Define;
using OfficeCommandHelper = HslAppModule;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// 应用主题到当前页
    /// </summary>
    class ApplyThemeAgreePageActor : HslSelectEditableActor
    {
        public ApplyThemeAgreePageActor()
        {
            // This class and every subclass of it in this file use the Theme parameter type.
            // SetDefaultThemeActor and RemoveThemeActor use Default instead.
            ParameterType = OfficeCommandHelper.ParameterType.Theme;
        }
        /// <summary>
        /// Ids must match exactly, including case. Any other id, null included, falls through to
        /// -1.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_CurrentThemeGroup")
            {
                return (int)OfficeCommandHelper.LabelCommandId.IDC_CurrentThemeGroup;
            }
            if (id == "IDC_UserThemeGroup")
            {
                return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
            }
            // The default group is returned only when it actually holds themes. With no current
            // frame, no UI helper, or a count of 0, the user group is used instead, so an empty
            // default gallery resolves to IDC_UserThemeGroup.
            if (id == "IDC_DefaultThemeGroup")
            {
                var frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
                }
                var uiHelper = frame.GetUIHelper();
                if (uiHelper == null)
                {
                    return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
                }
                // The count is requested using the default group's enum value, and any count above
                // zero keeps the default group.
                var id_DefaultThemeCount = uiHelper.GetThemeCount((int)OfficeCommandHelper.LabelCommandId.IDC_DefaultThemeGroup);
                if (id_DefaultThemeCount > 0)
                {
                    return (int)OfficeCommandHelper.LabelCommandId.IDC_DefaultThemeGroup;
                }
                return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
            }

            // -1 marks an id this actor does not recognize.
            return -1;
        }

        /// <summary>
        /// Applying a theme is reported as asynchronous.
        /// </summary>
        protected override bool OnIsAsync()
        {
            return true;
        }
    }

    /// <summary>
    /// 应用到所有页
    /// </summary>
    class ApplyThemeAllPageActor : ApplyThemeAgreePageActor
    {
    }

    /// <summary>
    /// 应用到选定页
    /// </summary>
    class ApplyThemeSelectPageActor : ApplyThemeAgreePageActor
    {
    }

    /// <summary>
    /// 设置为应用
    /// </summary>
    class SetDefaultThemeActor : HslSelectEditableActor
    {
        /// <summary>
        /// Uses the Default parameter type instead of Theme, and does not inherit from
        /// ApplyThemeAgreePageActor.
        /// </summary>
        public SetDefaultThemeActor()
        {
            ParameterType = OfficeCommandHelper.ParameterType.Default;
        }
        /// <summary>
        /// Follows the same id-to-group rules as ApplyThemeAgreePageActor. Exact ids map to their
        /// own group, and the default group falls back to the user group when it is empty or when
        /// no frame or helper exists. Anything else gives -1.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_CurrentThemeGroup")
            {
                return (int)OfficeCommandHelper.LabelCommandId.IDC_CurrentThemeGroup;
            }
            if (id == "IDC_UserThemeGroup")
            {
                return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
            }
            if (id == "IDC_DefaultThemeGroup")
            {
                var frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
                }
                var uiHelper = frame.GetUIHelper();
                if (uiHelper == null)
                {
                    return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
                }
                var id_DefaultThemeCount = uiHelper.GetThemeCount((int)OfficeCommandHelper.LabelCommandId.IDC_DefaultThemeGroup);
                if (id_DefaultThemeCount > 0)
                {
                    return (int)OfficeCommandHelper.LabelCommandId.IDC_DefaultThemeGroup;
                }
                return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
            }
            return -1;
        }
    }

    /// <summary>
    /// 应用到母版
    /// </summary>
    class ApplyThemeSelectMasterActor : ApplyThemeAgreePageActor
    {
    }

    /// <summary>
    /// 应用到新母版
    /// </summary>
    class AddThemeNewMasterActor : ApplyThemeAgreePageActor
    {
    }

    /// <summary>
    /// 删除主题
    /// </summary>
    class RemoveThemeActor: HslSelectEditableActor
    {
        /// <summary>
        /// Derives directly from HslSelectEditableActor, so it gets nothing from
        /// ApplyThemeAgreePageActor and repeats the group mapping below. It requests parameters
        /// with the Default type.
        /// </summary>
        public RemoveThemeActor()
        {
            ParameterType = OfficeCommandHelper.ParameterType.Default;
        }
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_CurrentThemeGroup")
            {
                return (int)OfficeCommandHelper.LabelCommandId.IDC_CurrentThemeGroup;
            }
            if (id == "IDC_UserThemeGroup")
            {
                return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
            }
            if (id == "IDC_DefaultThemeGroup")
            {
                var frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
                }
                var uiHelper = frame.GetUIHelper();
                if (uiHelper == null)
                {
                    return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
                }
                var id_DefaultThemeCount = uiHelper.GetThemeCount((int)OfficeCommandHelper.LabelCommandId.IDC_DefaultThemeGroup);
                if (id_DefaultThemeCount > 0)
                {
                    return (int)OfficeCommandHelper.LabelCommandId.IDC_DefaultThemeGroup;
                }
                return (int)OfficeCommandHelper.LabelCommandId.IDC_UserThemeGroup;
            }
            return -1;
        }

        /// <summary>
        /// Theme removal is also reported as asynchronous, unlike SetDefaultThemeActor.
        /// </summary>
        protected override bool OnIsAsync()
        {
            return true;
        }
    }
}
