using System;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
	/// <summary>
	/// Dialog that locks a worksheet, optionally with a password, and records which editing actions
	/// stay allowed while it is locked.
	/// </summary>
	public class ProtectSheetDlg: HclParameterSetDlg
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
		    /// 워크시트의 암호
		    /// </summary>
		    ID_Password,
            /// <summary>
            /// locked cell 선택
            /// </summary>
            IDC_SelectLockedCells,
            /// <summary>
            /// unlocked cell 선택
            /// </summary>
            IDC_SelectUnlockedCells,
            /// <summary>
            /// 서식 변경
            /// </summary>
            IDC_FormatCells,
            /// <summary>
            /// 열 서식 지정
            /// </summary>
            IDC_FormatColumns,
            /// <summary>
            /// 행 서식 지정
            /// </summary>
            IDC_FormatRows,
            /// <summary>
            /// 열 삽입
            /// </summary>
            IDC_InsertColumns,
            /// <summary>
            /// 행 삽입
            /// </summary>
            IDC_InsertRows,
            /// <summary>
            /// 하이퍼 링크 삽입
            /// </summary>
            IDC_InsertHyperlinks,
            /// <summary>
            /// 열 삭제
            /// </summary>
            IDC_DeleteColumns,
            /// <summary>
            /// 행 삭제
            /// </summary>
            IDC_DeleteRows,
            /// <summary>
            /// 정렬
            /// </summary>
            IDC_Sort,
            /// <summary>
            /// 자동 필 터
            /// </summary>
            IDC_AutoFilter,
            /// <summary>
            /// 피벗 테이블 사용
            /// </summary>
            IDC_PivotTables,
            /// <summary>
            /// 개체 편집
            /// </summary>
            IDC_Objects,
            /// <summary>
            /// 차트를 포함한 시나리오 편집
            /// </summary>
            IDC_Scenarios
		}

		/// <summary>
		/// ParamterSet 항목이 가질 수 있는 값
		/// </summary>
		public enum SetId
		{
		    /// <summary>
		    /// 시트 보호 설정 속성 정보
		    /// </summary>
			Main = 0,
		}

		#region RegisterEvent
		/// <summary>
		/// Backing delegate for HashPassword. OnOK calls it directly when a password is entered, so
		/// a handler must be attached first.
		/// </summary>
		private Func<string, ushort> fg;

		/// <summary>
		/// 비밀번호-Hash 값 변환 이벤트
		/// </summary>
		public event Func<string, ushort> HashPassword
		{
			add
			{
				Func<string, ushort> temp;
				Func<string, ushort> original;
				do
				{
					temp = fg;
					Func<string, ushort> konst = (Func<string, ushort>)Delegate.Combine(temp, value);
					original = System.Threading.Interlocked.CompareExchange<Func<string, ushort>>(ref this.fg, konst, temp);
				}
				while (original != temp);
			}
			remove
			{
				Func<string, ushort> temp;
				Func<string, ushort> original;
				do
				{
					temp = fg;
					Func<string, ushort> konst = (Func<string, ushort>)Delegate.Remove(temp, value);
					original = System.Threading.Interlocked.CompareExchange<Func<string, ushort>>(ref this.fg, konst, temp);
				}
				while (original != temp);
			}
		}
		#endregion

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="engine">Engine 객체</param>
		public ProtectSheetDlg(Engine engine)
			: base(engine, "hcell_protection_dlg.xml")
		{
		}

		#region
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
			fg = null;
		}
		#endregion

		/// <summary>
		/// 초기화 완료 후 호출 함수
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			string caption = Engine.StringManager.GetString("IDS_ProtectionSheetDlg", false);
			Caption = caption;

			(Find("IDC_WithoutPassword", true) as ICheckable).Commanding += new EventHandler(CheckPassword_Commanding);

            (Find("IDC_SelectLockedCells", true) as ICheckable).Commanding += new EventHandler(CheckOptions_Commanding);
            (Find("IDC_SelectUnlockedCells", true) as ICheckable).Commanding += new EventHandler(CheckOptions_Commanding);

            // Each allowed-action checkbox is bound to the parameter-set item of the same name, so
            // the ItemId members and the control ids must stay paired.
            Binder.BindCheck(Find("IDC_SelectLockedCells", true) as Check, Set, (int)ItemId.IDC_SelectLockedCells);
            Binder.BindCheck(Find("IDC_SelectUnlockedCells", true) as Check, Set, (int)ItemId.IDC_SelectUnlockedCells);
            Binder.BindCheck(Find("IDC_FormatCells", true) as Check, Set, (int)ItemId.IDC_FormatCells);
            Binder.BindCheck(Find("IDC_FormatColumns", true) as Check, Set, (int)ItemId.IDC_FormatColumns);
            Binder.BindCheck(Find("IDC_FormatRows", true) as Check, Set, (int)ItemId.IDC_FormatRows);
            Binder.BindCheck(Find("IDC_InsertColumns", true) as Check, Set, (int)ItemId.IDC_InsertColumns);
            Binder.BindCheck(Find("IDC_InsertRows", true) as Check, Set, (int)ItemId.IDC_InsertRows);
            Binder.BindCheck(Find("IDC_InsertHyperlinks", true) as Check, Set, (int)ItemId.IDC_InsertHyperlinks);
            Binder.BindCheck(Find("IDC_DeleteColumns", true) as Check, Set, (int)ItemId.IDC_DeleteColumns);
            Binder.BindCheck(Find("IDC_DeleteRows", true) as Check, Set, (int)ItemId.IDC_DeleteRows);
            Binder.BindCheck(Find("IDC_Sort", true) as Check, Set, (int)ItemId.IDC_Sort);
            Binder.BindCheck(Find("IDC_AutoFilter", true) as Check, Set, (int)ItemId.IDC_AutoFilter);
            Binder.BindCheck(Find("IDC_PivotTables", true) as Check, Set, (int)ItemId.IDC_PivotTables);
            Binder.BindCheck(Find("IDC_Objects", true) as Check, Set, (int)ItemId.IDC_Objects);
            Binder.BindCheck(Find("IDC_Scenarios", true) as Check, Set, (int)ItemId.IDC_Scenarios);

            // Called after the bindings are set up so the password fields start in the state that
            // matches the checkbox.
            ResetControl();

			Password password = Find("IDC_Password", true) as Password;
			password.MaxLength = 15;
			Password confirm = Find("IDC_Confirm", true) as Password;
			confirm.MaxLength = 15;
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
			bool enable = (Find("IDC_WithoutPassword", true) as ICheckable).IsChecked != true;
			Find("IDC_Password", true).IsEnabled = enable;
			Find("IDC_Confirm", true).IsEnabled = enable;
		}

        /// <summary>
        /// Keeps the two selection options consistent. Allowing selection of locked cells forces
        /// selection of unlocked cells on, and turning off unlocked-cell selection forces
        /// locked-cell selection off. Through these clicks the combination "locked on, unlocked
        /// off" never arises.
        /// </summary>
        private void CheckOptions_Commanding(object sender, EventArgs e)
        {
            ICheckable SelectLockedCells = Find("IDC_SelectLockedCells", true) as ICheckable;
            ICheckable SelectUnlockedCells = Find("IDC_SelectUnlockedCells", true) as ICheckable;

            if (sender.Equals(SelectLockedCells))
            {
                // Reading .Value assumes the checkbox is two-state. A null state would throw here.
                if (SelectLockedCells.IsChecked.Value)
                {
                    SelectUnlockedCells.IsChecked = true;
                }
            }
            else if (sender.Equals(SelectUnlockedCells))
            {
                if (!(SelectUnlockedCells.IsChecked.Value))
                {
                    SelectLockedCells.IsChecked = false;
                }
            }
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

				// A mismatch shows the sheet-specific message and keeps the dialog open.
				if (password.CompareTo(confirm) != 0)
				{
					Engine.Framework.InfoMessageUsingKey("IDS_Sheet_Protect_Error_Msg");
					(Find("IDC_Password", true) as Widget).Focus();
					return;
				}

				// With several handlers attached, only the last handler's hash is stored.
				UInt16 encrypted = fg(password);
				Set.SetUInt((int)ItemId.ID_Password, 7, encrypted);
			}
			else
			{
				// With no password chosen, the password item is removed so no earlier hash remains
				// in the set.
				Set.RemoveItem((int)ItemId.ID_Password);
			}

			// The sheet is marked locked on both branches.
			Set.SetInt((int)ItemId.ID_Locked, 5, 1);
			base.OnOK();
		}
	}
}
