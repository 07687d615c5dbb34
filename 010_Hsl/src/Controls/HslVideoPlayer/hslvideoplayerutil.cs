/*
 * Formats a number of seconds as a player time label, adding an hours field only when it is
 * needed.
 */
using System;

namespace Hsl.Controls.HslVideoPlayer
{
    /// <summary>
    /// Util.
    /// </summary>
    public sealed class HslVideoPlayerUtil
    {
        public static string GetVideoPlayerTimeString(double second)
        {
            System.TimeSpan ts = System.TimeSpan.FromSeconds(second);
            // Example: 75.5 gives "01:15.500" and 3725 gives "01:02:05.000".
            if (ts.Hours > 0)
            {
                return ts.ToString(@"hh\:mm\:ss\.fff");
            }
            else
            {
                return ts.ToString(@"mm\:ss\.fff");
            }
        }
    }
}
