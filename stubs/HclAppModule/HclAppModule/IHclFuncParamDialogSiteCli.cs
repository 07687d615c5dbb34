// Stand-in for the native HclAppModule's IHclFuncParamDialogSiteCli: what the engine calls on the insert-function dialog.
namespace HclAppModule
{
    public interface IHclFuncParamDialogSiteCli
    {
        void UpdateFormula(bool bIncludeFocusedParam);
        void UpdateCellText(bool bSetEditSel);
        void UpdateResult();
        void UpdateCurParamDesc();
        HclDocProxy GetDocument();
        void UpdateDialog(HncParameterSetModule.HncParameterSet set);
        void UpdateDialog();
        void ApplyFormulaText();
        void SetFocus();
        void SetActionFocus(bool bSet);
        bool IsActionFocused();
        bool IsExclusiveEditingMode();
    }
}
