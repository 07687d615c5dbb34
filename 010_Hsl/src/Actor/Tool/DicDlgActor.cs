/*
 * Blocks execution, returning false, only when HslActionUtil.IsExistPelreRo is false and the
 * LightSize option is off; in every other case the base OnExecute result is returned.
 */
using HslAppModule;
using System.Windows;
namespace Hsl.Actor.Tool
{
    class DicDlgActor : HslActor
    {
        /// <summary>
        /// 준비하기
        /// </summary>
        /// <param name="set">파라메터 세트</param>
        /// <returns></returns>
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            if (HslActionUtil.IsExistPelreRo() == false &&
                HslApp.Framework.IsOption("LightSize") == false)
                return false;
            else
                return base.OnExecute(set);
        }
    }
}
