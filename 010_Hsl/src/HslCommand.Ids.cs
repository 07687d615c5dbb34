namespace Hsl
{
    /// <summary>
    /// Engine command ids of the theme, background, colour, font and effect gallery commands.
    /// </summary>
    internal sealed partial class HslCommand
    {
        public const int LANNELIA_COMMAND_EXT_SELECT_THEME = 1;
        public const int LANNELIA_COMMAND_EXT_SELECT_THEME_LAYOUT = 2;
        public const int LANNELIA_COMMAND_EXT_SELECT_THEME_MASTER = 3;
        public const int LANNELIA_COMMAND_EXT_SELECT_THEME_SLIDESET = 4;
        public const int LANNELIA_COMMAND_EXT_SET_BACKGROUND_HANDOUT_MASTER = 5;
        public const int LANNELIA_COMMAND_EXT_SET_BACKGROUND_LAYOUT = 6;
        public const int LANNELIA_COMMAND_EXT_SET_BACKGROUND_MASTER = 7;
        public const int LANNELIA_COMMAND_EXT_SET_BACKGROUND_NOTE = 8;
        public const int LANNELIA_COMMAND_EXT_SET_BACKGROUND_NOTE_MASTER = 9;
        public const int LANNELIA_COMMAND_EXT_SET_BACKGROUND_SLIDE = 10;
        public const int LANNELIA_COMMAND_EXT_SET_BACKGROUND_SLIDESET = 11;
        public const int LANNELIA_COMMAND_EXT_SET_COLOR_HANDOUT_MASTER = 12;
        public const int LANNELIA_COMMAND_EXT_SET_COLOR_MASTER = 13;
        public const int LANNELIA_COMMAND_EXT_SET_COLOR_NOTE = 14;
        public const int LANNELIA_COMMAND_EXT_SET_COLOR_NOTE_MASTER = 15;
        public const int LANNELIA_COMMAND_EXT_SET_COLOR_SLIDE = 16;
        public const int LANNELIA_COMMAND_EXT_SET_COLOR_SLIDESET = 17;
        public const int LANNELIA_COMMAND_EXT_SET_EFFECT_HANDOUT_MASTER = 18;
        public const int LANNELIA_COMMAND_EXT_SET_EFFECT_MASTER = 19;
        public const int LANNELIA_COMMAND_EXT_SET_EFFECT_NOTE = 20;
        public const int LANNELIA_COMMAND_EXT_SET_EFFECT_NOTE_MASTER = 21;
        public const int LANNELIA_COMMAND_EXT_SET_EFFECT_SLIDE = 22;
        public const int LANNELIA_COMMAND_EXT_SET_EFFECT_SLIDESET = 23;
        public const int LANNELIA_COMMAND_EXT_SET_FONT_HANDOUT_MASTER = 24;
        public const int LANNELIA_COMMAND_EXT_SET_FONT_MASTER = 25;
        public const int LANNELIA_COMMAND_EXT_SET_FONT_NOTE = 26;
        public const int LANNELIA_COMMAND_EXT_SET_FONT_NOTE_MASTER = 27;
        public const int LANNELIA_COMMAND_EXT_SET_FONT_SLIDE = 28;
        public const int LANNELIA_COMMAND_EXT_SET_FONT_SLIDESET = 29;
        public const int LANNELIA_COMMAND_SAVE_A_COPY = 30;
    }
}
