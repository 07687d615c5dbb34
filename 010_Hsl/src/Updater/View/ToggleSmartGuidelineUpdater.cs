namespace Hsl.Updater.View
{
    /// <summary>
    /// Adds only the IsDisableUpdate override; checked state comes from HslCheckableUpdater.
    /// </summary>
    class ToggleSmartGuidelineUpdater : HslCheckableUpdater
    {
        protected override bool IsDisableUpdate()
        {
            // View탭에 있지만 높이 고정 문제로 항상 보이게 되서 On/Off 관계없이 Update() 해줘야 함.
            return true;
        }
    }
}
