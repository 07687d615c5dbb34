using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> The insert cursor position of a thumbnail control. </summary>
    public class HslThumbnailInsertData
    {
        public HslThumbnailInsertData(int groupIndex, int itemIndex, bool isValid) { GroupIndex = groupIndex; ItemIndex = itemIndex; IsValid = isValid; }
        public int GroupIndex { get; private set; }
        public int ItemIndex { get; private set; }
        public bool IsValid { get; private set; }
    }
}
