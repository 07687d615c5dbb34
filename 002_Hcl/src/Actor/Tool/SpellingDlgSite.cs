/*
 * Forwards each request the spelling dialog makes through ISpellDlgSite to an HclSpellingHelper
 * that this object owns. SetSite creates the helper and must run before OnSkip, OnSkipAll,
 * OnReplace, OnReplaceAll, OnStartFromCeiling and OnCheckOtherArea, which use the helper without a
 * null check. While no helper is held, the query members return -1, false or null. OnExit ends the
 * session and releases the helper, so queries fall back to those defaults until SetSite runs
 * again. Dispose releases the helper if it is still held.
 */
using System;
using System.Collections.Generic;

using HclAppModule;

using Hnc.Controls;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Tool
{
    public class SpellingDlgSite : SpellingDlg.ISpellDlgSite, IDisposable
    {
        /// <summary>
        /// The owned helper. It is null before SetSite, after OnExit and after Dispose.
        /// </summary>
        private HclSpellingHelper spellingSubjectHelper;

        /// <summary>
        /// Stops a second Dispose call from doing anything.
        /// </summary>
        private bool disposed;

        public void Dispose() 
        { 
            Dispose(true); 
        } 
        private void Dispose(bool disposing) 
        { 
            if (disposed)
            {
                return;
            }

            // The helper is disposed only when called through Dispose() and only if it is still
            // held. The flag is set even when there was nothing to release.
            if ( disposing && spellingSubjectHelper != null)
            {
                spellingSubjectHelper.Dispose();
                spellingSubjectHelper = null;
            }
            disposed = true;
        }         
        
        public void SetSite()
        {
            // Creates the helper that every other member forwards to.
            this.spellingSubjectHelper = new HclSpellingHelper();
        }
        
        public bool IsExistDirection()
        {
            // Always reports no direction support, without asking the helper.
            return false;
        }
        
        public void OnSkip(bool isReStart)
        {
            // Passes the restart flag to the helper unchanged.
            this.spellingSubjectHelper.OnSkip(isReStart);
        }

        public void OnSkipAll()
        {
            this.spellingSubjectHelper.OnSkipAll();
        }

        public void OnReplace(string replaceWord)
        {
            // Passes the replacement word to the helper unchanged.
            this.spellingSubjectHelper.OnReplace(replaceWord);
        }

        public void OnReplaceAll(string replaceWord)
        {
            this.spellingSubjectHelper.OnReplaceAll(replaceWord);
        }

        public int GetCurState()
        {
            // -1 means no helper is held; otherwise the helper's state code is returned as is.
            if ( this.spellingSubjectHelper == null)
            {
                return -1;
            }

            return this.spellingSubjectHelper.GetCurState();
        }

        public void OnStartFromCeiling()
        {
            this.spellingSubjectHelper.OnStartFromCeiling();
        }

        public void OnCheckOtherArea()
        {
            this.spellingSubjectHelper.OnCheckOtherArea();
        }

        public bool OnInsertDic()
        {
            // Without a helper, nothing is added and false is returned.
            if ( this.spellingSubjectHelper == null)
            {
                return false;
            }

            return this.spellingSubjectHelper.OnInsertDic();
        }

        public string GetErrorAttr()
        {
            // null without a helper.
            if (this.spellingSubjectHelper == null)
            {
                return null;
            }

            return this.spellingSubjectHelper.GetErrorAttr();
        }

        public string GetErrorWord()
        {
            // null without a helper.
            if (this.spellingSubjectHelper == null)
            {
                return null;
            }
        
            return this.spellingSubjectHelper.GetErrorWord();
        }

        public int GetErrorDepthType()
        {
            // -1 without a helper; otherwise the helper's value.
            if (this.spellingSubjectHelper == null)
            {
                return -1;
            }        
        
            return this.spellingSubjectHelper.GetErrorDepthType();
        }
        
        public void SetSearchOrder(int order)
        {
        }

        public int GetSearchOrder()
        {
            // Returns 1 while a helper is held and -1 without one; the helper itself is not asked.
            if ( this.spellingSubjectHelper == null)
            {
                return -1;
            }
        
            // 현재 정방향만 지원 하고있음..
            return 1;
        }

        public bool IsSuggestionExist()
        {
            // False with no helper or with a suggestion count of zero or less; a count of 3, for
            // example, gives true.
            if ( this.spellingSubjectHelper == null || this.spellingSubjectHelper.GetSuggestionCount() <= 0)
            { 
                return false; 
            }

            return true;
        }

        public IList<string> GetSuggestionWordList()
        {
            if ( this.spellingSubjectHelper == null)
            {
                return null;
            }
        
            // The helper's list instance is returned as given.
            IList<string> suggestionList = this.spellingSubjectHelper.GetSuggestionWordList();

            return suggestionList;
        }

        public void OnExit()
        {
            if (this.spellingSubjectHelper == null)
            {
                return;                
            }            
        
            // Order matters here. The helper gets OnExit before it is disposed, and the field is
            // then cleared so later calls see no helper and Dispose skips it.
            this.spellingSubjectHelper.OnExit();
            this.spellingSubjectHelper.Dispose();
            this.spellingSubjectHelper = null;
        }

        public bool IsErrorHelp()
        {
            // false without a helper.
            if ( this.spellingSubjectHelper == null)
            {
                return false;
            }

            return this.spellingSubjectHelper.IsErrorHelp();
        }
        
        public int GetHelpInfo()
        {
            // -1 without a helper; otherwise the helper's help value.
            if ( this.spellingSubjectHelper == null)
            {
                return -1;
            }
        
            return this.spellingSubjectHelper.GetHelpInfo();
        }
    }
}
