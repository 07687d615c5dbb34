using LanneliaAppModule;
using Lannelia;
using System.Windows;
using Talretec;
using Lannelia.Define;
using Talretec.Graph;
using System.Windows.Controls;
using Lannelia.Actor;

namespace Lannelia.Actor.Format
{
    /// <summary>
    /// Shared base for the theme galleries; the engine command depends on the kind of page being
    /// edited.
    /// </summary>
    class ThemeListBaseActor : LanneliaSelectEditableActor
    {
        public ThemeListBaseActor()
        {
            this.ParameterType = (LanneliaAppModule.ParameterType)39;
        }

        /// <summary>
        /// Returns -1 when no frame is open or the page type has no theme command, such as notes.
        /// </summary>
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            LanneliaFrame frame = LanneliaApp.Instance.Current;
            if (frame == null)
                return -1;
            int actionId = 0;
            LanneliaDef.LanneliaSlideType type = frame.GetWorkPageSlideType();
            switch (type)
            {
                case LanneliaDef.LanneliaSlideType.LanneliaSlidePage:
                    {
                        // More than one selected slide takes priority over more than one master,
                        // so a multi-slide selection always uses the slide-set command.
                        if(frame.GetSelectPageCount() > 1)
                            actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SELECT_THEME_SLIDESET;
                        else if(frame.GetSlideMasterCount() > 1)
                            actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SELECT_THEME_MASTER;
                        else
                            actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SELECT_THEME;
                    }
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaSlideLayout:
                // Layouts and masters share one command.
                case LanneliaDef.LanneliaSlideType.LanneliaSlideMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SELECT_THEME_LAYOUT;
                    break;
                default:
                    return -1;
            }

            return actionId;
        }

        /// <summary>
        /// Theme changes run asynchronously.
        /// </summary>
        protected override bool OnIsAsync()
        {
            return true;
        }
    }

    /// <summary>
    /// The current-theme gallery is always group 0.
    /// </summary>
    class ThemeCurrentListActor : ThemeListBaseActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            return 0;
        }
    }

    /// <summary>
    /// The user-theme gallery is always group 1.
    /// </summary>
    class ThemeUserListActor : ThemeListBaseActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            return 1;
        }
    }

    /// <summary>
    /// Built-in themes are group 2 when user themes exist, and otherwise group 1, taking the slot
    /// of the hidden user group.
    /// </summary>
    class ThemeDefaultListActor : ThemeListBaseActor
    {
        protected override int OnGetGroupIndex(string id)
        {
            LanneliaFrame frame = LanneliaApp.Instance.Current;
            // With no frame or helper, the list falls back to group 1.
            if (frame == null)
                return 1;

            LanneliaUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return 1;

            int count = helper.GetThemeCount((int)UIThemeType.UI_THEME_TYPE_USER);
            if (count > 0)
                return 2;
            return 1;
        }
    }


    /// <summary>
    /// Colour gallery; the item id must parse as an integer group index, and anything else gives
    /// -1.
    /// </summary>
    class ThemeColorListActor : LanneliaSelectEditableActor
    {
        public ThemeColorListActor()
        {
            this.ParameterType = (LanneliaAppModule.ParameterType)40;
        }
        protected override int OnGetGroupIndex(string id)
        {
            int group = 0;
            if (!int.TryParse(id, out group))
                return -1;
            return group;
        }
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            LanneliaFrame frame = LanneliaApp.Instance.Current;
            if (frame == null)
                return -1;
            int actionId = 0;
            LanneliaDef.LanneliaSlideType type = frame.GetWorkPageSlideType();
            switch (type)
            {
                // On slides the slide-set command is used only when the deck has more than one
                // master; the current selection does not matter here.
                case LanneliaDef.LanneliaSlideType.LanneliaSlidePage:
                    {
                        if(frame.GetSlideMasterCount() > 1)
                            actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_COLOR_SLIDESET;
                        else
                            actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_COLOR_SLIDE;
                    }
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaSlideLayout:
                // Layouts and masters share the master command; notes, note master and handout
                // master each have their own.
                case LanneliaDef.LanneliaSlideType.LanneliaSlideMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_COLOR_MASTER;
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaSlideNote:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_COLOR_NOTE;
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaNoteMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_COLOR_NOTE_MASTER;
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaHandoutMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_COLOR_HANDOUT_MASTER;             
                    break;
                default:
                    return -1;
            }

            return actionId;
        }
    }

    /// <summary>
    /// Font gallery; it follows the same id parsing and page-type rules as the colour gallery.
    /// </summary>
    class ThemeFontListActor : LanneliaSelectEditableActor
    {
        public ThemeFontListActor()
        {
            this.ParameterType = (LanneliaAppModule.ParameterType)0;
        }
        protected override int OnGetGroupIndex(string id)
        {
            int group = 0;
            if (!int.TryParse(id, out group))
                return -1;
            return group;
        }
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            LanneliaFrame frame = LanneliaApp.Instance.Current;
            if (frame == null)
                return -1;
            int actionId = 0;
            LanneliaDef.LanneliaSlideType type = frame.GetWorkPageSlideType();
            switch (type)
            {
                case LanneliaDef.LanneliaSlideType.LanneliaSlidePage:
                    {
                        if (frame.GetSlideMasterCount() > 1)
                            actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_FONT_SLIDESET;
                        else
                            actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_FONT_SLIDE;
                    }
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaSlideLayout:
                case LanneliaDef.LanneliaSlideType.LanneliaSlideMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_FONT_MASTER;
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaSlideNote:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_FONT_NOTE;
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaNoteMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_FONT_NOTE_MASTER;
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaHandoutMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_FONT_HANDOUT_MASTER;
                    break;
                default:
                    return -1;
            }

            return actionId;
        }
    }
    /// <summary>
    /// Effect gallery; it keeps the base group lookup and has the same per-page-type commands as
    /// fonts.
    /// </summary>
    class ThemeEffectListActor : LanneliaSelectEditableActor
    {
        public ThemeEffectListActor()
        {
            this.ParameterType = (LanneliaAppModule.ParameterType)0;
        }
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            LanneliaFrame frame = LanneliaApp.Instance.Current;
            if (frame == null)
                return -1;
            int actionId = 0;
            LanneliaDef.LanneliaSlideType type = frame.GetWorkPageSlideType();
            switch (type)
            {
                case LanneliaDef.LanneliaSlideType.LanneliaSlidePage:
                    {
                        if (frame.GetSlideMasterCount() > 1)
                            actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_SLIDESET;
                        else
                            actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_SLIDE;
                    }
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaSlideLayout:
                case LanneliaDef.LanneliaSlideType.LanneliaSlideMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_MASTER;
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaSlideNote:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_NOTE;
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaNoteMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_NOTE_MASTER;
                    break;
                case LanneliaDef.LanneliaSlideType.LanneliaHandoutMaster:
                    actionId = (int)LanneliaCommand.LANNELIA_COMMAND_EXT_SET_EFFECT_HANDOUT_MASTER;
                    break;
                default:
                    return -1;
            }

            return actionId;
        }
    }

}
