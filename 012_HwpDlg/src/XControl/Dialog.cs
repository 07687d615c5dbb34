using System;
using System.Collections.Generic;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hwp.XControl
{
    /// <summary>
    /// Parameter-set dialog laid out from the named XML resource. Once laid out, each control is handed to OnInitControl
    /// and, when its layout names an item of the set (the item id as its Tag), bound to that item; data sources, button
    /// groups and methods closed to scripts are registered by control id.
    /// </summary>
    public class Dialog : ParameterSetDlg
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

        /// <summary>
        /// Adds the installed font families, by name, to a font combo's data source.
        /// </summary>
        protected static void AddInstalledFonts(DataSource dataSource)
        {
            foreach (System.Windows.Media.FontFamily family in System.Windows.Media.Fonts.SystemFontFamilies)
                dataSource.Add(family.Source);
            dataSource.SortByCaption(true);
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
                {
                    OnInitControl(view);
                    BindControl(view);
                }
                if (child is DependencyObject)
                    InitControls((DependencyObject)child);
            }
        }

        /// <summary>
        /// Shows the set item the control names and writes the user's choice back to it: a check box its state, a combo or
        /// edit box its text, a list or tree the selected index.
        /// </summary>
        void BindControl(View view)
        {
            int item;
            if (Set == null || !int.TryParse(view.Tag as string, out item))
                return;
            if (view is ICheckable)
                Binder.BindCheck((ICheckable)view, Set, item);
            else if (view is ITextEditable)
                Binder.BindEdit((ITextEditable)view, Set, item);
            else if (view is ISelectEditable)
                Binder.BindSelect((ISelectEditable)view, Set, item);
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
