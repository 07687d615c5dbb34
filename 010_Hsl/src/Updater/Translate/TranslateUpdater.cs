/*
 * Sets the visibility and enabled state of the translation commands from the current frame's
 * translate manager. Visibility depends on GetIsPaymentFlag, login and session state, and the
 * framework option TFOffice. When TFOffice is set, OnVisible collapses the payment-related
 * widgets. Every OnIsEnabled override here except TranslateWSPreviousHistoryUpdater applies the
 * same rule. The base check must pass, a current frame must exist and be loaded with a layout
 * manager, and the active layout must be one of six listed types.
 */
using System;
using System.IO;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.Panels;
using HncOfficeModule;
using Hnc.Controls.Manager;
using HslAppModule;
using AttrType = Hnc.Controls.AttrType;


namespace Hsl.Updater.Translate
{
    class TranslateWSPaidRemainUpdater : HslUpdater
    {
		/// <summary>
		/// Visible only when payment flag 2 is set and the TFOffice option is off; otherwise
		/// collapsed.
		/// </summary>
		protected override void OnVisible(Widget widget) 
		{
			base.OnVisible(widget);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;

			widget.Visibility = frame.FrameProxy.GetTranslateManager().GetIsPaymentFlag(2) && false == widget.Engine.Framework.IsOption("TFOffice") ?
				Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
		}

		/// <summary>
		/// Under TFOffice nothing changes, so the visibility set by OnVisible stays. When payment
		/// flag 2 is set, the label is shown only for a logged-in user with a valid session. Its
		/// caption is then rewritten with the remaining charged amount, except in the two trial
		/// states. When flag 2 is clear, the label is not touched at all.
		/// </summary>
		protected override void OnUpdate(Widget widget, int flag)
		{
			if(widget.Engine.Framework.IsOption("TFOffice")) 
				return;
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return;
			}
			if (frame.FrameProxy.GetTranslateManager().GetIsPaymentFlag(2))
			{
				Label button = widget as Label;
				if (button == null) return;

				HslTranslateManager translateManager = frame.FrameProxy.GetTranslateManager();
				if (translateManager != null)
				{
					if (translateManager.GetLogin())
					{
						if (translateManager.GetValidSession())
							button.Visibility = AttrType.Visibility.Visible;
						else
							button.Visibility = AttrType.Visibility.Collapsed;
					} 
					else
					{
						button.Visibility = AttrType.Visibility.Collapsed;
					}
				}

                // The caption refresh below runs whatever visibility was just chosen, so a
                // collapsed label still gets its text updated.
                int state = (int)frame.FrameProxy.GetTranslateManager().GetTranslateState();
                int save = frame.FrameProxy.GetTranslateManager().GetTranslateRemainChargedAmount();

                if (state != (int)HslDefine.MBase.TranslateOfficeState.TTO_STATE_Trial
                    && state != (int)HslDefine.MBase.TranslateOfficeState.TTO_STATE_TrialDeadline
                   )
                {
                    // String.Format fills the resource format with the amount as its only
                    // argument; an amount of 1200 is inserted where the format's first placeholder
                    // sits.
                    string format = HslApp.StringManager.GetFormatString("IDS_TranslateChargedRemainFormat");
                    button.Caption = String.Format(format, save);
                }
			}
		}

		/// <summary>
		/// Enabled only when the base allows it, the current frame is loaded and has a layout
		/// manager, and the active layout is one of the six types below. A null frame, an unloaded
		/// frame or a missing layout manager each return false before the layout is read.
		/// </summary>
		protected override bool OnIsEnabled()
		{
			if (base.OnIsEnabled() == false)
				return false;
			HslFrame frame = HslApp.Instance.Current;

			if (frame == null)
			{
				return false;
			}

			if (frame.IsLoaded == false )
				return false;

			if(frame.LayoutManager == null) 
				return false;

			// Every listed case just breaks and only default returns false, so the switch works as
			// a membership test. Enabling another layout type means adding a case here and in each
			// sibling copy of this rule.
			switch(frame.LayoutManager.GetActiveLayoutType()) 
			{
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
				case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
				case (int)HslDefine.HslLayoutType.TYPE_TAB:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
                    break;

				default: return false;
			}
			return true;
		}

    }

    class TranslateWSAdditionalPaymentUpdater : HslUpdater
    {
        /// <summary>
        /// Same initial visibility rule as TranslateWSPaidRemainUpdater: payment flag 2 set and
        /// TFOffice off.
        /// </summary>
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;

            widget.Visibility = frame.FrameProxy.GetTranslateManager().GetIsPaymentFlag(2) && false == widget.Engine.Framework.IsOption("TFOffice") ?
                Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
        }

        /// <summary>
        /// Unlike the remain label, this button is actively collapsed when flag 2 is clear or
        /// TFOffice is on. Otherwise it is shown only for a logged-in user with a valid session. A
        /// null translate manager leaves the visibility unchanged.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }
            Button button = widget as Button;
            if (button == null) return;

            if (frame.FrameProxy.GetTranslateManager().GetIsPaymentFlag(2) && false == widget.Engine.Framework.IsOption("TFOffice"))
            {
                HslTranslateManager translateManager = frame.FrameProxy.GetTranslateManager();
                if (translateManager != null)
                {
                    if (translateManager.GetLogin())
                    {
                        if (translateManager.GetValidSession())
                            button.Visibility = AttrType.Visibility.Visible;
                        else
                            button.Visibility = AttrType.Visibility.Collapsed;
                    }
                    else
                    {
                        button.Visibility = AttrType.Visibility.Collapsed;
                    }
                }
            }
            else
            {
                button.Visibility = AttrType.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same layout-based enable rule as the other translate commands.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
                return false;

            HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }

            if (frame.IsLoaded == false)
                return false;

            if (frame.LayoutManager == null)
                return false;

            switch (frame.LayoutManager.GetActiveLayoutType())
            {
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
                case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
                case (int)HslDefine.HslLayoutType.TYPE_TAB:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
                    break;

                default: return false;
            }
            return true;
        }
    }

    class TranslateLogInUpdater : HslUpdater
    {
		/// <summary>
		/// Initial visibility follows the same flag 2 and TFOffice rule as the payment widgets.
		/// </summary>
		protected override void OnVisible(Widget widget) 
		{
			base.OnVisible(widget);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;

			widget.Visibility = frame.FrameProxy.GetTranslateManager().GetIsPaymentFlag(2) && false == widget.Engine.Framework.IsOption("TFOffice") ?
				Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
		}

		/// <summary>
		/// The inverse of the payment widgets: the button is collapsed once the user is logged in.
		/// When logged out, it is shown only if payment flag 2 is set. Session validity is not
		/// checked. TFOffice, a non-Button widget or a null manager leaves the visibility
		/// untouched.
		/// </summary>
		protected override void OnUpdate(Widget widget, int flag)
		{
			if(widget.Engine.Framework.IsOption("TFOffice")) 
				return;
			Button button = widget as Button;
			if (button == null) return;

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return;
			}

			HslTranslateManager translateManager = frame.FrameProxy.GetTranslateManager();
			if (translateManager != null)
			{
				if (translateManager.GetLogin())
				{
					button.Visibility = AttrType.Visibility.Collapsed;
				} 
				else
				{
					if (frame.FrameProxy.GetTranslateManager().GetIsPaymentFlag(2))
					{
						button.Visibility = AttrType.Visibility.Visible;
					} 
					else
					{
						button.Visibility = AttrType.Visibility.Collapsed;
					}
				}
			}
		}


		/// <summary>
		/// Same layout-based enable rule as the other translate commands.
		/// </summary>
		protected override bool OnIsEnabled()
		{
			if (base.OnIsEnabled() == false)
				return false;
			HslFrame frame = HslApp.Instance.Current;

			if (frame == null)
			{
				return false;
			}

			if (frame.IsLoaded == false )
				return false;

			if(frame.LayoutManager == null) 
				return false;

			switch(frame.LayoutManager.GetActiveLayoutType()) 
			{
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
				case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
				case (int)HslDefine.HslLayoutType.TYPE_TAB:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
					break;
				default: return false;
			}
			return true;
		}
		
    }

    class TranslateAccountManagementUpdater : HslUpdater
    {
		
		/// <summary>
		/// Only enablement is customised here; no visibility override exists in this class.
		/// </summary>
		protected override bool OnIsEnabled()
		{
			if (base.OnIsEnabled() == false)
				return false;
			HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }

			if (frame.IsLoaded == false )
				return false;

			if(frame.LayoutManager == null) 
				return false;

			switch(frame.LayoutManager.GetActiveLayoutType()) 
			{
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
				case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
				case (int)HslDefine.HslLayoutType.TYPE_TAB:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
					break;
				default: return false;
			}
			return true;
		}
    }

    class TranslateRefreshUpdater : HslUpdater
    {
		/// <summary>
		/// Same layout-based enable rule as the other translate commands.
		/// </summary>
		protected override bool OnIsEnabled()
		{
			if (base.OnIsEnabled() == false)
				return false;
			HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }

			if (frame.IsLoaded == false )
				return false;

			if(frame.LayoutManager == null) 
				return false;

			switch(frame.LayoutManager.GetActiveLayoutType()) 
			{
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
				case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
				case (int)HslDefine.HslLayoutType.TYPE_TAB:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
					break;
				default: return false;
			}
			return true;
		}
    }
    class TranslateExpertUpdater : HslUpdater
    {
		/// <summary>
		/// Shows or hides this item together with IDC_TranslateExpertSeparator, searched for under
		/// the parent menu item. Both follow payment flag 4. If the parent is not a MenuItemBase or
		/// the separator is not found, neither visibility changes.
		/// </summary>
		protected override void OnVisible(Widget widget) 
		{
			base.OnVisible(widget);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;

			MenuItemBase parentWidget = widget.Parent as MenuItemBase;
			if(parentWidget == null) return;

			Widget separator = parentWidget.Find("IDC_TranslateExpertSeparator", true) as Widget;

			if (separator != null)
			{
				if (frame.FrameProxy.GetTranslateManager().GetIsPaymentFlag(4))
				{
					widget.Visibility = AttrType.Visibility.Visible;
					separator.Visibility = AttrType.Visibility.Visible;
				} 
				else
				{
					widget.Visibility = AttrType.Visibility.Collapsed;
					separator.Visibility = AttrType.Visibility.Collapsed;
				}
			}

		}
		/// <summary>
		/// Same layout-based enable rule as the other translate commands.
		/// </summary>
		protected override bool OnIsEnabled()
		{
			if (base.OnIsEnabled() == false)
				return false;
			HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }

			if (frame.IsLoaded == false )
				return false;

			if(frame.LayoutManager == null) 
				return false;

			switch(frame.LayoutManager.GetActiveLayoutType()) 
			{
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
				case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
				case (int)HslDefine.HslLayoutType.TYPE_TAB:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
				case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
					break;
				default: return false;
			}
			return true;
		}
    }

    class TranslateLogOutUpdater : HslUpdater
    {

        /// <summary>
        /// Same layout-based enable rule as the other translate commands.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
                return false;
            HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }

            if (frame.IsLoaded == false )
                return false;

            if(frame.LayoutManager == null) 
                return false;

            switch(frame.LayoutManager.GetActiveLayoutType()) 
            {
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
                case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
                case (int)HslDefine.HslLayoutType.TYPE_TAB:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
                    break;
                default: return false;
            }
            return true;
        }
        
		
    }
    class TranslateWSPreviousHistoryUpdater : HslUpdater
    {

        /// <summary>
        /// Does not consult base.OnIsEnabled, so only the frame, layout and file checks decide.
        /// Once the layout check passes, it is enabled only when the translate manager reports a
        /// non-empty previous temp path that exists on disk. If that file is deleted, the command
        /// becomes disabled on the next check.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }

            if (frame.IsLoaded == false)
                return false;

            if (frame.LayoutManager == null)
                return false;

            switch (frame.LayoutManager.GetActiveLayoutType())
            {
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
                case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
                case (int)HslDefine.HslLayoutType.TYPE_TAB:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
                    break;
                default: return false;
            }
            
            string fileFullName = frame.FrameProxy.GetTranslateManager().GetPreviousTempPath();
            // string.IsNullOrEmpty runs first, so File.Exists is never asked about a null or empty
            // path.
            if (!string.IsNullOrEmpty(fileFullName) && System.IO.File.Exists(fileFullName))
                return true;
            return false;
        }
	}

    class TranslateWSExchangeLanguageUpdater : HslUpdater
    {

        /// <summary>
        /// Same layout-based enable rule as the other translate commands.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
                return false;
            HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }

            if (frame.IsLoaded == false)
                return false;

            if (frame.LayoutManager == null)
                return false;

            switch (frame.LayoutManager.GetActiveLayoutType())
            {
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
                case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
                case (int)HslDefine.HslLayoutType.TYPE_TAB:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
                    break;
                default: return false;
            }
            return true;
        }
    }
}
