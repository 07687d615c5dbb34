/*
 * Declares an actor that adds nothing beyond an empty constructor and inherits all behavior from
 * HslActor.
 */
using HncParameterSetModule;
using Hnc.Office.Dlg;
using HncOfficeModule;
using System.Windows.Forms;

namespace Hsl.Actor.Tool
{
    class HIMKeyboardViewOptionDlgActor : HslActor
    {
        #region -- 생성자 ----
        /// <summary>
        /// 생성자
        /// </summary>
        public HIMKeyboardViewOptionDlgActor()
        {
        }
        #endregion
    }
}
