using System;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;

namespace Hcl.Dialog
{
	/// <summary>
	/// Dialog that locks the whole workbook, either without a password or with one the user enters
	/// twice; only the hash from HashPassword is stored.
	/// </summary>
	public class ProtectDocDlg: HclParameterSetDlg
	{
		/// <summary>
		/// ParamterSet Main 항목
		/// </summary>
		public enum ItemId
		{
			None = -1,
		    /// <summary>
		    /// 암호 설정 여부
		    /// </summary>
			ID_Locked,
		    /// <summary>
		    /// 문서를 열기 위한 암호
		    /// </summary>
		    ID_Password,
		}

		/// <summary>
		/// ParamterSet 항목이 가질 수 있는 값
		/// </summary>
		public enum SetId
		{
		    /// <summary>
		    /// 문서에 대한 속성 정보
		    /// </summary>
			Main = 0,
		}

		#region RegisterEvent
		/// <summary>
		/// Backing delegate for HashPassword. OnOK calls it directly when a password is entered, so
		/// a handler must be attached before the user can confirm with a password.
		/// </summary>
		private Func<string, ushort> fe;

		/// <summary>
		/// 비밀번호-Hash 값 변환 이벤트
		/// </summary>
		public event Func<string, ushort> HashPassword
		{
			add
			{
				Func<string, ushort> temp;
				Func<string, ushort> original;
				// The loop retries until no other thread replaced the field between the read and
				// the swap. Delegate.Combine returns a new delegate, so the field is swapped out
				// whole rather than changed in place.
				do
				{
					temp = fe;
					Func<string, ushort> konst = (Func<string, ushort>)Delegate.Combine(temp, value);
					original = System.Threading.Interlocked.CompareExchange<Func<string, ushort>>(ref this.fe, konst, temp);
				}
				while (original != temp);
			}
			remove
			{
				Func<string, ushort> temp;
				Func<string, ushort> original;
				do
				{
					temp = fe;
					Func<string, ushort> konst = (Func<string, ushort>)Delegate.Remove(temp, value);
					original = System.Threading.Interlocked.CompareExchange<Func<string, ushort>>(ref this.fe, konst, temp);
				}
				while (original != temp);
			}
		}
		#endregion

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="engine">Engine 객체</param>
		public ProtectDocDlg(Engine engine)
			: base(engine, "hcell_protection_dlg.xml")
		{
		}

		#region Dispose
		private bool disposed = false;

		/// <summary>
		/// 자원의 해제 및 관찰자 등록 해제
		/// </summary>
		/// <param name="disposing">Managed &amp; Unmanaged 자원을 모두 해제시 true, Unmanaged 자원을 모두 해제시 false</param>
		protected override void Dispose(bool disposing)
		{
			// Repeated Dispose calls do nothing after the first one completes.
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
		/// 관찰자 등록 해제
		/// </summary>
		private void UnregisterEvent()
		{
			fe = null;
		}
		#endregion

		/// <summary>
		/// 초기화 완료 후 함수
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			string caption = Engine.StringManager.GetString("IDS_ProtectionDocDlg", false);
			Caption = caption;

			(Find("IDC_WithoutPassword", true) as ICheckable).Commanding += new EventHandler(CheckPassword_Commanding);
			Find("IDC_Static_Allow", true).Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
			// Runs once at start so the password fields match the checkbox's initial state before
			// the user clicks anything.
			ResetControl();

			Password password = Find("IDC_Password", true) as Password;
			// Both fields get the same 15-character limit, so a confirmation can always be typed
			// to match.
			password.MaxLength = 15;
			Password confirm = Find("IDC_Confirm", true) as Password;
			confirm.MaxLength = 15;

			Help = "/menu/tool/document_protection.htm";
		}

		/// <summary>
		/// 암호 설정 라디오 버튼 클릭
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="e">이벤트 인자</param>
		private void CheckPassword_Commanding(object sender, EventArgs e)
		{
			ResetControl();
		}

		/// <summary>
		/// 암호 확인 필드의 입력 가능 여부 설정
		/// </summary>
		private void ResetControl()
		{
			// IsChecked is nullable, and only an explicit true disables the fields; null leaves
			// them enabled.
			bool enable = (Find("IDC_WithoutPassword", true) as ICheckable).IsChecked != true;
			Password password = Find("IDC_Password", true) as Password;
			if(password != null)
			{
				password.IsEnabled = enable;
				if(enable)
				{
					password.SelectAll();
				}
			}
			Find("IDC_Confirm", true).IsEnabled = enable;
		}

		/// <summary>
		/// Dialog OK 버튼 클릭시 호출 함수
		/// 암호 확인을 커맨드로 실행
		/// </summary>
		protected override void OnOK()
		{
			ICheckable withoutPassword = Find("IDC_WithoutPassword", true) as ICheckable;
			// Only an explicit false takes the password path. Null falls through to the branch
			// that removes the password.
			if (withoutPassword.IsChecked == false)
			{
				string password = (Find("IDC_Password", true) as ITextEditable).Text;
				string confirm = (Find("IDC_Confirm", true) as ITextEditable).Text;

				if (password.Length == 0)
				{
					Engine.Framework.InfoMessageUsingKey("IDS_Protect_Error_Msg2");
					(Find("IDC_Password", true) as Widget).Focus();
					return;
				}

				// Any difference between the two fields rejects the input and keeps the dialog
				// open.
				if (password.CompareTo(confirm) != 0)
				{
					Engine.Framework.InfoMessageUsingKey("IDS_Workbook_Protect_Error_Msg");
					(Find("IDC_Password", true) as Widget).Focus();
					return;
				}

				// With several handlers attached, only the last handler's return value is kept.
				UInt16 encrypted = fe(password);
				Set.SetUInt((int)ItemId.ID_Password, 7, encrypted);
			}
			else
			{
			    Set.RemoveItem((int)ItemId.ID_Password);
			}

			// The workbook is marked locked on both branches, with or without a password.
			Set.SetInt((int)ItemId.ID_Locked, 5, 1);
			base.OnOK();
		}
	}
}
