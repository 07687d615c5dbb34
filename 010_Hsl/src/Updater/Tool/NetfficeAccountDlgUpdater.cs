namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 공용공간 IMAL_ID 계정정보 버튼에 대한 Updater 입니다.
    /// </summary>
    class NetfficeAccountDlgUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public NetfficeAccountDlgUpdater()
            : base()
        {
        }
        #endregion
    }
}
