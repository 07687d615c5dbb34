/*
 * Opens the color-scheme editing dialog for the scheme picked in a gallery and hands the edited
 * scheme back to the engine. OnPreGetDefault finds the gallery control, resolves the group and
 * item index, fetches that scheme from the UI helper and puts it into the default set. The nested
 * converter moves the scheme between engine slot 28673 and the dialog slots, loads the lists of
 * both color-scheme types, and converts the result back for the engine. RemoveColorSetActor reuses
 * the color-set apply actor with the Default parameter type.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hsl.Define;
using OfficeCommandHelper = HslAppModule;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// 编辑配色方案
    /// </summary>
    class EditColorSetActor : HslDlgActor
    {
        protected override void OnPreGetDefault(ref HncParameterSet set, RunEventArgs args)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }
            ISelectEditable selectEditable = null;
            bool isContextMedth = false;
            // With more than one added data item, the control comes from AddedDatas[1] and its
            // ExecuteIndex is used when it supports multi-select. Otherwise the sender is the
            // control and SelectedIndex is used.
            if (args.AddedDatas.Count > 1)
            {
                isContextMedth = true;
                selectEditable = args.AddedDatas[1] as ISelectEditable;
            }
            else
            {
                selectEditable = args.Sender as ISelectEditable;
            }
            if (selectEditable == null)
                return;

            // Returns without filling the set when the control id is not an integer.
            int groupIndex = OnGetGroupIndex(selectEditable.Id);
            if (groupIndex == -1)
            {
                return;
            }
            var index = selectEditable.SelectedIndex;
            if (isContextMedth && selectEditable is IMultiSelectEditable)
            {
                var tempSelect = selectEditable as IMultiSelectEditable;
                index = tempSelect.ExecuteIndex;
            }
            var uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }
            // Looks up the scheme at the resolved group and index using the Default parameter
            // type.
            var color = uiHelper.GetParameterSet(OfficeCommandHelper.ParameterType.Default, groupIndex,
                                                 index);
            set.SetItemSet((int)MouldParameter.ParameterType.PP_PG_THEMECOLORSCHEME, color);
        }

        protected int OnGetGroupIndex(string id)
        {
            int result = 0;
            if (!int.TryParse(id, out result))
            {
                return -1;
            }
            return result;
        }

        /// <summary>
        /// Copies the color-scheme item from EngineSet into the set passed in, so that set carries
        /// the edited scheme.
        /// </summary>
        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            engineSet.SetItemSet((int)MouldParameter.ParameterType.PP_PG_THEMECOLORSCHEME, EngineSet.GetItemSet((int)MouldParameter.ParameterType.PP_PG_THEMECOLORSCHEME));
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog set id is 0, and the engine set id is this actor's SetId.
            return new CreateThemeColorDlgParameterSetConvert(0, SetId);
        }

        class CreateThemeColorDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;

            public CreateThemeColorDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                var dlgSet = new HncParameterSet(dlgSetId);
                // If the engine set has no scheme at 28673, the dialog gets no name and no scheme,
                // only the scheme lists.
                var thmClSchme = engineSet.GetItemSet(28673);
                if (thmClSchme != null)
                {
                    dlgSet.SetString(0, thmClSchme.GetString((int)MouldParameter.ThemeColorItem.TCI_NAME));
                    dlgSet.SetItemSet(30, thmClSchme);
                }
                // Schemes of type 1 go to slot 31 and type 0 to slot 32. A slot is left unset when
                // its list is empty or when no frame or helper exists.
                var userColorScheme = GetColorSchemes(1);
                if (userColorScheme != null)
                {
                    dlgSet.SetItemArray(31, userColorScheme);
                }

                var systemColorScheme = GetColorSchemes(0);
                if (systemColorScheme != null)
                {
                    dlgSet.SetItemArray(32, systemColorScheme);
                }

                return dlgSet;
            }

            /// <summary>
            /// Copies each scheme of the given type into an array sized to the helper's count. It
            /// returns null rather than an empty array when the count is 0.
            /// </summary>
            public HncParameterArray GetColorSchemes(int type)
            {
                var frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return null;
                }
                var uiHelper = frame.GetUIHelper();
                if (uiHelper == null)
                {
                    return null;
                }
                var colorSchemeCount = uiHelper.GetColorSchemeCount(type);
                if (colorSchemeCount == 0)
                {
                    return null;
                }
                var setArray = new HncParameterArray(colorSchemeCount);
                for (int i = 0; i < colorSchemeCount; i++)
                {
                    var optSet = uiHelper.GetColorScheme(type, i);
                    setArray.SetItemSet(i, optSet);
                }

                return setArray;
            }

            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                // Returns null when the dialog produced no scheme at slot 30. Otherwise only that
                // scheme is passed back, under the same 28673 key that ToDlgSet read.
                if (!dlgSet.ItemExist(30))
                {
                    return null;
                }

                var engineSet = new HncParameterSet(engineSetId);
                var thmClSchme = dlgSet.GetItemSet(30);
                engineSet.SetItemSet(28673, thmClSchme);
                return engineSet;
            }
        }
    }
    /// <summary>
    /// 删除配色方案
    /// </summary>
    class RemoveColorSetActor : ApplyColorSetAgreePageActor
    {
        /// <summary>
        /// Keeps the integer group parsing of ApplyColorSetAgreePageActor but requests parameters
        /// with the Default type.
        /// </summary>
        public RemoveColorSetActor()
        {
            ParameterType = OfficeCommandHelper.ParameterType.Default;
        }
    }
}
