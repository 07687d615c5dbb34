// Stand-in for the vendor framework's DicCtrl (a read-only rich text view of dictionary entries; a double-click reports the word under the caret).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Hnc.Office.Controls.Widgets
{
    public class DicCtrl : Hnc.Controls.Widgets.Widget
    {
        private readonly RichTextBox richTextBox = new RichTextBox { IsReadOnly = true };

        public DicCtrl()
        {
            Content = richTextBox;
            richTextBox.MouseDoubleClick += (sender, e) => { if (DoubleClicked != null) DoubleClicked(this, e); };
            richTextBox.SelectionChanged += (sender, e) => { if (SelectionChanged != null) SelectionChanged(this, e); };
            richTextBox.ContextMenuOpening += (sender, e) => { if (ExecuteContextMenu != null) ExecuteContextMenu(this, EventArgs.Empty); };
            base.SizeChanged += (sender, e) => { if (SizeChanged != null) SizeChanged(this, e); };
        }

        public DicCtrl(Hnc.Controls.Engine engine) : this() { ControlEngine = engine; }

        public event MouseButtonEventHandler DoubleClicked;
        public event RoutedEventHandler SelectionChanged;
        public event EventHandler ExecuteContextMenu;
        public new event RoutedEventHandler SizeChanged;

        public FlowDocument Document { get { return richTextBox.Document; } set { richTextBox.Document = value ?? new FlowDocument(); } }

        public TextSelection Selection { get { return richTextBox.Selection; } }
        public DicManager DicManager { get; } = new DicManager();
        public void ScrollToHome() { richTextBox.ScrollToHome(); }

        /// <summary>The word at the caret: the run of letters and digits around it.</summary>
        public string WordBreak
        {
            get
            {
                TextPointer caret = richTextBox.CaretPosition;
                string before = caret.GetTextInRun(LogicalDirection.Backward);
                string after = caret.GetTextInRun(LogicalDirection.Forward);
                int start = before.Length;
                while (0 < start && char.IsLetterOrDigit(before[start - 1]))
                    start--;
                int end = 0;
                while (end < after.Length && char.IsLetterOrDigit(after[end]))
                    end++;
                return before.Substring(start) + after.Substring(0, end);
            }
        }
        public static class EnableStyle { public const DicCtrlViewStyle Meaning = DicCtrlViewStyle.WORD; public const DicCtrlViewStyle ChangeType = DicCtrlViewStyle.TYPE; public const DicCtrlViewStyle Idiom = DicCtrlViewStyle.IDIOM; public const DicCtrlViewStyle ExamSentence = DicCtrlViewStyle.EXAMPLE; public const DicCtrlViewStyle Derivative = DicCtrlViewStyle.DERIVATIVE; public const DicCtrlViewStyle Reference = DicCtrlViewStyle.REFERENCE; }
        public static void InitDicListCombo(Hnc.Controls.Widgets.Combo combo) { }
        public void Copy() { richTextBox.Copy(); }
    }
}
