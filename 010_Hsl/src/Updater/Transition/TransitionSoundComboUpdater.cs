/*
 * Builds the transition sound combo from the current frame's sound list and reports which row is
 * selected. OnInit rebuilds the rows only when the sound list says its user entries changed, then
 * clears that flag, so repeated calls without a change leave the items as they are. The rows are,
 * in order: a no-sound entry, a stop-previous-sound entry, the user sounds, the common sounds and
 * an other-sounds entry. OnGetSelectedIndex returns the frame's transition sound index unchanged,
 * so that index is a row position in this order.
 */
using Hnc.Controls.Widgets;
using HslAppModule;
using Hnc.Controls;

namespace Hsl.Updater.Transition
{
    class TransitionSoundComboUpdater : HslSelectEditableUpdater
    {
        protected override void OnInit(Widget widget)
        {
            Combo targetWidget = widget as Combo;
            if (targetWidget == null)
            {
                return;
            }

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            HslSoundList soundList = hslFrame.GetSoundList();
            if (soundList == null)
            {
                return;
            }

            bool bIsChangedUserList = soundList.IsChangedUserSoundList();
            if (!bIsChangedUserList)
            {
                return;
            }

            targetWidget.RemoveAll(); // 先remove各类内存表项

            // "无声音" 常驻于列表中
            {
                string noSoundEffectContent = HslApp.StringManager.GetString("IDS_AnimationNoSoundEffect");
                Data noSoundEffectData = new Data(noSoundEffectContent, null);
                targetWidget.AddItem(noSoundEffectData);
            }

            // "停止前一声音" 常驻于列表中
            {
                string noPlayingSoundsContent = HslApp.StringManager.GetString("IDS_AnimationStopPlayingSounds");
                Data noPlayingSoundsData = new Data(noPlayingSoundsContent, null);
                targetWidget.AddItem(noPlayingSoundsData);
            }

            // 载入自定义的项
            string[] userSoundNameList = soundList.GetUserSoundNames();
            foreach (string curSoundName in userSoundNameList)
            {
                targetWidget.AddItem(new Data(curSoundName, null));
            }

            // 载入常用的项
            string[] soundNameList = soundList.GetSoundNames();
            foreach (string curSoundName in soundNameList)
            {
                targetWidget.AddItem(new Data(curSoundName, null));
            }

            // "其他声音" 常驻于列表中
            {
                string otherSound = HslApp.StringManager.GetString("IDS_AnimationOtherSounds");
                Data otherSoundData = new Data(otherSound, null);
                targetWidget.AddItem(otherSoundData);

                // The flag is cleared only after a complete rebuild; the early returns for a
                // missing combo, frame or sound list leave it set for the next call.
                soundList.SetChangedUserSoundList(false);
            }
        }

        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                // With no current frame, no row is reported as selected.
                return -1;
            }

            int soundIndex = hslFrame.GetTransitionSoundIndex();
            return soundIndex;
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
}
