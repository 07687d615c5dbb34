/*
 * DlgDelegator supplies the default hooks for parameter-set dialogs: no converter, set updates
 * that do nothing, and an init hook that returns true. Subclasses override only the hooks they
 * need. InsertSymbolDlgDelegator supplies a converter for the insert-character set.
 */
using System.Text;
using Hnc.Office.Dlg;
using Hnc.Controls.Widgets;
using HncBaseModule;
using HncParameterSetModule;

namespace Hwp.Dlg
{
    #region DlgDelegator
    public class DlgDelegator : IDlgDelegator
    {
        #region Public

        public virtual IParameterSetConverter OnParameterSetConverter()
        {
            return null;
        }

        public virtual void OnUpdateEngineSet(HncParameterSet engineSet)
        {
        }

        public virtual void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
        }

        public virtual bool OnInitDlg(ParameterSetDlg dlg)
        {
            return true;
        }

        #endregion
    }
    #endregion

    public class InsertSymbolDlgDelegator : DlgDelegator
    {
        public override IParameterSetConverter OnParameterSetConverter()
        {
            // The converter spans SI_INSERT_CHAR and SI_CELL_WIDTH; each Add call registers one
            // item mapping built from the listed constants, with ConvertDir.Engine as the
            // direction.
            ParameterSetConverter converter = new ParameterSetConverter((int)SetIds.SI_INSERT_CHAR, (int)SetIds.SI_CELL_WIDTH);

            converter.Add((int)HncConstant.PRMT_CHAR_CODE, (int)HncConstant.PRMT_SYMBOL_ID, (int)HncParameterSetModule.HncDialogParameterSet.HPAR_CHANGE_FONT, (int)HncConstant.PRMT_STR, false, ParameterSetConverter.ConvertDir.Engine);
            converter.Add((int)HncConstant.PRMT_SUBSETNAME, (int)HncConstant.PRMT_LIST_VIEW, (int)HncParameterSetModule.HncDialogParameterSet.HPAR_BEFORE_STRING_LIST, (int)HncConstant.PRMT_BSTR, false, ParameterSetConverter.ConvertDir.Engine);

            return converter;
        }

        public override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            engineSet.GetString((int)HncParameterSetModule.HncDialogParameterSet.HPAR_CHANGE_FONT);
        }
    }
}
