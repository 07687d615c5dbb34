using System;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
	/// <summary>
	/// Dialog that asks for the workbook password and clears the lock only when CheckPassword
	/// accepts it.
	/// </summary>
	public class UnprotectDocDlg : HclParameterSetDlg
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
		    /// 문서 열 때 입력한 Hash 비밀번호 값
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
		/// Backing delegate for CheckPassword. OnOK calls it unconditionally, so a handler must be
		/// attached before OK.
		/// </summary>
		private Func<string, bool> ff;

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
					temp = ff;
					Func<string, bool> konst = (Func<string, bool>)Delegate.Combine(temp, value);
					original = System.Threading.Interlocked.CompareExchange<Func<string, bool>>(ref this.ff, konst, temp);
				}
				while (original != temp);
			}
			remove
			{
				Func<string, bool> temp;
				Func<string, bool> original;
				do
				{
					temp = ff;
					Func<string, bool> konst = (Func<string, bool>)Delegate.Remove(temp, value);
					original = System.Threading.Interlocked.CompareExchange<Func<string, bool>>(ref this.ff, konst, temp);
				}
				while (original != temp);
			}
		}
		#endregion

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="engine">Engine 객체</param>
		public UnprotectDocDlg(Engine engine)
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
			ff = null;
		}
		#endregion

		/// <summary>
		/// 초기화 완료 후 함수
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			string caption = Engine.StringManager.GetString("IDS_UnprotectDocDlg", false);
			Caption = caption;
		}

		/// <summary>
		/// Dialog OK 버튼 클릭시 호출 함수
		/// </summary>
		protected override void OnOK()
		{
			string password = (Find("IDC_ConfirmPassword", true) as ITextEditable).Text;

			// An empty entry is passed to the handler like any other string. If several handlers
			// are attached, the last one's result alone decides.
			if (!ff(password))
			{
				Engine.Framework.InfoMessageUsingKey("IDS_Protect_Not_Valid");
				// Returning before base.OnOK keeps the dialog open so the user can retry.
				return;
			}

			// The lock is cleared only after the handler accepted the password.
			Set.SetInt((int)ItemId.ID_Locked, 5, 0);
			base.OnOK();
		}
	}
}
