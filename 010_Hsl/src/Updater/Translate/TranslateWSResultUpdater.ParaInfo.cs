namespace Hsl.Updater.Translate
{
    internal partial class TranslateWSResultUpdater
    {
        /// <summary>
        /// The paragraph range of a translated text, kept as a result item's Tag; the insert actors
        /// pass it to the engine with the text.
        /// </summary>
        internal class ParaInfo
        {
            public uint StartPos;
            public uint EndPos;
        }
    }
}
