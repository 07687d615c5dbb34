/*
 * SpellingDlgSite adapts the spelling dialog's site interface onto an HslSpellingHelper bound to
 * the current frame's proxy. Each query null-guards the helper and returns an unknown, false, null
 * or -1 value when the helper is absent. SetSite creates the helper lazily and OnExit disposes it.
 * SpellingDlgActor creates one site when it first initializes its dialog. When the modeless dialog
 * already exists, the actor re-binds the site and simply shows the dialog again.
 */
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;

using HncOfficeModule;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Actor.Tool
{
    public class SpellingDlgSite : SpellingDlg.ISpellDlgSite
    {
        /// <summary>
        /// Null until SetSite runs while a frame is current, and null again after OnExit. That lets
        /// a later SetSite bind a fresh helper.
        /// </summary>
        private HslSpellingHelper spellingHelper = null;

        /// <summary>
        /// With no current frame the helper stays null, and the null-guarded calls then return
        /// their unknown or empty values. A helper still in use is kept.
        /// </summary>
        public void SetSite()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null || spellingHelper != null)
                return;
            spellingHelper = new HslSpellingHelper(frame.FrameProxy);
        }

        /// <summary>
        /// Always reports that a search direction exists.
        /// </summary>
        public bool IsExistDirection()
        {
            return true;
        }

        /// <summary>
        /// IsSpellingAction is true only while the helper call runs. OnSkipAll, OnReplace and
        /// OnReplaceAll wrap their helper calls the same way.
        /// </summary>
        public void OnSkip(bool isReStart)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null || spellingHelper == null)
                return;
            
            //设置标志位
            frame.IsSpellingAction = true;
            spellingHelper.OnSkip(isReStart);
            frame.IsSpellingAction = false;
        }

        public void OnSkipAll()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null || spellingHelper == null)
                return;

            //设置标志位
            frame.IsSpellingAction = true;
            spellingHelper.OnSkipAll();
            frame.IsSpellingAction = false;
        }

        /// <summary>
        /// The replacement word is passed to the helper unchanged.
        /// </summary>
        public void OnReplace(string replaceWord)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null || spellingHelper == null)
                return;

            //设置标志位
            frame.IsSpellingAction = true;
            spellingHelper.OnReplace(replaceWord);
            frame.IsSpellingAction = false;
        }

        public void OnReplaceAll(string replaceWord)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null || spellingHelper == null)
                return;

            //设置标志位
            frame.IsSpellingAction = true;
            spellingHelper.OnReplaceAll(replaceWord);
            frame.IsSpellingAction = false;
        }

        /// <summary>
        /// Returns RangeState_Unknown when no helper is bound.
        /// </summary>
        public int GetCurState()
        {
            if (spellingHelper == null)
                return (int)SpellingState.RangeState_Unknown;
            return spellingHelper.GetCurState();
        }

        public void OnStartFromCeiling()
        {
            if (spellingHelper != null)
                spellingHelper.OnStartFromCeiling();
        }

        /// <summary>
        /// Intentionally has no effect: checking another area is not forwarded to the helper.
        /// </summary>
        public void OnCheckOtherArea()
        {
        }

        public bool OnInsertDic()
        {
            if (spellingHelper == null)
                return false;
            return spellingHelper.OnInsertDic();
        }

        public string GetErrorAttr()
        {
            if (spellingHelper == null)
                return null;
            return spellingHelper.GetErrorAttr();
        }

        // 获取错误词
        public string GetErrorWord()
        {
            if (spellingHelper == null)
                return null;
            return spellingHelper.GetErrorWord();
        }

        // 获取前后文状态
        public int GetErrorDepthType()
        {
            if (spellingHelper == null)
                return (int)SpellingState.ErrorDepthType_Unknown;
            return spellingHelper.GetErrorDepthType();
        }

        public bool IsErrorHelp()
        {
            if (spellingHelper == null)
                return false;
            return spellingHelper.IsErrorHelp();
        }

        // 设置单词范围
        public void SetSearchOrder(int order)
        {
            if (spellingHelper != null)
                spellingHelper.SetSearchOrder(order);
        }

        // 获取单词范围
        public int GetSearchOrder()
        {
            if (spellingHelper == null)
                return (int)SpellingState.SearchRange_Unknown;
            return spellingHelper.GetSearchOrder();
        }

        // 是否下方ListBox存在数据
        public bool IsSuggestionExist()
        {
            if (spellingHelper == null)
                return false;

            if (spellingHelper.GetSuggestionCount() > 0)
                return true;
            return false;
        }

        // 获取备选词
        public IList<string> GetSuggestionWordList()
        {
            if (spellingHelper == null)
                return null;
            IList<string> suggestWordList = spellingHelper.GetSuggestionWordList();
            return suggestWordList;
        }

        // 退出上下文状态
        public void OnExit()
        {
            if (spellingHelper == null)
                return;
            spellingHelper.OnExit();
            spellingHelper.Dispose();
            spellingHelper = null;
        }

        /// <summary>
        /// Returns -1 when no helper is bound.
        /// </summary>
        public int GetHelpInfo()
        {
            if (spellingHelper == null)
                return -1;
            return spellingHelper.GetHelpInfo();
        }

        public void OnDeactivated()
        {
        }
    }

    /// <summary>
    /// Keeps a single modeless spelling dialog. Repeated commands reuse the open dialog instead of
    /// building a new one.
    /// </summary>
    internal class SpellingDlgActor : HslDlgActor
    {
        /// <summary>
        /// Created once, on the first initialization of a dialog that has no site yet.
        /// </summary>
        private SpellingDlgSite site;

        /// <summary>
        /// If the named modeless dialog already exists, its site is re-bound and the dialog is
        /// shown. It then returns false, so base initialization is skipped.
        /// </summary>
        protected override bool OnInit(HslCommand command)
        {
            // IsInit is read before base.OnInit, so the check below sees the state from before
            // this call.
            bool init = this.IsInit;
            Dialog dlg = HslApp.ControlEngine.DlgManager.GetModeless(command.DlgName);
            if (dlg != null)
            {
                // A helper that OnExit released, or that no frame gave, is bound again before the
                // dialog shows.
                SpellingDlg shownDlg = dlg as SpellingDlg;
                if (shownDlg != null && shownDlg.spellingSite is SpellingDlgSite)
                    ((SpellingDlgSite)shownDlg.spellingSite).SetSite();
                dlg.Show();
                return false;
            }

            if (!base.OnInit(command))
                return false;

            // The modeless flag and the site are set only on the first initialization, and the
            // site is attached only when the dialog has none yet.
            if (init == false)
            {
                this.IsModeless = true;
                SpellingDlg spellDlg = this.Dlg as SpellingDlg;
                if (spellDlg != null && spellDlg.spellingSite == null)
                {
                    this.site = new SpellingDlgSite();
                    this.site.SetSite();
                    spellDlg.Init(this.site);
                }
            }

            return true;
        }
    }
}
