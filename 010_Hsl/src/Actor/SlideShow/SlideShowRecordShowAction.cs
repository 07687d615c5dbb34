/*
 * Defines the recording dialog actor, whose converter copies skip word, show time list and
 * narration unchanged between dialog and engine in both directions. The first-slide and
 * current-slide variants add only empty constructors.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;


namespace Hsl.Actor.SlideShow
{
    class RecordShowActor : HslDlgActor
    {
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog side uses set id 0 and the engine side the actor's SetId. Each Add pairs
            // a dialog field with the engine field of matching meaning, both with type code 6.
            Hnc.Office.Dlg.ParameterSetConverter pscv = new Hnc.Office.Dlg.ParameterSetConverter(0, SetId);

            pscv.Add((int)ERecordShowDlgField.ESkipWord, 6,
                ((int)EConvertField.SkipWord), 6,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgToEngine_EngineToDlg);

            pscv.Add((int)ERecordShowDlgField.EShowTimeList, 6, 
                ((int)EConvertField.ShowTimeList), 6, 
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgToEngine_EngineToDlg);

            pscv.Add((int)ERecordShowDlgField.Narration, 6, 
                ((int)EConvertField.Narration), 6, 
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgToEngine_EngineToDlg);

            return pscv;
        }
    }

    class RecordShowFirstDlgActor : RecordShowActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RecordShowFirstDlgActor()
        { 
        }

        #endregion
    }

    class RecordShowCurrentDlgActor : RecordShowActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RecordShowCurrentDlgActor()
        {
        }
        #endregion
    }
}
