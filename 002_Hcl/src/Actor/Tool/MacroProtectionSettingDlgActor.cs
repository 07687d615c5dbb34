/*
 * Drives the macro security settings dialog. OnUpdateDlgSet reads the current level from DocProxy
 * and the registered objects from a key under HKEY_CURRENT_USER, and fills the dialog set with
 * both. The dialog reports a new level through SecurityLevel and a removal through DeleteObject.
 * The chosen level is held in SelectedSecurityLevel and reaches DocProxy only when OnExecute runs.
 * Handlers are attached in OnInit and detached in Dispose.
 */
namespace Hcl.Actor.Tool
{
    using System;
    using Microsoft.Win32;
    using HncParameterSetModule;
    using HclDialog = Hcl.Dialog;
    using Hnc.Office.Dlg;

    /// <summary>
    /// 매크로 보안 설정의 Actor
    /// </summary>
    internal class MacroProtectionSettingDlgActor : HclDlgActor
    {
        /// <summary>
        /// The level shown and picked in the dialog. It is clamped to 0..3 when read from DocProxy,
        /// but SetSecurityLevel stores whatever value it is given.
        /// </summary>
        private int SelectedSecurityLevel = 0;
        /// <summary>
        /// Set at the end of Dispose, so any later Dispose call returns at once.
        /// </summary>
        private bool disposed;

        #region Overridden Methods.

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // No items are added, so this converter maps nothing. The level reaches the engine
            // through OnExecute instead.
            ParameterSetConverter c = new ParameterSetConverter(0, this.SetId);

            return c;
        }
        protected override bool OnInit(HclCommand command)
        {
            bool bInitialized = base.OnInit(command);

            // 이벤트 버블링
            (this.Dlg as HclDialog.MacroProtectionSettingDlg).DeleteObject += new Action<string, string>(this.DeleteObject);
            (this.Dlg as HclDialog.MacroProtectionSettingDlg).SecurityLevel += new Action<int>(this.SetSecurityLevel);

            return bInitialized;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // Handlers are detached only on explicit disposal; the base Dispose runs in both
            // cases.
            if (disposing == true)
            {
                this.UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }


        /// <summary>
        /// 이벤트의 등록을 해제합니다.
        /// </summary>
        protected void UnregisterEvent()
        {
            (this.Dlg as HclDialog.MacroProtectionSettingDlg).DeleteObject -= new Action<string, string>(this.DeleteObject);
            (this.Dlg as HclDialog.MacroProtectionSettingDlg).SecurityLevel -= new Action<int>(this.SetSecurityLevel);
        }

        /// <summary>
        /// 대화 상자를 표시할 때 사용되는 매핑 셋을 생성합니다.
        /// </summary>
        /// <param name="dlgSet">만들어지는 매핑 셋</param>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            this.SelectedSecurityLevel = DocProxy.GetMacroSecurityLevel();

            // A level outside 0 to 3, such as -1 or 4, is replaced by 0 before it is shown.
            if ((this.SelectedSecurityLevel < 0) || 
                (this.SelectedSecurityLevel > 3))
            {
                this.SelectedSecurityLevel = 0;
            }

            dlgSet.SetInt(0, 9, this.SelectedSecurityLevel);

            // <등록된 개체 이름>(HncParameterArray, S, S)
            HncParameterArray objArray = new HncParameterArray(0);
            // CreateSubKey opens each key and creates any missing one, so a first run gives an
            // empty object list instead of an exception.
            RegistryKey regArrayObject = Registry.CurrentUser.CreateSubKey("Software").
                                                              CreateSubKey("TALRETEC").
                                                              CreateSubKey("HCell").
                                                              CreateSubKey("Script").
                                                              CreateSubKey("Objects");

            int index = 0;
            // Each value name under Objects is one registered object, and its string data becomes
            // the entry's second field.
            string[] subKeyNames = regArrayObject.GetValueNames();

            for (int i = 0, maxValue = subKeyNames.Length; i < maxValue; ++i)
            {
                // The value data is cast to string, so a value of another registry type throws
                // InvalidCastException.
                string strObjectValue = (string)regArrayObject.GetValue(subKeyNames[i]);

                // Each entry is a new set numbered by position i, with the name in item 0 and the
                // data in item 1. Since index and i rise together, entries land at 0, 1, 2 and so
                // on.
                HncParameterSet regArraySet = new HncParameterSet(i);

                regArraySet.SetString(0, subKeyNames[i]);
                regArraySet.SetString(1, strObjectValue);

                objArray.SetItemSet(index++, regArraySet);
            }

            // The object array goes into dialog item 1 before the base update runs.
            dlgSet.SetItemArray(1, objArray);

            base.OnUpdateDlgSet(dlgSet);
        }

        /// <summary>
        /// 매크로 보안 수준이 변경됨을 알립니다.
        /// </summary>
        /// <param name="level">보안 수준</param>
        public void SetSecurityLevel(int level)
        {
            // Only the field changes here; DocProxy is given the value when OnExecute runs.
            this.SelectedSecurityLevel = level;
        }

        protected override bool OnExecute(HncParameterSet set)
        {
            // The level is written before the base execute runs.
            DocProxy.SetMacroSecurityLevel(this.SelectedSecurityLevel);

            return base.OnExecute(set);
        }
        
        #endregion
        #region Events
        /// <summary>
        /// 등록된 개체의 이름을 삭제합니다.
        /// </summary>
        /// <param name="regObject">등록된 개체키 이름</param>
        /// <param name="regData">등록된 개체키 경로</param>
        public void DeleteObject(string regObject, string regData)
        {
            // Opens the same Objects key that OnUpdateDlgSet reads, creating it if it is absent.
            RegistryKey regObjectBase = Registry.CurrentUser.CreateSubKey("Software").
                                                              CreateSubKey("TALRETEC").
                                                              CreateSubKey("HCell").
                                                              CreateSubKey("Script").
                                                              CreateSubKey("Objects");

            // Passing false means a missing value name is ignored instead of throwing.
            regObjectBase.DeleteValue(regObject, false);

            // 갱신 작업 수행
            HncParameterSet set = this.Dlg.Set;
            // The set is rebuilt from defaults and read again so the list shown no longer has the
            // deleted object; the level chosen in the dialog is kept.
            int level = this.SelectedSecurityLevel;
            this.OnGetDefault(set);
            this.OnUpdateDlgSet(set);
            this.SelectedSecurityLevel = level;
            (this.Dlg as HclDialog.MacroProtectionSettingDlg).UpdateRegisteredObjectList();
            set = null;
        }
        #endregion
    }
}
