/*
 * Actions for the user catalog panel: selecting an entry, storing and loading the library from a
 * folder, saving, restoring defaults, and adding, removing or renaming entries. Most of them find
 * the IDC_UserCatalogLinear panel in the current workspace and stamp its GetHashCode under the
 * Identity key, so the handling action knows which panel the request belongs to. Save, store,
 * remove and add first record each Expander child's expanded state through
 * helper.SetUserCatalogOpenStatus by position. This captures the panel layout before the action
 * changes it. Store and load return 1 from OnModify when they filled the set and 0 when cancelled.
 * Several actors finish by requesting a Redraw update.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using Hnc.Office.Util;
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hsl.Actor.Chart;
using HslAppModule;

namespace Hsl.Actor.UserCatalog
{
    /// <summary>
    /// 选择自定义资源目录
    /// </summary>
    class UserCatalogListActor : HslSelectEditableActor
    {
        /// <summary>
        /// Holds the command type of the latest OnRun; it is Mouse until the first run.
        /// </summary>
        private Hnc.Controls.CommandType commandType = Hnc.Controls.CommandType.Mouse;
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            // Recorded before base.OnRun, so anything the base calls during this run can already
            // see the new value.
            commandType = args.CommandType;

            return base.OnRun(args);
        }

        /// <summary>
        /// 读取groupIndex
        /// 每种资源类型对应的groupIndex可根据自己的需求（业务）来定义不同的标识。
        /// 此处，直接读取list的控件Id，然后除IDC_UserCatalog外的都转换成int
        /// </summary>
        /// <param name="id"></param> id内容可为list的控件Id
        /// <returns></returns>
        protected override int OnGetGroupIndex(string id)
        {
            // "IDC_UserCatalog" maps to group 0, and any other id must be a numeric string: "3"
            // gives 3. A non-numeric id makes Convert.ToInt32 throw FormatException, and a null id
            // converts to 0.
            int groupIndex = 0;
            if (id != "IDC_UserCatalog")
            {
                groupIndex = Convert.ToInt32(id);
            }

            return groupIndex;
        }

       
        /// <summary>
        /// Returns null for itemIndex -1. Otherwise, for group 2 and item 5, an inner SpecialAction
        /// set gets UInt32_0 = 2 and UInt32_1 = 5 as uint8 values. It is nested under UInt32_2 of
        /// the outer SetId set, and the panel's hash is added under Identity.
        /// </summary>
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (itemIndex == -1)
            {
                return null;
            }

            Linear linear = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find("IDC_UserCatalogLinear", true) as Linear;

            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(this.SetId);
            HncParameterSetModule.HncParameterSet listSet = new HncParameterSetModule.HncParameterSet((Int32)HncParameterSetModule.FacilityId.SpecialAction);
            listSet.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_0, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint8, groupIndex);
            listSet.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_1, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint8, itemIndex);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.UInt32_2, listSet);
            set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.Identity, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint32, linear.GetHashCode());
         
            return set;
        }
        /// <summary>
        /// Any -1 index yields -1, meaning no action. Every valid pair maps to the same action id.
        /// </summary>
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            if (groupIndex == -1 || itemIndex == -1)
            {
                return -1;
            }

            //选择自定义目录资源
            int action = 47749;

            return action;
        }

   /// <summary>
    /// 保存资源库
    /// </summary>
    class StoreUsertCatalogActor : HslActor
    {
        /// <summary>
        /// Asks for a folder and, on OK, records the expanded states and fills the set with the
        /// chosen path. Returns 1 only when a non-empty path was stored; a missing frame or helper,
        /// a cancelled dialog or an empty path return 0.
        /// </summary>
        protected override int OnModify(ref HncParameterSetModule.HncParameterSet set)
        {
            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                return 0;
            }
            HslUIHelper helper = currentFrame.GetUIHelper();
            if (helper == null)
            {
                return 0;
            }

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                int i = 0;
                Linear linear = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find("IDC_UserCatalogLinear", true) as Linear;
                // Every child is cast directly to Expander, so any other widget in the panel would
                // throw InvalidCastException here.
                foreach (Widget item in linear.Children)
                {
                    Expander expander = (Expander)item;
                    // i is the child's position, so states are recorded in panel order starting at
                    // 0.
                    helper.SetUserCatalogOpenStatus(i, expander.IsExpand, linear.GetHashCode());
                    i++;
                }

                string foldPath = fbd.SelectedPath;
                // Expanded states have already been recorded by now, even if the path turns out
                // empty and 0 is returned.
                if (!string.IsNullOrEmpty(foldPath))
                {
                    HncParameterSetModule.HncParameterSet storePathSet = new HncParameterSetModule.HncParameterSet((Int32)HncParameterSetModule.FacilityId.AcitonConfig);

                    // A single-element array under UInt32_0 of an AcitonConfig set carries the
                    // path, and that set goes under UInt32_1 of the action set.
                    HncParameterSetModule.HncParameterArray pathList = new HncParameterSetModule.HncParameterArray(1);
                    pathList.SetString(0, foldPath);
                    storePathSet.SetItemArray((Int32)HncParameterSetModule.IdentityDefine.UInt32_0, pathList);

                    set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.UInt32_1, storePathSet);

                    set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.Identity, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint32, linear.GetHashCode());

                    return 1;
                }
            }

            return 0;
        }
    }
    /// <summary>
    /// 加载资源库
    /// </summary>
    class LoadUsertCatalogActor : HslActor
    {
        /// <summary>
        /// Same folder prompt and set layout as the store actor, but without a helper check or
        /// expanded-state recording. It requests a redraw before returning 1.
        /// </summary>
        protected override int OnModify(ref HncParameterSetModule.HncParameterSet set)
        {
            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                return 0;
            }

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;

            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string foldPath = fbd.SelectedPath;
                if (!string.IsNullOrEmpty(foldPath))
                {
                    HncParameterSetModule.HncParameterSet loadPathSet = new HncParameterSetModule.HncParameterSet((Int32)HncParameterSetModule.FacilityId.AcitonConfig);

                    HncParameterSetModule.HncParameterArray pathList = new HncParameterSetModule.HncParameterArray(1);
                    pathList.SetString(0, foldPath);
                    loadPathSet.SetItemArray((Int32)HncParameterSetModule.IdentityDefine.UInt32_0, pathList);

                    set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.UInt32_1, loadPathSet);
                    Linear linear = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find("IDC_UserCatalogLinear", true) as Linear;
                    set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.Identity, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint32, linear.GetHashCode());

                    HslApp.Framework.Update((Int32)Hnc.Controls.UpdateType.Redraw, false);

                    return 1;
                }
            }

            return 0;
        }
    }
    /// <summary>
    /// 保存自定义资源目录
    /// </summary>
    class SaveUsertCatalogActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            // The sender is cast to View and its grandparent is taken as the owning panel; a
            // sender that is not a View throws here instead of returning false.
            Linear owner = ((Hnc.Controls.Views.View)args.Sender).Parent.Parent as Linear;
            if (owner == null)
            {
                return false;
            }
            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                return false;
            }
            HslUIHelper helper = currentFrame.GetUIHelper();
            if (helper == null)
            {
                return false;
            }

            int i = 0;
            // The catalog panel is looked up inside the owner rather than through the workspace
            // manager as the other actors do.
            Linear ItemLinear = owner.Find("IDC_UserCatalogLinear", true) as Linear;
            foreach (Widget item in ItemLinear.Children)
            {
                Expander expander = (Expander)item;
                helper.SetUserCatalogOpenStatus(i, expander.IsExpand, ItemLinear.GetHashCode());
                i++;
            }

            // Only the panel hash is sent, under a SaveUserCatalog set; the expanded states were
            // passed to the helper just before.
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((Int32)HncParameterSetModule.FacilityId.SaveUserCatalog);
            set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.Identity, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint32, ItemLinear.GetHashCode());
            bool res = currentFrame.ExecuteSetAction(this.ActionId, set);

            // The redraw is requested whether or not the save action succeeded.
            HslApp.Framework.Update((Int32)Hnc.Controls.UpdateType.Redraw, false);

            return res;
        }
    }

    /// <summary>
    /// 恢复默认配置
    /// </summary>
    class InitUsertCatalogActor : HslActor
    {

        /// <summary>
        /// After a Yes/No confirmation, runs the base action with a new SaveUserCatalog set stamped
        /// with the panel hash, then redraws. Answering No returns false without running anything
        /// or redrawing.
        /// </summary>
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            string ct = HslApp.StringManager.GetString("IDS_UserCatalogConfirm", ContainerType.Symbol);
            string ct2 = HslApp.StringManager.GetString("IDS_UserCatalog", ContainerType.SetupTitle);

            if (HslApp.Framework.InfoMessage(ct, ct2, (Int32)MessageBoxButtons.YesNo) == (Int32)DialogResult.Yes)
            {
                Linear owner = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find("IDC_UserCatalogLinear", true) as Linear;

                // Reassigning the parameter replaces it only inside this method; the caller's set
                // is not modified.
                set = new HncParameterSetModule.HncParameterSet((Int32)HncParameterSetModule.FacilityId.SaveUserCatalog);
                set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.Identity, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint32, owner.GetHashCode());

                bool ret = base.OnExecute(set);

                HslApp.Framework.Update((Int32)Hnc.Controls.UpdateType.Redraw, false);

                return ret;
            }

            return false;
        }
    }
    /// <summary>
    /// 添加自定义资源目录
    /// </summary>
    class AddUsertCatalogItemActor : HslActor
    {
        /// <summary>
        /// Fills the default set for adding an entry. If the user catalog workspace is hidden, it
        /// is opened first so the panel can be found. It then records expanded states, forcing the
        /// expander that holds the IDC_UserCatalog list to open so the new entry is visible.
        /// Returns false for a null set, frame, helper or panel.
        /// </summary>
        protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set)
        {
            if(null == set)
            {
                return false;
            }
            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                return false;
            }
            HslUIHelper helper = currentFrame.GetUIHelper();
            if (helper == null)
            {
                return false;
            }

            bool isUserWorkspaceVisible = currentFrame.WorkspaceSite.IsVisible((Int32)Hnc.Controls.StringTable.UserCatalogWorkspace);
            if (!isUserWorkspaceVisible)
            {
                HslApp.ActorManager.Run("UserCatalogWorkspace", null);
            }

            Linear linear = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find("IDC_UserCatalogLinear", true) as Linear;
            if (null == linear || null == linear)
            {
                return false;
            }
            // This loop uses Count and GetAt and skips non-Expander children, unlike the casting
            // loops in the other actors.
            for (int i = 0; i < linear.Count; i++)
            {
                Expander expander = linear.GetAt(i) as Expander;
                if (null != expander)
                {
                    List expanderChild = expander.Child as List;
                    if (null != expanderChild && null != expanderChild.Id && expanderChild.Id == "IDC_UserCatalog")
                    {
                        helper.SetUserCatalogOpenStatus(i, true, linear.GetHashCode());
                    }
                    else
                    {
                        helper.SetUserCatalogOpenStatus(i, expander.IsExpand, linear.GetHashCode());
                    }
                }


            }

            HncParameterSetModule.HncParameterSet itemSet = new HncParameterSetModule.HncParameterSet((Int32)HncParameterSetModule.FacilityId.SpecialAction);
            itemSet.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_0, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint8, 0);//添加到最后一种类别中

            // The current entry count of group 0 becomes the new entry's position: with 4 entries
            // the new one is placed at index 4, after the last.
            var groupIndex = helper.GetUserCatalogCount(0,linear.GetHashCode());
            itemSet.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_1, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint8, groupIndex);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.UInt32_2, itemSet);

            set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.Identity, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint32, linear.GetHashCode());
            // The default label is stored as a string under UInt32_0 of the outer set, separate
            // from the nested SpecialAction set under UInt32_2.
            set.SetString((Int32)HncParameterSetModule.IdentityDefine.UInt32_0, HslApp.StringManager.GetString("IDS_UserCatalog", ContainerType.EditLabel));//添加时默认名字

            HslApp.Framework.Update((Int32)Hnc.Controls.UpdateType.Redraw, false);

            return true;
        }

    }
    /// <summary>
    /// 删除自定义资源目录
    /// </summary>
    class RemoveUsertCatalogItemActor : HslSelectEditableActor
    {
        /// <summary>
        /// Takes the list from the second element of AddedDatas and uses its ExecuteIndex in group
        /// 0. It builds the set and action id, records expanded states, stamps the panel hash and
        /// runs the action if the id is not -1. Returns true after any attempted removal, even if
        /// execution failed or no action ran.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                return false;
            }
            HslUIHelper helper = currentFrame.GetUIHelper();
            if (helper == null)
            {
                return false;
            }

            List myList = null;           
            // If the second element is not a List, the method returns false before any state is
            // recorded.
            myList = args.AddedDatas[1] as List;
            if (null == myList)
            {
                return false;
            }
            int itemIndex = myList.ExecuteIndex;

            int groupIndex = 0;
            HncParameterSetModule.HncParameterSet set = OnGetParameterSet(groupIndex, itemIndex);
            int action = OnGetActionId(groupIndex, itemIndex);

            int i = 0;
            Linear linear = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find("IDC_UserCatalogLinear", true) as Linear;
            foreach (Widget item in linear.Children)
            {
                Expander expander = (Expander)item;
                helper.SetUserCatalogOpenStatus(i, expander.IsExpand, linear.GetHashCode());
                i++;
            }

            // The set is null when ExecuteIndex is -1, in which case there is nothing to stamp.
            if (set != null)
            {
                set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.Identity, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint32, linear.GetHashCode());
            }

            if (action != -1)
            {
                
                // With no set, the action runs without parameters; otherwise the set is disposed
                // right after execution.
                if (set == null)
                {
                    currentFrame.ExecuteAction(action);
                }
                else
                {
                    currentFrame.ExecuteSetAction(action, set);
                    set.Dispose();
                    set = null;
                }
            }

            // The redraw is requested even when no action ran.
            HslApp.Framework.Update((Int32)Hnc.Controls.UpdateType.Redraw, false);

            return true;
        }
    
    /// <summary>
    /// Same nested SpecialAction layout as UserCatalogListActor, but without the Identity stamp,
    /// which OnRun adds afterwards.
    /// </summary>
    protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
    {
        if (itemIndex == -1)
        {
            return null;
        }

        HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(this.SetId);
        HncParameterSetModule.HncParameterSet listSet = new HncParameterSetModule.HncParameterSet((Int32)HncParameterSetModule.FacilityId.SpecialAction);
        listSet.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_0, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint8, groupIndex);
        listSet.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_1, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint8, itemIndex);
        set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.UInt32_2, listSet);

        return set;
    }
    }
    /// <summary>
    /// 重命名自定义资源目录
    /// </summary>
    class RenameUsertCatalogItemActor : HslActor
    {
        /// <summary>
        /// Always targets group 0, item 0 and fills the default edit label as the proposed name.
        /// Returns false only when the incoming set is null.
        /// </summary>
        protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set)
        {
            if (null == set)
            {
                return false;
            }

            int lastgroupIndex = 0;
            int lastitemIndex = 0;    //可根据自己需要来确定lastroupIndex和lastitemIndex

            HncParameterSetModule.HncParameterSet itemSet = new HncParameterSetModule.HncParameterSet((Int32)HncParameterSetModule.FacilityId.SpecialAction);
            itemSet.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_0, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint8, lastgroupIndex);
            itemSet.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_1, (Int32)HncParameterSetModule.PrimitivesType.PrimType_uint8, lastitemIndex);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.UInt32_2, itemSet);

            set.SetString((Int32)HncParameterSetModule.IdentityDefine.UInt32_0, HslApp.StringManager.GetString("IDS_UserCatalog", ContainerType.EditLabel));

            return true;
        }
    }
    }
}
