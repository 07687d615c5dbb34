/*
 * Actors for the theme, color, font and effect galleries, each turning a picked item into an
 * engine command chosen from the kind of page being edited. The three theme list actors share one
 * command choice and differ only in the gallery group they report: current is group 0, user is
 * group 1, and default follows the user group only when user themes exist. Color and font read
 * their group from the item id. Every actor returns -1 when no frame is current or when the page
 * type has no command.
 */
using HslAppModule;
using Hsl;
using System.Windows;
using Hnc;
using Hsl.Define;
using System.Windows.Controls;
using Hsl.Actor;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// OnIsAsync returns true here, so all three theme lists run their selection asynchronously.
    /// </summary>
    class ThemeListBaseActor : HslSelectEditableActor
    {
        public ThemeListBaseActor()
        {
            this.ParameterType = (HslAppModule.ParameterType)39;
        }

        /// <summary>
        /// On a normal slide, selecting more than one page takes precedence and picks the slide-set
        /// command even when there are several masters. Otherwise, several masters pick the master
        /// command and a single master picks the plain theme command. Layout and master pages share
        /// the layout command. Note and handout pages get -1, unlike in the color, font and effect
        /// lists.
        /// </summary>
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return -1;
            int actionId = 0;
            HslDef.HslSlideType type = frame.GetWorkPageSlideType();
            switch (type)
            {
                case HslDef.HslSlideType.HslSlidePage:
                    {
                        if(frame.GetSelectPageCount() > 1)
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SELECT_THEME_SLIDESET;
                        else if(frame.GetSlideMasterCount() > 1)
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SELECT_THEME_MASTER;
                        else
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SELECT_THEME;
                    }
                    break;
                case HslDef.HslSlideType.HslSlideLayout:
                case HslDef.HslSlideType.HslSlideMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SELECT_THEME_LAYOUT;
                    break;
                default:
                    return -1;
            }

            return actionId;
        }

        protected override bool OnIsAsync()
        {
            return true;
        }
    }

    class ThemeCurrentListActor : ThemeListBaseActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            return 0;
        }
    }

    class ThemeUserListActor : ThemeListBaseActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            return 1;
        }
    }

    /// <summary>
    /// Default themes sit in group 2 only when the UI helper reports at least one user theme, so
    /// the default group moves up to 1 when the user group is empty. With no frame or no helper, it
    /// assumes group 1.
    /// </summary>
    class ThemeDefaultListActor : ThemeListBaseActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return 1;

            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return 1;

            int count = helper.GetThemeCount((int)UIThemeType.UI_THEME_TYPE_USER);
            if (count > 0)
                return 2;
            return 1;
        }
    }


    class ThemeColorListActor : HslSelectEditableActor
    {
        public ThemeColorListActor()
        {
            this.ParameterType = (HslAppModule.ParameterType)40;
        }
        /// <summary>
        /// The item id must parse as an integer and is then used directly as the group. For
        /// example, "3" gives 3 and "a" gives -1.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            int group = 0;
            if (!int.TryParse(id, out group))
                return -1;
            return group;
        }
        /// <summary>
        /// Unlike the theme lists, only the slide master count matters on a normal slide. Layout
        /// and master pages share the master command, and note, note master and handout master
        /// pages each have their own.
        /// </summary>
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return -1;
            int actionId = 0;
            HslDef.HslSlideType type = frame.GetWorkPageSlideType();
            switch (type)
            {
                case HslDef.HslSlideType.HslSlidePage:
                    {
                        if(frame.GetSlideMasterCount() > 1)
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_COLOR_SLIDESET;
                        else
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_COLOR_SLIDE;
                    }
                    break;
                case HslDef.HslSlideType.HslSlideLayout:
                case HslDef.HslSlideType.HslSlideMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_COLOR_MASTER;
                    break;
                case HslDef.HslSlideType.HslSlideNote:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_COLOR_NOTE;
                    break;
                case HslDef.HslSlideType.HslNoteMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_COLOR_NOTE_MASTER;
                    break;
                case HslDef.HslSlideType.HslHandoutMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_COLOR_HANDOUT_MASTER;             
                    break;
                default:
                    return -1;
            }

            return actionId;
        }
    }

    class ThemeFontListActor : HslSelectEditableActor
    {
        public ThemeFontListActor()
        {
            this.ParameterType = (HslAppModule.ParameterType)0;
        }
        /// <summary>
        /// Parses the id the same way as the color list: a numeric id becomes the group, and
        /// anything else gives -1.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            int group = 0;
            if (!int.TryParse(id, out group))
                return -1;
            return group;
        }
        /// <summary>
        /// Uses the same page-type routing as the color list but picks the font commands.
        /// </summary>
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return -1;
            int actionId = 0;
            HslDef.HslSlideType type = frame.GetWorkPageSlideType();
            switch (type)
            {
                case HslDef.HslSlideType.HslSlidePage:
                    {
                        if (frame.GetSlideMasterCount() > 1)
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_FONT_SLIDESET;
                        else
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_FONT_SLIDE;
                    }
                    break;
                case HslDef.HslSlideType.HslSlideLayout:
                case HslDef.HslSlideType.HslSlideMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_FONT_MASTER;
                    break;
                case HslDef.HslSlideType.HslSlideNote:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_FONT_NOTE;
                    break;
                case HslDef.HslSlideType.HslNoteMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_FONT_NOTE_MASTER;
                    break;
                case HslDef.HslSlideType.HslHandoutMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_FONT_HANDOUT_MASTER;
                    break;
                default:
                    return -1;
            }

            return actionId;
        }
    }
    /// <summary>
    /// Keeps the base group index handling and follows the same page-type routing as colors and
    /// fonts, choosing the effect commands.
    /// </summary>
    class ThemeEffectListActor : HslSelectEditableActor
    {
        public ThemeEffectListActor()
        {
            this.ParameterType = (HslAppModule.ParameterType)0;
        }
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return -1;
            int actionId = 0;
            HslDef.HslSlideType type = frame.GetWorkPageSlideType();
            switch (type)
            {
                case HslDef.HslSlideType.HslSlidePage:
                    {
                        if (frame.GetSlideMasterCount() > 1)
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_SLIDESET;
                        else
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_SLIDE;
                    }
                    break;
                case HslDef.HslSlideType.HslSlideLayout:
                case HslDef.HslSlideType.HslSlideMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_MASTER;
                    break;
                case HslDef.HslSlideType.HslSlideNote:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_NOTE;
                    break;
                case HslDef.HslSlideType.HslNoteMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_NOTE_MASTER;
                    break;
                case HslDef.HslSlideType.HslHandoutMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_HANDOUT_MASTER;
                    break;
                default:
                    return -1;
            }

            return actionId;
        }
    }

}
