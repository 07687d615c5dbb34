/*
 * Produces the user-defined sort order string for the sort dialog. It reads the custom-options
 * action's defaults, runs Modify on the sort sub set, reads the custom string from it and then
 * executes the action.
 */
using System;
using System.Text;

namespace Hcl.Actor.Data
{
    using HncParameterSetModule;
    using HclDlgApp = Hcl.HclDlgApp;
    using Hnc.Controls;
    using Hnc.Office.Dlg;

    internal class OptionCustomDlgActor : HclDlgActor
    {
        /// <summary>
        /// Returns null when Init, GetDefault or the sub set lookup fails, or when Modify returns
        /// 0. Returns an empty string when the edited set has no custom string item. Each set this
        /// method creates or obtains is disposed on every path that returns.
        /// </summary>
        public string GetUserDefineOrderString(Hnc.Controls.Command cmd)
        {
            if (!Init(cmd as HclCommand))
                return null;

            HncParameterSetModule.HncParameterSet optSet = null;
            if (HclAppModule.HclActionManager.GetInstance().HasParam(ActionId))
            {
                optSet = new HncParameterSetModule.HncParameterSet(Action.GetSetId());
                if (!GetDefault(optSet))
                {
                    if (optSet != null)
                        optSet.Dispose();
                    return null;
                }
            }

            // optSet stays null when the action has no parameters; there is then no sub set and
            // null is returned below.
            HncParameterSetModule.HncParameterSet dlgSet = optSet == null ? null : optSet.GetItemSet((int)DLG_ID.DI_ID_SortByCustomDlg);
            if (dlgSet == null)
            {
                if (optSet != null)
                    optSet.Dispose();
                return null;
            }
            if (Modify(dlgSet) == 0)
            {
                dlgSet.Dispose();
                if (optSet != null)
                    optSet.Dispose();
                return null;
            }
            string retval = "";
            if (dlgSet.ItemExist((int)OPTIONCUSTOMDLG_ID.OID_CustomString))
                retval = dlgSet.GetString((int)OPTIONCUSTOMDLG_ID.OID_CustomString);

            // Execute runs on the whole option set, after the string has already been read.
            Execute(optSet);
            if (dlgSet != null)
                dlgSet.Dispose();
            if (optSet != null)
                optSet.Dispose();
            return retval;
        }
    }
}
