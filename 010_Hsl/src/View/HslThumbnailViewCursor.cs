using System.Windows.Input;

namespace Hsl.View
{
    /// <summary>
    /// Cursors the thumbnail views and the engine ask for by type.
    /// </summary>
    public static class HslThumbnailViewCursor
    {
        public enum CursorType
        {
            Arrow,
            HandFinger,
        }

        public static Cursor GetCursor(CursorType type)
        {
            switch (type)
            {
                case CursorType.HandFinger:
                    return Cursors.Hand;
                default:
                    return Cursors.Arrow;
            }
        }
    }
}
