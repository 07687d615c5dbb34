using System;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
	/// <summary>
	/// Dialog that asks for the worksheet password. It either clears the lock or only hands the
	/// typed password back to the caller.
	/// </summary>
	public class UnprotectSheetDlg : HclParameterSetDlg
	{
		/// <summary>
		/// ParamterSet Main 항목
		/// </summary>
		public enum ItemId
		{
			None = -1,
		    /// <summary>
		    /// 암호 설정 유무, 값은 반드시 1이어야 한다
		    /// </summary>
		    ID_Locked,
		    /// <summary>
		    /// 워크시트를 열 때 입력한 비밀번호
		    /// </summary>
		    ID_Password,
		    /// <summary>
		    /// 1 ~ 4버전의 Excel의 동일한 값: “0 = Office 2007 이전 버전”
		    /// </summary>
		    ID_AlgorithmName,
		    /// <summary>
		    /// 1 ~ 4버전의 Excel의 동일한 값
		    /// </summary>
		    ID_SpinCount,
		    /// <summary>
		    /// 1 ~ 4버전의 Excel의 동일한 값
		    /// </summary>
		    ID_SaltValue,
		    /// <summary>
		    /// 1 ~ 4버전의 Excel의 동일한 값
		    /// </summary>
		    ID_HashValue,
		    /// <summary>
		    /// 패스워드만 받을 것인지 시트까지 풀 것인지?
		    /// </summary>
		    ID_OnlyGetPassword,
		    /// <summary>
		    /// 암호
		    /// </summary>
		    ID_PasswordStr,
		}

		/// <summary>
		/// ParamterSet 항목이 가질 수 있는 값
		/// </summary>
		public enum SetId
		{
		    /// <summary>
		    /// 워크시트에 대한 속성 정보
		    /// </summary>
			Main = 0,
		}

		#region RegisterEvent
		/// <summary>
		/// Backing delegate for CheckPassword. It is called only on the full unprotect path.
		/// </summary>
		private Func<string, bool> fh;

		/// <summary>
		/// 비밀번호 확인 이벤트
		/// </summary>
		public event Func<string, bool> CheckPassword
		{
			add
			{
				Func<string, bool> temp;
				Func<string, bool> original;
				do
				{
					temp = fh;
					Func<string, bool> konst = (Func<string, bool>)Delegate.Combine(temp, value);
					original = System.Threading.Interlocked.CompareExchange<Func<string, bool>>(ref this.fh, konst, temp);
				}
				while (original != temp);
			}
			remove
			{
				Func<string, bool> temp;
				Func<string, bool> original;
				do
				{
					temp = fh;
					Func<string, bool> konst = (Func<string, bool>)Delegate.Remove(temp, value);
					original = System.Threading.Interlocked.CompareExchange<Func<string, bool>>(ref this.fh, konst, temp);
				}
				while (original != temp);
			}
		}
		#endregion

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="engine">Engine 객체</param>
		public UnprotectSheetDlg(Engine engine)
			: base(engine, "hcell_password_confirm.xml")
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
			fh = null;
		}
		#endregion

		/// <summary>
		/// 초기화 완료 후 함수
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			string caption = Engine.StringManager.GetString("IDS_UnprotectSheetDlg", false);
			Caption = caption;
		}

		/// <summary>
		/// Dialog OK 버튼 클릭시 호출 함수
		/// </summary>
		protected override void OnOK()
		{
		    Password passwd = (Find("IDC_ConfirmPassword", true) as Password);

		    // When the layout has no password field, the dialog closes as accepted without any
		    // check.
		    if (passwd == null)
		    {
		        // Work sheet에서 보호 해제로 했을 때, 이 쪽 list box에 select를 해줘서 password 입력 창 자체를 보여주지 않기 때문에
		        // 나타나지 않는 창은 처리해주지 않고, 리턴
		        base.OnOK();
		        return;
		    }

            string password = passwd.Text;

            // In password-only mode, the plain text is returned in ID_PasswordStr. Both the
            // CheckPassword call and the change to ID_Locked are skipped.
            if (Set.GetInt((int)ItemId.ID_OnlyGetPassword) != 0)
            {
                // sheet의 홈리본에서 보호를 실행할 때
                Set.SetString((int)ItemId.ID_PasswordStr, password);
                base.OnOK();
                return;
            }

			// The last attached handler's result alone decides whether the password is accepted.
			if (!fh(password))
			{
				Engine.Framework.InfoMessageUsingKey("IDS_Protect_Not_Valid");
				// Selecting the rejected text lets the next keystrokes replace it while the dialog
				// stays open.
				passwd.SelectAll();
				return;
			}

			// The lock is cleared only after the handler accepted the password.
			Set.SetInt((int)ItemId.ID_Locked, 5, 0);
			base.OnOK();
		}
	}
}
