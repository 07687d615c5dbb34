/*
 * Fills a transition List widget with the names of the transitions in one group, which it picks
 * from the list's Id. OnUpdate returns silently whenever something it needs is missing: the widget
 * is not a List, there is no current frame or workspace, workspace.IsVisible(53260) is false,
 * there is no workspace manager, or the Id is not in the map. The list is cleared and refilled
 * only when the transition count is zero or differs from the list's item count.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hnc.Controls.Views;
using System;
using System.Windows;
using Hsl;
using System.Timers;
using System.Windows.Threading;

namespace Hsl.Updater.Workspace
{
    class InsertWSTransitionListUpdater : HslUpdater
    {
        const string BASICID = "IDC_TransitionBasic";
        const string ACTIVEID = "IDC_TransitionActive";
        const string UNUSUALID = "IDC_TransitionUnsual";

        /// <summary>
        /// Maps each list Id to the group index its items come from: basic 0, active 1, unusual 2.
        /// </summary>
        System.Collections.Generic.Dictionary<System.String, System.Int32> transitionListMap = new System.Collections.Generic.Dictionary<System.String, System.Int32>();

        public InsertWSTransitionListUpdater()
        {
            CreateTransitionListMap();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once per instance, which
        /// the constructor ensures.
        /// </summary>
        protected void CreateTransitionListMap()
        {
            transitionListMap.Add(BASICID, 0);
            transitionListMap.Add(ACTIVEID, 1);
            transitionListMap.Add(UNUSUALID, 2);
        }

        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null) return;

            var list = widget as List;
            if (list == null) return;

            var frame = HslApp.Instance.Current;
            if (frame == null) return;

            var workspace = frame.WorkspaceSite;
            if (workspace == null) return;

            if (!workspace.IsVisible(53260)) return;

            if (frame.FrameProxy == null) return;
            var manager = frame.FrameProxy.GetWorkspaceManager();

            if (manager == null) return;

            int transitionType = -1;
            if (string.IsNullOrEmpty(list.Id)) return;
            // An Id that is not in the map leaves the list untouched.
            if (transitionListMap.TryGetValue(list.Id, out transitionType) == false) return;

            var transition = new HslAppModule.HslWSTransitionBase(manager.GetTransitionBase());

            var count = transition.GetTransitionCount();
            // For example, with 30 transitions and a list of 30 items nothing changes, while a
            // list of 10 items is cleared and rebuilt.
            if (count == 0 || count != list.ItemsCount)
            {
                list.RemoveAll();

                // The loop bound is the count read before this reload, not a value read after it.
                transition.LoadTransitionInfo();
                transition.GetTransitionCount();

                for (var i = 0; i < count; i++)
                {
                    int groupIndex = -1;
                    int childIndex = -1;
                    // This converts the flat index i into its group, and only transitions whose
                    // group matches the list's group are added, in order of i.
                    transition.GetTransitionIndexToGroupIndex(i, ref groupIndex, ref childIndex);
                    if (transitionType == groupIndex)
                    {
                        var item = new Data();
                        string name = transition.GetTransitionName(i);
                        // A null or empty name falls back to the IDS_Transition_UnkownType string,
                        // so every matching transition still gets an item.
                        if (string.IsNullOrEmpty(name))
                        {
                            item.Caption = HslApp.StringManager.GetString("IDS_Transition_UnkownType");
                        }
                        else
                        {
                            item.Caption = name;
                        }
                        list.AddItem(item);
                    }

                }
            }
        }
    }

}
