/*
 * Runs the advanced data filter from its dialog. OnInit subscribes to the dialog's filter request.
 * That request converts the dialog set to an engine set, applies the copy-area validity rule from
 * OnUpdateEngineSet, and passes the set to the document proxy, whose result goes back to the
 * dialog. Dispose removes the subscription, and only the first time it is called.
 */
using System;
using System.Text;
using HclEngineWrapper100;
using Hcl.Dialog;
using HclDlgApp = Hcl.HclDlgApp;
using HclAppModule;
using HncParameterSetModule;
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Office;
using Hnc.Office.Util;

namespace Hcl.Actor.Data
{
    internal class AdvancedDataFilterDlgActor : HclDlgActor
    {
        /// <summary>
        /// Set once Dispose has finished, so that later calls skip both the unsubscribe and the
        /// base dispose.
        /// </summary>
        private bool disposed;

        protected override bool OnInit(HclCommand command)
        {
            bool bOk = base.OnInit(command);
            (Dlg as AdvancedDataFilterDlg).OnDataAdvancedFilter += new Func<HncParameterSetModule.HncParameterSet, bool>(OnDataAdvancedFilter);
            return bOk;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                UnregisterEvent();
            }
            base.Dispose(disposing);
            disposed = true;
        }
        /// <summary>
        /// A new delegate built from the same method and instance compares equal to the one added
        /// in OnInit, so this removes that handler.
        /// </summary>
        protected void UnregisterEvent()
        {
            (Dlg as AdvancedDataFilterDlg).OnDataAdvancedFilter -= new Func<HncParameterSetModule.HncParameterSet, bool>(OnDataAdvancedFilter);
        }
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            IParameterSetConverter cvrt = new ParameterSetConverter(0, SetId);
            cvrt.Add((int)AdvancedDataFilterDlgID.ADFD_CopyAreaValid, 5, (int)ICAL_PARA.ICPID_DataAdvancedFilterAction, 5, false, IVALUERIGHT);
            cvrt.Add((int)AdvancedDataFilterDlgID.ADFD_CriteriaAnd, 1, (int)ICAL_PARA.ICPID_DataAdvancedFilterCriteriaAnd, 1, true, IVALUERIGHT);
            cvrt.Add((int)AdvancedDataFilterDlgID.ADFD_CriteriaOr, 1, (int)ICAL_PARA.ICPID_DataAdvancedFilterCriteriaOr, 1, true, IVALUERIGHT);
            cvrt.Add((int)AdvancedDataFilterDlgID.ADFD_CriteriaCond, 1, (int)ICAL_PARA.ICPID_DataAdvancedFilterCopyAreaRange, 1, true, IVALUERIGHT);
            cvrt.Add((int)AdvancedDataFilterDlgID.ADFD_CopyAreaType, 5, (int)ICAL_PARA.ICPID_DataAdvancedFilterCopyAreaType, 5, false, IVALUERIGHT);
            cvrt.Add((int)AdvancedDataFilterDlgID.ADFD_WithTitle, 5, (int)ICAL_PARA.ICPID_DataAdvancedFilterWithTitle, 5, false, IVALUERIGHT);
            return cvrt;
        }
        protected override void OnUpdateDlgSet(HncParameterSetModule.HncParameterSet dlgSet)
        {
            // Every time the dialog set is refreshed, the copy-area flag, the copy type and the
            // with-title flag are reset to 0, whatever the engine held.
            dlgSet.SetInt((int)AdvancedDataFilterDlgID.ADFD_CopyAreaValid, 5, 0);
            dlgSet.SetInt((int)AdvancedDataFilterDlgID.ADFD_CopyAreaType, 5, 0);
            dlgSet.SetInt((int)AdvancedDataFilterDlgID.ADFD_WithTitle, 5, 0);
        }
        protected override void OnUpdateEngineSet(HncParameterSetModule.HncParameterSet engineSet)
        {
            // The copy area counts as valid only when the action is 1 and the copy range is not
            // blank. For example, action 1 with a range of spaces gives 0, action 1 with a range
            // gives 1, and action 0 always gives 0.
            bool bCopyAreaValid = !string.IsNullOrWhiteSpace(engineSet.GetString((int)ICAL_PARA.ICPID_DataAdvancedFilterCopyAreaRange));
            engineSet.SetUInt((int)ICAL_PARA.ICPID_DataAdvancedFilterCopyAreaValid, 5,
                engineSet.GetUInt((int)ICAL_PARA.ICPID_DataAdvancedFilterAction) == 1 ? (bCopyAreaValid ? 1u : 0u) : 0);
        }
        /// <summary>
        /// Called by the dialog. The second argument to the document call is always false.
        /// </summary>
        public bool OnDataAdvancedFilter(HncParameterSetModule.HncParameterSet dlgSet)
        {
            HncParameterSetModule.HncParameterSet engineSet = ParameterSetConverter.ToEngineSet(dlgSet);
            OnUpdateEngineSet(engineSet);
            return DocProxy.OnDataAdvancedFilter(engineSet, false);
        }
    }
}
