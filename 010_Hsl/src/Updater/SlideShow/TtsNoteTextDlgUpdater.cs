/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.SlideShow
{
    class TtsNoteTextDlgUpdater : HslUpdater
    {
        public TtsNoteTextDlgUpdater() : base()
        {
        }
    }
}
