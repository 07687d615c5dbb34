/*
 * Handout-master layout dialog with four check boxes (header, date, footer, slide number) bound to
 * the Main parameter set. Any box whose Set value is nonzero at init is disabled, so only boxes
 * with a zero value can be toggled.
 */
#region using

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

using Hnc.Office.Dlg;
using Hnc.Office.Controls;

#endregion

namespace Hsl.Dlg
{
	// <summary>
	// 讲义母板视图布局对话框
	// </summary> 
	internal class HandoutMasterLayoutDlg : ParameterSetDlg
	{
		#region 枚举 ItemId
		public enum ItemId
		{
			None = -1,

            /// <summary>
            /// Each value is both the check box's item index in the Main set and the index passed
            /// to EnableControl.
            /// </summary>
            IDC_Header = 0,
            IDC_Date = 1,
            IDC_Footer = 2,
            IDC_SlideNumber = 3,
		}
		#endregion

		#region 枚举 SetId
		public enum SetId
		{
			Main = 0,
			//后增加新值
		}
        #endregion

        #region 构造函数
        // <summary>
        // 讲义母板视图布局构造方法
        // </summary>
        // <param name="engine">Engine对象</param>
        public HandoutMasterLayoutDlg( Engine engine )
            : base(engine, "hshow_handout_master_layout_dlg.xml")
		{
		}
        #endregion

        #region 重写的方法
		// <summary>
		// 初始化对话框
		// </summary>
        protected override void OnInitDialog()
		{
			base.OnInitDialog();

            // If any of the four check boxes is missing, the method returns before binding, so
            // every control stays unbound.
            Check headerCheck = (Check)Find("IDC_Header", true);
            if ( null == headerCheck)
            { return; }

            Check dateCheck = (Check)Find("IDC_Date", true);
            if ( null == dateCheck )
            { return; }

            Check footerCheck = (Check)Find("IDC_Footer", true);
            if ( null == footerCheck )
            { return; }

            Check slideNumberCheck = (Check)Find("IDC_SlideNumber", true);
            if ( null == slideNumberCheck )
            { return; }

            // 绑定设置值和控件 
            Binder.BindCheck((ICheckable)Find("IDC_Header",        true), Set, (int)ItemId.IDC_Header, false);
            Binder.BindCheck((ICheckable)Find("IDC_Date",          true), Set, (int)ItemId.IDC_Date,   false);
            Binder.BindCheck((ICheckable)Find("IDC_Footer",        true), Set, (int)ItemId.IDC_Footer, false);
            Binder.BindCheck((ICheckable)Find("IDC_SlideNumber",   true), Set, (int)ItemId.IDC_SlideNumber, false);

            // 根据占位符存在与否更新对话框的状态
            EnableControl(headerCheck, (int)ItemId.IDC_Header);
            // Binding comes first so the boxes show the Set values. EnableControl only reads the
            // Set and never writes it.
            EnableControl(dateCheck, (int)ItemId.IDC_Date);
            EnableControl(footerCheck, (int)ItemId.IDC_Footer);
            EnableControl(slideNumberCheck, (int)ItemId.IDC_SlideNumber);
		}

        // <summary>
        // 根据占位符在母板中存在与否决定对应的复选框是否可用
        // </summary>
        // <param name="check">复选框控件</param> 
        private void EnableControl(Check check, int ItemIndex)
        {
            // 如果对应的占位符存在，界面上对应的复选框为选中状态
            bool isPresent = Set.GetUInt(ItemIndex) == 0 ? false : true;

            // 如果占位符存在界面控制为不可用状态
            if (isPresent)
            {
                // Boxes with a zero value keep whatever enabled state the layout gave them;
                // nothing here enables a box.
                check.IsEnabled = false;
            }
        }
		#endregion
    }
}
