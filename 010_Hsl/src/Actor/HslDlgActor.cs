/*
 * Base for actors that run an engine action through a ParameterSetDlg. OnInit builds the dialog,
 * either directly for three named cases or through DlgFactory, and then asks the subclass for an
 * optional converter between engine and dialog sets. OnPopup loads the dialog from the engine set
 * and shows it either modelessly or as a modal dialog. On OK in the modal path it writes the
 * dialog's values back into the engine set by reference. OnModify always closes and disposes a
 * modal dialog after the popup; OnGetDefault does so only when the default lookup fails.
 */
using System.IO;
using Hnc.Controls;
using Hsl.Define;
using Hnc.Office.Dlg;

namespace Hsl.Actor
{
    /// <summary>
    /// 公用的dlg action
    /// </summary>
    abstract class HslDlgActor : HslActor
    {
        /// <summary>
        /// 保存dlg按钮的配置信息
        /// </summary>
        protected ParameterSetDlg Dlg
        {
            get;
            set;
        }
        /// <summary>
        /// When null, the engine set is given to the dialog directly and taken back as it is;
        /// otherwise it converts in both directions.
        /// </summary>
        protected IParameterSetConverter ParameterSetConverter
        {
            get;
            set;
        }

        private bool isModeless;
        /// <summary>
        /// dlg是否为非模态类型
        /// </summary>
        protected bool IsModeless
        {
            get { return isModeless; }
            // Setting true registers Dlg with the modeless manager and stores what that call
            // returns; setting false only clears the flag.
            set
            {
                isModeless = value;
                if (value)
                {
                    //注册新对话框
                    Dlg = HslApp.ControlEngine.DlgManager.RegisterModeless(Dlg) as ParameterSetDlg;
                }
            }
        }

        /// <summary>
        /// 引擎传进来的参数
        /// </summary>
        protected HncParameterSetModule.HncParameterSet EngineSet { get; set; }

        protected HslDlgActor()
        {
            ActionId = -1;
            SetId = -1;
            // Runs while Dlg is still null; false skips the registration.
            IsModeless = false;
        }

        protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set)
        {
            bool bDefault = base.OnGetDefault(ref set);
            // A failed default lookup closes and disposes a modal dialog; a modeless one stays
            // open.
            if (!bDefault && Dlg != null && !Dlg.IsDisposed && !Dlg.IsModeless)
            {
                Dlg.Close();
                Dlg.Dispose();
            }
            return bDefault;
        }

        protected override int OnModify(ref HncParameterSetModule.HncParameterSet set)
        {
            // The modal dialog is closed and disposed after the popup whatever the result; a
            // modeless one is left open.
            int ret = OnPopup(ref set);
            if (Dlg != null && !Dlg.IsDisposed && !Dlg.IsModeless)
            {
                Dlg.Close();
                Dlg.Dispose();
            }
            return ret;
        }

        protected virtual int OnPopup(ref HncParameterSetModule.HncParameterSet engineSet)
        {
            if (Dlg == null)
            {
                return 0;
            }

            // A null engine set means there is nothing to load or write back; the dialog then gets
            // an empty set with ID 0.
            bool bSetSelected = true;
            if (engineSet == null)
            {
                bSetSelected = false;
            }
            EngineSet = engineSet;
            if (bSetSelected)
            {
                if(ParameterSetConverter == null)
                {
                    Dlg.Set = engineSet;
                }
                else
                {
                    Dlg.Set = ParameterSetConverter.ToDlgSet(engineSet);
                }
            }
            else
            {
                Dlg.Set = new HncParameterSetModule.HncParameterSet(0);
            }
            //一些额外处理
            OnUpdateDlgSet(Dlg.Set);

            int ret = 0;
            // The modeless path returns 0 at once; results come back only from the modal path.
            if (IsModeless)
            {
                Dlg.Show();
            }
            else
            {
                var action = Dlg.ShowDialog();
                // Only a true result counts as OK; false or null leave ret at 0 and engineSet
                // unchanged.
                if (action.GetValueOrDefault() && action.HasValue)
                {
                    ret = 1;
                    if (bSetSelected)
                    {
                        if(ParameterSetConverter == null)
                        {
                            // Without a converter the dialog's set becomes the engine set, and
                            // Dlg.Set is cleared so the dialog no longer refers to the set being
                            // returned.
                            engineSet = Dlg.Set;
                            Dlg.Set = null;
                        }
                        else
                        {
                            HncParameterSetModule.HncParameterSet set = ParameterSetConverter.ToEngineSet(Dlg.Set);
                            // A converted set with a different set ID replaces the engine set.
                            // With the same ID its items are merged into the existing engine set
                            // and the temporary set is disposed.
                            if (engineSet.GetSetID() != set.GetSetID())
                            {
                                engineSet = set;
                                set = null;
                            }
                            else
                            {
                                engineSet.Merge(set);
                                set.Dispose();
                            }
                        }
                        OnUpdateEngineSet(engineSet);
                    }
                }
                // Without a converter, Dlg.Set still holds the caller's engine set after a cancel,
                // so it is cleared before the dialog is disposed.
                if (bSetSelected && ParameterSetConverter == null)
                {
                    Dlg.Set = null;
                }
                Dlg.Dispose();
            }
            return ret;
        }

        // 参数的适配
        protected virtual void OnUpdateDlgSet(HncParameterSetModule.HncParameterSet dlgSet)
        {
        }

        protected virtual void OnUpdateEngineSet(HncParameterSetModule.HncParameterSet engineSet)
        {
        }

        protected override bool OnInit(HslCommand command)
        {
            // An actor that is already initialised keeps its dialog and converter.
            if (IsInit)
            {
                return true;
            }

            if (!base.OnInit(command))
            {
                return false;
            }

            // Three dialog names are built directly, and the watermark name reuses the print
            // dialog with its second argument set to true; any other name goes through DlgFactory.
            switch (command.DlgName)
            {
                case "SpellingDlg":
                    Dlg = new Hnc.Office.Dlg.SpellingDlg(HslApp.Instance.FrameEngine);
                    break;

                case "PrintDlg_HShow":
                    Dlg = new Hnc.Office.Dlg.PrintDlg_HShow(HslApp.Instance.FrameEngine, false);
                    break;

                case "WaterMarkDlg_HShow":
                    Dlg = new Hnc.Office.Dlg.PrintDlg_HShow(HslApp.Instance.FrameEngine, true);
                    break;

                default:
                    Hnc.Office.Dlg.DlgFactory dlgFactory = new Hnc.Office.Dlg.DlgFactory(HslApp.ControlEngine);
                    Dlg = dlgFactory.Create(command.DlgName);
                    break;
            }

            ParameterSetConverter = OnCreateParameterSetConverter();

            return true;
        }

        protected virtual IParameterSetConverter OnCreateParameterSetConverter()
        {
            return null;
        }

        /// <summary>
        /// Items of the link and action dialogs' sets (hyperlink, action settings).
        /// </summary>
        public enum HslDlgPara
        {
            CustomShow,
            CustomShowIsReturn,
            EmailAddr,
            EmailOrWeb,
            EmailTheme,
            FileDoWhat,
            FilePath,
            FileShowWindow,
            ObjectID,
            Param0,
            Param1,
            PresParam,
            PresPath,
            Set,
            ShowJumpPage,
            SlideJumpKey,
            TipString,
            Type,
            WebAddr,
        }
    }
}
