/*
 * Opens the font-scheme editing dialog for the scheme picked in a gallery and sends the edited
 * scheme back. OnPreGetDefault resolves the control and the group and item index the same way the
 * color-scheme editor does, then stores the scheme under PP_PG_THEMEFONTSCHEME. The nested
 * converter flattens the scheme's name and six font strings into dialog slots 0 to 6 and rebuilds
 * a scheme from those slots afterwards.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hsl.Define;
using HncParameterSetModule;
using OfficeCommandHelper = HslAppModule;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// 编辑字体方案
    /// </summary>
    class EditFontActor : HslDlgActor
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
            // More than one added data item means the control is AddedDatas[1], and its
            // ExecuteIndex overrides SelectedIndex when it supports multi-select.
            if (args.AddedDatas.Count > 1)
            {
                isContextMedth = true;
                selectEditable = args.AddedDatas[1] as ISelectEditable;
            }
            else
            {
                selectEditable = args.Sender as ISelectEditable;
            }
            if(selectEditable == null)
                return;

            // A non-integer control id ends the method and leaves the set without a font scheme.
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
            // The scheme is looked up at the resolved group and index using the Default parameter
            // type.
            var themeFontSchemeSetItemSet = uiHelper.GetParameterSet(OfficeCommandHelper.ParameterType.Default, groupIndex, index);
            set.SetItemSet((int)MouldParameter.ParameterType.PP_PG_THEMEFONTSCHEME, themeFontSchemeSetItemSet);
        }

        /// <summary>
        /// Parses the id as a decimal integer, so "3" gives 3, while non-numeric text gives -1.
        /// </summary>
        protected int OnGetGroupIndex(string id)
        {
            int value = 0;
            if (!int.TryParse(id, out value))
            {
                return -1;
            }
            return value;
        }


        /// <summary>
        /// Passes the font scheme held in EngineSet on to the set supplied by the caller.
        /// </summary>
        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            engineSet.SetItemSet((int)MouldParameter.ParameterType.PP_PG_THEMEFONTSCHEME, EngineSet.GetItemSet((int)MouldParameter.ParameterType.PP_PG_THEMEFONTSCHEME));
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog set id is 0, and the engine set id comes from SetId.
            return new CreateThemeFontDlgParameterSetConvert(0, SetId);
        }

        class CreateThemeFontDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;

            public CreateThemeFontDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }


            /// <summary>
            /// Slot order is 0 for TFI_NAME, 1 to 3 for TFI_MAJORENGLISH, TFI_MAJOREAST and
            /// TFI_MAJORCOMPLEX, and 4 to 6 for the matching TFI_MINOR items. ToEngineSet reads the
            /// same order, so both methods must change together.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                var dlgSet = new HncParameterSet(dlgSetId);
                var thmFtSchme = engineSet.GetItemSet(28673);
                // Without a scheme at 28673, the dialog set is returned empty.
                if (thmFtSchme != null)
                {
                    dlgSet.SetString(0, thmFtSchme.GetString((int)MouldParameter.ThemeFontItem.TFI_NAME));
                    dlgSet.SetString(1, thmFtSchme.GetString((int)MouldParameter.ThemeFontItem.TFI_MAJORENGLISH));
                    dlgSet.SetString(2, thmFtSchme.GetString((int)MouldParameter.ThemeFontItem.TFI_MAJOREAST));
                    dlgSet.SetString(3, thmFtSchme.GetString((int)MouldParameter.ThemeFontItem.TFI_MAJORCOMPLEX));
                    dlgSet.SetString(4, thmFtSchme.GetString((int)MouldParameter.ThemeFontItem.TFI_MINORENGLISH));
                    dlgSet.SetString(5, thmFtSchme.GetString((int)MouldParameter.ThemeFontItem.TFI_MINOREAST));
                    dlgSet.SetString(6, thmFtSchme.GetString((int)MouldParameter.ThemeFontItem.TFI_MINORCOMPLEX));
                }
                return dlgSet;
            }

            /// <summary>
            /// Always builds a new scheme from slots 0 to 6 without checking that they exist. It
            /// stores that scheme under 28673, the key ToDlgSet reads from.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                var engineSet = new HncParameterSet(engineSetId);
                var thmFtSchme = new HncParameterSet((int) MouldParameter.PPType.PP_PG_THEMEFONTSCHEME);
                thmFtSchme.SetString((int) MouldParameter.ThemeFontItem.TFI_NAME, dlgSet.GetString(0));
                thmFtSchme.SetString((int) MouldParameter.ThemeFontItem.TFI_MAJORENGLISH, dlgSet.GetString(1));
                thmFtSchme.SetString((int) MouldParameter.ThemeFontItem.TFI_MAJOREAST, dlgSet.GetString(2));
                thmFtSchme.SetString((int) MouldParameter.ThemeFontItem.TFI_MAJORCOMPLEX, dlgSet.GetString(3));

                thmFtSchme.SetString((int) MouldParameter.ThemeFontItem.TFI_MINORENGLISH, dlgSet.GetString(4));
                thmFtSchme.SetString((int) MouldParameter.ThemeFontItem.TFI_MINOREAST, dlgSet.GetString(5));
                thmFtSchme.SetString((int) MouldParameter.ThemeFontItem.TFI_MINORCOMPLEX, dlgSet.GetString(6));

                engineSet.SetItemSet(28673, thmFtSchme);
                return engineSet;
            }
        }
    }
}
