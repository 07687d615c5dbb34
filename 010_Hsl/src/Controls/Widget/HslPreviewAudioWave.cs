using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Preview widget that the UX XML element of the same name creates (see Loader/HslPreviewAudioWaveLoader).
    /// </summary>
    public class HslPreviewAudioWave : Hnc.Controls.Widgets.Widget
    {
        public HslPreviewAudioWave(Engine engine)
            : base(engine)
        {
        }

        /// <summary> Whether the preview draws its border; set from the element's HasBorder attribute. </summary>
        public bool BorderVisibility { get; set; }
    }
}
