namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 네이버 사전보기 Updater입니다.
    /// </summary>
    internal class DictionaryUpdater : HslUpdater
    {
        #region 생성자, 소멸자 입니다.
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public DictionaryUpdater()
            : base()
        {
        }
        #endregion
    }
}
