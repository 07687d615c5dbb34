/*
 * Maps a workspace item id to a new WorkspaceItem. Known ids get specialized panels, and an
 * unknown id gets a plain WorkspaceItem bound to the control engine. The two chat panels are
 * created disabled once the trial period is over.
 */
using Hnc.Controls.Views;
using Hsl.Dlg;
using Hnc.Office.Dlg;

namespace Hsl.Controls
{
    public class HslWorkspaceItemFactory : Hnc.Frame.Loader.IWorkspaceItemFactory
    {
        /// <summary>
        /// Returns a new instance on each call and never null, because every branch, including
        /// default, assigns one. Matching is exact and case-sensitive, so "idc_memo" falls to
        /// default.
        /// </summary>
        public WorkspaceItem Create(string id)
        {
            WorkspaceItem workspaceItem = null;
            switch (id)
            {
                // hsl
                case "IDC_ObjectProperty":
                    workspaceItem = new ObjectPropertyWS();
                    break;
                case "IDC_Translate":
                    workspaceItem = new TranslateWS();
                    break;
                case "IDC_AttributeProperty":
                    workspaceItem = new AttributePropertyWS();
                    break;
                case "IDC_PlugIn":
                    workspaceItem = new PlugInWS();
                    break;
                case "IDC_ThemeLayout":
                    workspaceItem = new LayoutWS();
                    break;
                case "IDC_Animation":
                    workspaceItem = new AnimationWS();
                    break;

                // msgChat
                case "IDC_Communicator":
                    workspaceItem = new CommunicatorWS(HslApp.ControlEngine);
                    // The panel is still created and returned after the trial ends, only flagged
                    // disabled.
                    if (HslApp.Instance.Current.IsTrialDaysOver())
                        workspaceItem.IsDisabled = true;
                    break;
                case "IDC_ChatBot":
                    workspaceItem = new ChatBotWS(HslApp.ControlEngine);
                    if (HslApp.Instance.Current.IsTrialDaysOver())
                        workspaceItem.IsDisabled = true;
                    break;
                case "IDC_Memo":
                    // Memo has no specialized type and gets the same plain item as default.
                    workspaceItem = new WorkspaceItem(HslApp.ControlEngine);
                    break;
                case "IDC_UserCatalog":
                    workspaceItem = new UserCatalogWS();
                    break;

                default:
                    workspaceItem = new WorkspaceItem(HslApp.ControlEngine);
                    break;
            }
            return workspaceItem;
        }
    }
}
