/*
 * Drives a dialog that replaces one font used in the current document with another. On init it
 * fills the current-font combo with the document's typefaces and the new-font combo with the
 * system typefaces offered for the chosen current font. It then binds both combos to the parameter
 * set, wires their events and sets the OK button state. OK raises ExecuteReplace so subscribers
 * perform the replacement, then rebuilds the current-font list and re-checks OK. OK is enabled
 * only when both names are non-empty, differ, and the current name is an item of its own combo.
 */
#region using

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System;
using System.Windows;

using Hnc.Office.Dlg;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Manager;
using HslAppModule;
using System.Collections.Generic;

#endregion

namespace Hsl.Dlg
{
	// <summary>
	// HShow文字变更对话框
	// </summary> 
	internal sealed class FontChangerDlg : ParameterSetDlg
    {

        #region 枚举 ItemId
        /// <summary>
        /// Item indexes inside the Main set: IDC_NewFont (1) holds the replacement name, and
        /// IDC_CurrentFontTypeface (2) names the document font to preselect.
        /// </summary>
        public enum ItemId
		{
			None = -1,
			IDC_CurrentFont = 0,
			IDC_NewFont = 1,
			IDC_CurrentFontTypeface = 2,
		}
		#endregion

		#region 枚举 SetId
		public enum SetId
		{
			Main = 0,
			// 可在此后增加新值
		}
		#endregion

		/// <summary>
		/// Set after the first Dispose, so later calls return at once.
		/// </summary>
		private bool disposed;

        #region 构造函数
        // <summary>
        // HShow文字变更构造方法
        // </summary>
        // <param name="engine">Engine对象</param>
        public FontChangerDlg( Engine engine )
            : base(engine, "hshow_font_changer_dlg.xml")
		{
		}
        #endregion

        #region 重写的方法

		// <summary>
		// 资源释放
		// </summary>
		// <param name="disposing">true：托管和非托管资源；false：仅非托管资源</param>
        protected override void Dispose( bool disposing )
		{
			// A repeated Dispose call returns here, so UnregisterEvent and the base dispose run
			// only once.
			if (disposed)
				return;

			if (disposing)
			{
				// 释放托管资源
				UnregisterEvent();
			}

			// 要释放非托管资源，然后将disposed字段设为true
			// 释放非托管资源
			base.Dispose(disposing);
			disposed = true;
		}
        #endregion

        #region 内部方法

		// <summary>
		// 注销事件
		// </summary>
		private void UnregisterEvent()
		{
			ExecuteReplace.Dispose();
		}
        #endregion

        #region 保护的方法

		// <summary>
		// OnInitDialog事件的消息处理函数
        // </summary>
        protected override void OnInitDialog()
		{
			base.OnInitDialog();
			// InitCtrl must run before SetupBinder so the combos already hold items and the Set
			// already holds the selected index and new font name when they are bound. EnableCtrl
			// runs last because it reads the filled combos.
			InitCtrl();
			SetupBinder();
			InitCommanding();
            EnableCtrl();
		}

		// <summary>
		// 得到Combo里面指定Caption的位置
		// </summary>
		// <param name="combo">Combo对象</param>
		// <param name="caption">要查找的内容</param>
        // <returns>返回所在的位置</returns>
		private int GetIndex(Combo combo, string caption)
		{
			return combo.ItemsSource.GetIndex(caption);
		}

		// <summary>
		// 对话框OK操作消息处理函数
        // </summary>
        protected override void OnOK()
		{
            // Without an active frame nothing is replaced and the dialog state is left as it was.
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            // 在调用ExecuteReplace方法之前保存当前替换Combo内容，因为
            // 客户端可以设置某些属性影响此值。
            string text = null;
            ITextEditable combo = Find("IDC_NewFont", true) as ITextEditable;
            if (null != combo)
            {
                text = combo.Text;
            }

            OnExecuteReplace();
            InitCurrentFontComboCtrl(); // 在客户端替换字符串之后这里需要更新一下当前字体Combo使其指向正确的值。
            
            // 替换之后的当前字体值在新字体出现过则选择新字体对应的项
            Combo currentFontCombo = (Combo)Find("IDC_CurrentFont", true);
            if (null != currentFontCombo && null != text)
            {
                // When the replaced-to font now appears among the refreshed document fonts it
                // becomes the current selection. A miss passes FindString's not-found result
                // straight to SelectedIndex.
                currentFontCombo.SelectedIndex = currentFontCombo.FindString(text);
            }

            // Re-checked because the current-font text may now equal the new-font text, which
            // disables OK.
            EnableCtrl();
		}


		#region 事件处理函数

		// <summary>
		// 当前字体Combo的Commanding事件处理函数 
        // </summary>
        // <param name="sender">Combo对象</param>
        // <param name="e">EventArgs参数</param>
        private void currentFontCombo_Commanding(object sender, EventArgs e)
		{
			// Each of the three handlers ignores a combo with no items, so neither the Set nor the
			// OK button changes while a list is empty.
			if (sender is Combo)
			{
				Combo comboControl = sender as Combo;
				if (comboControl.ItemsSource.Count > 0)
				{
					OnSelectCurrentFontCombo(comboControl);
				}
			}
		}

		// <summary>
		// 当前字体Combo的TextChanged事件处理函数 
        // </summary>
        // <param name="sender">Combo对象</param>
        // <param name="e">EventArgs参数</param>
        private void currentFontCombo_TextChanged(object sender, EventArgs e)
		{
			if (sender is Combo)
			{
				Combo comboControl = sender as Combo;
				if (comboControl.ItemsSource.Count > 0)
				{
					OnTextChangedCurrentFontCombo(comboControl);
				}
			}
		}

		// <summary>
		// 新字体Combo的Commanding事件处理函数 
        // </summary>
        // <param name="sender">Combo对象</param>
        // <param name="e">EventArgs参数</param>
        private void newFontCombo_Commanding(object sender, EventArgs e)
		{
			if (sender is Combo)
			{
				Combo comboControl = sender as Combo;
				if (comboControl.ItemsSource.Count > 0)
				{
					OnSelectNewFontCombo(comboControl);
				}
			}
        }
		#endregion

		#region 控制内部方法

		// <summary>
		// 初始化控制
        // </summary>
        private void InitCtrl()
		{
			// Order matters: InitNewFontComboCtrl reads the current-font combo's text to request
			// system fonts, so that combo is filled and selected first.
			InitCurrentFontComboCtrl();
            InitNewFontComboCtrl();
        }

		// <summary>
		// 设置绑定关系 
        // </summary>
        private void SetupBinder()
		{
			ISelectEditable currentFontCombo = Find("IDC_CurrentFont", true) as ISelectEditable;
			if (null != currentFontCombo)
			{
				// The selection index is bound to item 9 of the Main set, the same slot
				// InitCurrentFontComboCtrl writes with SetUInt(0, 9, ...).
				Binder.BindSelect(currentFontCombo, Set, (int)SetId.Main, 9);
			}
			
			ITextEditable newFontCombo = Find("IDC_NewFont", true) as ITextEditable;
			if (null != newFontCombo)
			{
				// The new-font text is bound to item IDC_NewFont (1), which InitNewFontComboCtrl
				// seeds with the first system font.
				Binder.BindEdit(newFontCombo, Set, (int)ItemId.IDC_NewFont, false);
			}
		}

		// <summary>
		// 初始化命令事件
		// </summary>
		private void InitCommanding()
		{
			Combo currentFontCombo = (Combo)Find("IDC_CurrentFont", true);
			if ( null != currentFontCombo )
			{
				currentFontCombo.Commanding += new EventHandler(currentFontCombo_Commanding);
				// TextChanged only toggles OK by list membership, while Commanding also stores the
				// chosen name in the Set.
				currentFontCombo.TextChanged += new System.Windows.Controls.TextChangedEventHandler(currentFontCombo_TextChanged);
			}

			Combo newFontCombo = (Combo)Find("IDC_NewFont", true);
			if (null != newFontCombo)
			{
				newFontCombo.Commanding += new EventHandler(newFontCombo_Commanding);
			}
		}
		#endregion

		#region Combo控件处理方法
		
		// <summary>
		// 初始化当前字体Combo
		// </summary>
		private void InitCurrentFontComboCtrl()
		{
			Combo currentFontCombo = (Combo)Find("IDC_CurrentFont", true);
			if (null == currentFontCombo)
			{
				return;
			}

			HslFrame currentFrame = HslApp.Instance.Current;
			if (currentFrame == null)
			{
				return;
			}

			// Clear
			currentFontCombo.ItemsSource.Clear();
			
			// The list has already been cleared, so a missing helper or image manager leaves it
			// empty rather than holding stale entries.
			HslTextFontHelper textFontHelper = currentFrame.GetTextFontHelper();
			if (null == textFontHelper)
			{
				return;
			}

			FontListInfoManager imageManager = (HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager;
			if (null == imageManager)
			{
				return;
			}
			
			// 填充数据
			string[] currentFontChoices = textFontHelper.GetDocumentFontTypeFaces();
			if (null != currentFontChoices)
			{
				foreach (string fontChoice in currentFontChoices)
				{
					// Each item's icon comes from the font image list, chosen by whether the
					// helper reports the typeface as a safe font.
					currentFontCombo.AddItem(new Hnc.Controls.Data(fontChoice, imageManager.GetFontTypeImage(textFontHelper.GetFontImageIndex(fontChoice, textFontHelper.IsSafeFont(fontChoice))), null));
				}

				// 保持选项与输入一致，选中当前字体 
				int selectedIndex = -1;
				// Preselects the typeface stored in the Set. An empty value, or a stored name
				// missing from the list, falls back to index 0, the first document font.
				string currentFontTypeface = Set.GetString((int)ItemId.IDC_CurrentFontTypeface);
				if (!string.IsNullOrEmpty(currentFontTypeface))
				{
					selectedIndex = currentFontCombo.FindString(currentFontTypeface);
				}

				if (-1 == selectedIndex)
				{
					selectedIndex = 0;
				}

                // Writes the chosen index to set 0 (Main), item 9, the slot bound to this combo,
                // so the Set and the control agree.
                Set.SetUInt(0, 9, selectedIndex);
                currentFontCombo.SelectedIndex = selectedIndex;
			}
		}

		// <summary>
		// 初始化新字体Combo 
		// </summary>
		private void InitNewFontComboCtrl()
		{
			Combo NewFontCombo = (Combo)Find("IDC_NewFont", true);
			if (null == NewFontCombo)
			{
				return;
			}

			HslFrame currentFrame = HslApp.Instance.Current;
			if (currentFrame == null)
			{
				return;
			}
			
			// clear
			NewFontCombo.ItemsSource.Clear();

			HslTextFontHelper textFontHelper = currentFrame.GetTextFontHelper();
			if (null == textFontHelper)
			{
				return;
			}

			FontListInfoManager imageManager = (HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager;
			if (null == imageManager)
			{
				return;
			}

			string currentFontName = string.Empty;
			Combo currentCombo = (Combo)Find("IDC_CurrentFont", true);
			if ( null != currentCombo )
			{
				currentFontName = currentCombo.Text;
			}
			// System fonts are requested for the current font name. Each pair's Value is passed as
			// the second argument of GetFontImageIndex to choose the icon.
			List<KeyValuePair<string, bool>> newFontChoices = textFontHelper.GetSystemFontTypeFaces(currentFontName);
			if (null != newFontChoices && newFontChoices.Count > 0)
			{
				foreach (KeyValuePair<string, bool> fontChoice in newFontChoices)
				{
					NewFontCombo.AddItem(new Hnc.Controls.Data(fontChoice.Key, imageManager.GetFontTypeImage(textFontHelper.GetFontImageIndex(fontChoice.Key, fontChoice.Value)), null));
				}

				// 默认选中第一个 
				NewFontCombo.SelectedIndex = 0;
				// Seeds the Set's new-font item with the first entry so it matches the default
				// selection. A null or empty result leaves both the combo and the Set item unset.
				Set.SetString((int)ItemId.IDC_NewFont, (string)NewFontCombo.Text);
			}
		}

		// <summary>
		// 使能OK按钮
		// </summary>
		private void EnableCtrl()
		{
			Button okButton = (Button)Find("IDC_Ok", true);
			if (null == okButton)
			{
				return;
			}

			// 当前字体
			string oldFontName = string.Empty;
			Combo oldFontCombo = (Combo)Find("IDC_CurrentFont", true);
			if (null != oldFontCombo)
			{
				oldFontName = oldFontCombo.Text;
			}

			// 要替换的字体
			string newFountName = string.Empty;
			ITextable newFontCombo = (ITextable)Find("IDC_NewFont", true);
			if ( null != newFontCombo )
			{
				newFountName = newFontCombo.Text;
			}

			// 第1、2个字体要在字体列表存在，否则不使能OK按钮
			if (string.IsNullOrEmpty(oldFontName) || string.IsNullOrEmpty(newFountName))
			{
				okButton.IsEnabled = false;
				return;
			}

			// 替换的内容相同，不使能OK按钮
			if (string.Compare(oldFontName, newFountName) == 0)
			{
				okButton.IsEnabled = false;
				return;
			}

			// 需要替换的内容如果在字体信息列表中不含有，状态没有改变
			if (-1 == oldFontCombo.GetItemIndex(oldFontName))
			{
				okButton.IsEnabled = false;
				return;
			}

			okButton.IsEnabled = true;
		}

		// <summary>
		// 字体Combo选择发生改变事件 
		// </summary>
		// <param name="combo">字体Combo</param>
		private void OnSelectCurrentFontCombo(Combo combo)
		{
			// Storing the name in IDC_CurrentFontTypeface lets the next InitCurrentFontComboCtrl,
			// run after OK, reselect it. OK is then re-checked.
			Set.SetString((int)ItemId.IDC_CurrentFontTypeface, combo.Text);
			EnableCtrl();
		}

		// <summary>
		// 字体Combo文本发生变化
		// </summary>
		// <param name="combo">字体Combo对象</param>
		private void OnTextChangedCurrentFontCombo(Combo combo)
		{
			Button okButton = (Button)Find("IDC_Ok", true);
			if (null == okButton)
			{
				return;
			}

			// Checks only that the typed text names an existing item. The Set is not updated until
			// a Commanding event.
			if ( -1 == combo.GetItemIndex(combo.Text) )
			{
				okButton.IsEnabled = false;
				return;
			}
			okButton.IsEnabled = true;
		}

		// <summary>
		// 新字体Combo选择发生改变事件 
		// </summary>
		// <param name="combo">新字体Combo</param>
		private void OnSelectNewFontCombo(Combo combo)
		{
			EnableCtrl();
		}

		#endregion

        #region 定义回调
        /// <summary>
        /// Raised from OnOK with the dialog as sender and null arguments. Subscribers perform the
        /// replacement before the combos are refreshed.
        /// </summary>
        public event RoutedEventHandler ExecuteReplace = null;
		private void OnExecuteReplace()
		{
			if (null != ExecuteReplace)
			{
				ExecuteReplace(this, null);
			}
		}
		#endregion
		#endregion
    }
}
