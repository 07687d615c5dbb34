using Hnc.Controls.Widgets;
namespace Hsl.Updater.Edit
{
    /// <summary>
    /// 윤곽의 서식을 표시하는 Updater. 서체/단락 서식을 윤곽(텍스트 편집창)에 반영여부 기능
    /// CommandId[86206]
    /// </summary>
    class OutlineShowTextFormatUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            HslAppModule.HslUIHelper iHelper = frame.GetUIHelper();
            if (iHelper == null)
                return false;

            // The helper is queried with this updater's own ActionId. With no frame or helper it
            // shows unchecked.
            return iHelper.IsEnableOutlineEditor(ActionId);
        }
    }
}
