using System;
using System.Collections.Generic;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hwp.XControl
{
    /// <summary>
    /// Dialog laid out from the named XML resource. Once laid out, each control is handed to OnInitControl;
    /// data sources, button groups and methods closed to scripts are registered by control id.
    /// </summary>
    public class Dialog : Hnc.Controls.Views.Dialog
    {
        readonly Dictionary<string, int> groupButtons = new Dictionary<string, int>();
        readonly HashSet<string> forbiddenMethods = new HashSet<string>();

        public Dialog(Engine engine, string xmlName, string dialogName)
            : base(engine, xmlName)
        {
            DialogName = dialogName;
        }

        public string DialogName { get; private set; }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            InitControls(this);

            foreach (string id in groupButtons.Keys)
            {
                Check button = this.Find(id, true) as Check;
                if (button != null)
                    button.Commanding += GroupButton_Commanding;
            }
        }

        protected virtual void OnInitControl(View view)
        {
        }

        protected void SetControlDataSource(string id, DataSource dataSource)
        {
            Combo combo = this.Find(id, true) as Combo;
            if (combo != null)
                combo.DataSource = dataSource;
        }

        /// <summary>
        /// Buttons of one group act as one choice: checking one unchecks the others.
        /// </summary>
        protected void AddGroupButton(string id, int group)
        {
            groupButtons[id] = group;
        }

        protected void AddForbiddenMethod(string id, string methodName)
        {
            forbiddenMethods.Add(id + "/" + methodName);
        }

        public bool IsForbiddenMethod(string id, string methodName)
        {
            return forbiddenMethods.Contains(id + "/" + methodName);
        }

        void InitControls(DependencyObject parent)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                View view = child as View;
                if (view != null)
                    OnInitControl(view);
                if (child is DependencyObject)
                    InitControls((DependencyObject)child);
            }
        }

        void GroupButton_Commanding(object sender, EventArgs e)
        {
            Check button = (Check)sender;
            if (button.IsChecked != true)
                return;

            foreach (KeyValuePair<string, int> other in groupButtons)
            {
                Check otherButton = this.Find(other.Key, true) as Check;
                if (other.Value == groupButtons[button.Id] && otherButton != null && otherButton != button && otherButton.IsChecked == true)
                    otherButton.IsChecked = false;
            }
        }
    }
}
