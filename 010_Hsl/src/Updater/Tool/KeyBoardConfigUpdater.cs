namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 키보드 설정하기에 대한 Updater 입니다.
    /// </summary>
    class KeyBoardConfigUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public KeyBoardConfigUpdater()
            : base()
        {
        }
        #endregion
    }
}
