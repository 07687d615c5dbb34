/*
 * Prepares the table auto-fill dialog and translates its answer for the engine. Before the dialog
 * is shown, it places two auto-fill configuration files in an array in the dialog set. Index 0 is
 * the user data copy and index 1 is the copy under the HShow folder; both carry the same header
 * text. Afterwards, the chosen configuration index and selection are copied into the engine's
 * auto-fill group and item ids.
 */
using Hnc.Office.Util;
using Hsl.Define;
using System;

using Hnc.Office.Dlg;
using HncParameterSetModule;
using HncOfficeModule;

namespace Hsl.Actor.Table
{
    class TableAutoFillDlgActor : HslDlgActor
    {
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            int configType = 0;
            // The array has exactly two slots, matching the two addConfigFilePath calls, and it is
            // stored at dialog item 0 before it is filled.
            HncParameterArray array = new HncParameterArray(2);
            dlgSet.SetItemArray(0, array);
            string configFilePath;
            // The placeholder path is expanded to an absolute path by PathUtil.PathToAbsolute
            // before it is stored.
            configFilePath = PathUtil.PathToAbsolute("${UserData}\\User\\HShow\\AutoFill.dat");
            addConfigFilePath(array, configType, configFilePath, "; HShow AutoFill Configuration V9.00");
            ++configType;
            configFilePath = PathUtil.PathToAbsolute("${HShow}\\AutoFill.dat");
            addConfigFilePath(array, configType, configFilePath, "; HShow AutoFill Configuration V9.00");
            ++configType;

            // The base handling runs only after the array is in place, so it already sees both
            // entries.
            base.OnUpdateDlgSet(dlgSet);
        }

        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            // The dialog's config type and selection become the group id and item id as UInt16.
            // For example, the HShow-folder file (index 1), item 4, gives group 1, item 4.
            int configType = (int)engineSet.GetUInt((int)HslDef.HslParSetItemId.HSL_PARID_TABLEAUTOFILLCONFIGTYPE);
            int selection = (int)engineSet.GetUInt((int)HslDef.HslParSetItemId.HSL_PARID_TABLEAUTOFILLSELECT);
            engineSet.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_AUTOFILL_GROUPID, (int)HncParameterSet.ValueType.UInt16, configType);
            engineSet.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_AUTOFILL_ITEMID, (int)HncParameterSet.ValueType.UInt16, selection);
            base.OnUpdateEngineSet(engineSet);
        }

        private void addConfigFilePath(HncParameterArray parameterArray, int index, string filePath, string header)
        {
            // Each entry is a UIFile set that holds the absolute path and the header string,
            // stored at the given array index.
            HncParameterSet parameterSet = new HncParameterSet((int)CoreDefine.ParameterSetId.UIFile);
            parameterSet.SetString((int)CoreDefine.ParameterSetItemId.FilePath, filePath);
            parameterSet.SetString((int)CoreDefine.ParameterSetItemId.ParameterName, header);
            parameterArray.SetItemSet(index, parameterSet);
        }
    }
}
