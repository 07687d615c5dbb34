/*
 * An actor with only an empty constructor; all of its behavior is inherited from HslActor.
 */
using Hnc.Controls;
using System.Windows;
using System.Net.NetworkInformation;
using System.Windows.Controls;
using HncOfficeModule;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// 개인정보보호자료 차단
    /// </summary>
    class ReplacePrivateBlockActor : HslActor
    {
        public ReplacePrivateBlockActor()
        {
        }
    }
}
