namespace Hsl.Updater
{
    /// <summary>
    /// HShow의 업데이트 플래그 값에 대해서 정의합니다.
    /// </summary>
    static class HslUpdaterFlag
    {
        #region
        /// <summary>
        /// 전부 변경 상태입니다.
        /// </summary>
        public const int All = -1;

        /// <summary>
        /// 아무것도 변경되지 않았습니다.
        /// </summary>
        public const int None = 0;
        #endregion

        #region Shape Update 관련

        /// <summary>
        /// 선택 Shape 가 변경되었음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_SHAPE_SELECTION} 값인 1.
        /// </summary>
        public const int ChangeShapeSelection = 1;

        /// <summary>
        /// Shape 의 속성이 변경되었음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_SHAPE_PROPERTY} 값인 2.
        /// </summary>
        public const int ChangeShapeProperty = 2;

        /// <summary>
        /// 표에서 선택된 셀이 변경되었음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_SELECTED_CELL} 값인 4.
        /// </summary>
        public const int ChangeSelectedCell = 4;

        /// <summary>
        /// Shape 변경 플래그
        /// </summary>
        public const int ShapeUpdateFlag = ChangeShapeSelection | ChangeShapeProperty | ChangeSelectedCell;

        #endregion

        #region View Update 관련

        // BaseApp에는 ResetPage가 없습니다.
        public const int ResetPage = 8;

        /// <summary>
        /// 비율이 변경되었음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_ZOOM} 값인 16.
        /// </summary>
        public const int ChangeZoom = 0x10;

        /// <summary>
        /// 작업 페이지가 변경되었음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_WORKINGPAGE} 값인 32.
        /// </summary>
        public const int ChangeWorkingPage = 0x20;

        /// <summary>
        /// 작업 페이지의 내용이 변경되었음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_MODIFYPAGE} 값인 64.
        /// </summary>
        public const int ModifyWorkingPage = 0x40;

        /// <summary>
        /// 화면 상태가 변경되었음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_EDITSTATE} 값인 128.
        /// </summary>
        public const int ChangeEditState = 0x80;

        /// <summary>
        /// 뷰 변경 플래그
        /// </summary>
        public const int ViewUpdateFlag = ResetPage | ChangeWorkingPage | ModifyWorkingPage | ChangeEditState;
        
        #endregion

        #region Text Update 관련

        /// <summary>
        /// 텍스트 그리기 상태에 대한 변경이 있음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_TEXTEDITINGSTATE} 값인 256.
        /// </summary>
        public const int ChangeTextEditingState = 0x100;

        /// <summary>
        /// 텍스트 캐럿 위치가 변경되었음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_TEXTCARETPOSITION} 값인 512.
        /// </summary>
        public const int ChangeTextCaret = 0x200;

        /// <summary>
        /// 텍스트 속성이 변경되었음을 알립니다.
        /// {@link #HBackupHelper.BACKUP_LYT_TEXT} 값인 1024.
        /// </summary>
        public const int ChangeText = 0x400;

        /// <summary>
        /// 텍스트 변경 플래그
        /// </summary>
        public const int TextUpdateFlag = ChangeTextEditingState | ChangeTextCaret | ChangeText;

        #endregion

        /// <summary>
        /// 워크스페이스 플래그
        /// </summary>
        /// {@link #HBackupHelper.BACKUP_LYT_WORKSPACE} 값인 2048.
        public const int Workspace = 0x800;

        /// <summary>
        /// 번역 ws     
        /// </summary>
        public const int ChangeTranslateWS = 0x1000;

        /// <summary>
        /// 애니메이션ws변경flag
        /// </summary>
        public const int ChangeAnimationWS = 0x2000;
        
        /// <summary>
        /// 예행연습툴바 flag
        /// </summary>
        public const int RehearsalToolbar = 0x4000;
        
        /// <summary>
        /// 미디어툴바 flag
        /// </summary>
        public const int MediaToolbar = 0x8000;

		/// <summary>
		/// 상태표시줄 flag
		/// </summary>
		public const int StatusBar = 0x10000;

        /// <summary>
        /// ビューアなど閲覧端末の表示が変更可能がないで、
        /// ファイルが変更されて、全体更新が必要との際に使われる
        /// </summary>
        public const int ChangeDocument = 0x20000;

        /// <summary>
        /// Bit 0x40000 is the next free bit after ChangeDocument; every flag must keep its own bit
        /// for IsContain to work.
        /// </summary>
        public const int InitLayout = 0x40000;

        /// <summary>
        /// Bit 0x80000 is the next free bit after InitLayout, so it does not overlap any other
        /// flag.
        /// </summary>
        public const int Activate = 0x80000;

        /// <summary>
        /// Returns true if any bit of checkFlag is set. For example, IsContain(ChangeText,
        /// TextUpdateFlag) is true, and with All (-1) every nonzero check is true. With checkFlag
        /// None (0) the result is always false.
        /// </summary>
        public static bool IsContain(int flags, int checkFlag)
        {
            return (flags & checkFlag) != 0;
        }

        /// <summary>
        /// An exact comparison, so a combined value such as 0x400 | 0x200 does not equal
        /// ChangeText.
        /// </summary>
        public static bool IsEqual(int flags, int checkFlag)
        {
            return flags == checkFlag;
        }
    }
}
