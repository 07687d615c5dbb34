/*
 * Base class for actors driven by a list, gallery or menu selection. OnRun checks for a frame,
 * then calls Execute directly or, when OnIsAsync is true, queues it on the WPF dispatcher at
 * Background priority. Execute finds the selecting widget, turns its id into a group index and its
 * selection into an item index, and lets subclasses adjust both and update the data item. It then
 * builds a parameter set and an action id from those indices and runs the frame action. Subclasses
 * customise each step through the virtual On* hooks.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;
using System;
using System.Windows;
using System.Windows.Threading;

namespace Hsl.Actor
{
    abstract class HslSelectEditableActor : HslFrameActor
    {
        protected HslSelectEditableActor()
        {
        }

        /// <summary>
        /// Set by subclass constructors. The default OnGetParameterSet passes it to the UI helper
        /// lookup.
        /// </summary>
        protected ParameterType ParameterType { get; set; }

        protected Data DataItem { get; set; }

        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // In the async case OnRun returns true at once, and Execute's result is discarded.
            // Execute re-reads the current frame when it eventually runs.
            if (OnIsAsync())
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.Execute(args);
                }), DispatcherPriority.Background);
            }
            else
            {
                return this.Execute(args);
            }
            return true;
        }

        /// <summary>
        /// Returning -1 makes Execute stop without running any action. The default puts every
        /// widget in group 0.
        /// </summary>
        protected virtual int OnGetGroupIndex(string id)
        {
            return 0;
        }

        /// <summary>
        /// Called after both indices are known and before the parameter set is built. The default
        /// leaves both unchanged.
        /// </summary>
        protected virtual void OnModifyIndex(Widget sender, string id, ref int groupIndex, ref int itemIndex)
        {
        }

        protected virtual void OnUpdateDataItem(ISelectEditable selectEditable, int itemIndex)
        {
        }

        protected virtual HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }

            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
            {
                return null;
            }

            return helper.GetParameterSet(ParameterType, groupIndex, itemIndex);
        }

        /// <summary>
        /// Item index -1 means nothing is selected and maps to action id -1. Every other index uses
        /// this actor's ActionId.
        /// </summary>
        protected virtual int OnGetActionId(int groupIndex, int itemIndex)
        {
            // return invalid action id.
            if (itemIndex == -1)
            {
                return -1;
            }
            return ActionId;
        }

        /// <summary>
        /// A run counts as a menu run when more than one added data item is present. Execute then
        /// reads the widget from AddedDatas[1].
        /// </summary>
        protected virtual bool OnIsMenuItem(RunEventArgs args)
        {
            if (args.AddedDatas.Count > 1)
            {
                return true;
            }

            return false;
        }

        protected virtual bool OnIsAsync() { return false; }

        /// <summary>
        /// When true, Execute resets the widget's SelectedIndex to -1 after running the action.
        /// </summary>
        protected virtual bool OnIsInitSelection()
        {
            return false;
        }

        private bool Execute(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            ISelectEditable selectEditable = null;

            // For menu runs the editable widget is the second added data item, not the sender.
            bool isMenuItem = OnIsMenuItem(args);
            if (isMenuItem)
            {
                selectEditable = args.AddedDatas[1] as ISelectEditable;
            }
            else
            {
                selectEditable = args.Sender as ISelectEditable;
            }

            if (selectEditable == null)
            {
                return false;
            }

            int groupIndex = OnGetGroupIndex(selectEditable.Id);
            if (groupIndex == -1)
            {
                return false;
            }

            // Menu runs on an IMultiSelectEditable take ExecuteIndex in place of SelectedIndex.
            // Other runs keep SelectedIndex.
            int itemIndex = selectEditable.SelectedIndex;
            IMultiSelectEditable multiSelectEditable;
            if (isMenuItem)
            {
                multiSelectEditable = selectEditable as IMultiSelectEditable;
                if (multiSelectEditable != null)
                {
                    itemIndex = multiSelectEditable.ExecuteIndex;
                }
            }
            OnModifyIndex(selectEditable as Widget, selectEditable.Id, ref groupIndex, ref itemIndex);

            OnUpdateDataItem(selectEditable, itemIndex);

            HncParameterSet set = OnGetParameterSet(groupIndex, itemIndex);
            int actionId = OnGetActionId(groupIndex, itemIndex);
            bool bRet = true;
            // Without a parameter set, the action runs bare only if the action manager says it
            // takes no parameters. Otherwise nothing runs and bRet stays true.
            if (set == null)
            {
                if (!HslActionManager.GetInstance().HasParam(actionId))
                    bRet = frame.ExecuteAction(actionId);
            }
            else
            {
                // The set is disposed here after execution, so OnGetParameterSet must return a set
                // the caller now owns.
                bRet = frame.ExecuteSetAction(actionId, set);
                set.Dispose();
                set = null;
            }

            if (OnIsInitSelection())
            {
                selectEditable.SelectedIndex = -1;
            }

            return bRet;
        }
    }
}
