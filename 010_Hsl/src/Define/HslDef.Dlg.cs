namespace Hsl.Define
{
    public static partial class HslDef
    {
        /// <summary> Windows locale ids of the date/time languages the dialogs treat specially. </summary>
        public enum Locale
        {
            None = 0,
            KO = 1042,
            SPA = 1034,
            ESP = 3082,
        }

        /// <summary> Sound of a transition or animation (IDC_SoundType), in the order of the sound combo. </summary>
        public enum HslSoundType
        {
            soundTypeNone,
            soundTypeStop,
            soundTypeTemplateSound,
            soundTypeOtherFile,
        }
    }
}
