using System;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hcl.Dialog;

namespace Hcl.Widgets
{
    /// <summary>
    /// A range edit with a pick button: the button shrinks the owning dialog so the user can
    /// select the cells on the sheet (HclRangePickableDlg.OnPick), and a second click restores it.
    /// </summary>
    public class PickRangePanel : Widget, ITextEditable
    {
        /// <summary>
        /// What the edit accepts; the values combine as flags of the option.
        /// </summary>
        [Flags]
        public enum RefType
        {
            Ref = 1,
            Name = 2,
            Formula = 4,
            Sheet = 8,
            Multi = 16,
            Edit = 32,
        }

        private readonly Edit edit;
        private readonly Button pickButton;

        /// <summary>
        /// False when the pick mode is left by the dialog (Return, closing) and not by the button.
        /// </summary>
        public bool m_bButtonEvent;

        public PickRangePanel(Engine engine)
            : base(engine)
        {
            this.MainLinear = new Linear(engine) { Vert = false };
            this.edit = new Edit(engine);
            this.pickButton = new Button(engine);
            this.MainLinear.Add(this.edit);
            this.MainLinear.Add(this.pickButton);
            this.Content = this.MainLinear;
            this.edit.TextChanged += (sender, e) => TextChanged?.Invoke(this, new RoutedEventArgs());
            this.pickButton.Commanding += OnPickButton;
        }

        public event RoutedEventHandler TextChanged;

        public Linear MainLinear { get; private set; }

        public HclRangePickableDlg PanelDialog { get; set; }

        public int SelectionStart
        {
            get { return this.edit.SelectionStart; }
        }

        public int SelectionLength
        {
            get { return this.edit.SelectionLength; }
        }

        public int Option { get; private set; }

        public ContainerType ContainerType { get; set; }

        public string Text
        {
            get { return this.edit.Text; }
            set { this.edit.Text = value; }
        }

        public Edit GetPickRangeEdit()
        {
            return this.edit;
        }

        public Button GetPickRangeButton()
        {
            return this.pickButton;
        }

        /// <summary>
        /// The pick button works only when the dialog is an HclRangePickableDlg.
        /// </summary>
        public void SetOption(IDialog dlg, int option)
        {
            this.PanelDialog = dlg as HclRangePickableDlg;
            this.Option = option;
        }

        public void SetOption(IDialog dlg, RefType option)
        {
            SetOption(dlg, (int)option);
        }

        private void OnPickButton(object sender, EventArgs e)
        {
            if (this.PanelDialog == null)
            {
                return;
            }
            this.m_bButtonEvent = true;
            this.PanelDialog.OnPick(this);
        }
    }
}
