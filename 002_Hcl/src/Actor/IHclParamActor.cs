/*
 * Declares a parameter actor that is set up from an HclCommand, then fills, modifies or executes
 * an HncParameterSet.
 */
using System;
using Hnc.Controls;

namespace Hcl.Actor
{
    /// <summary>
    /// 매개변수 Actor
    /// </summary>
    public interface IHclParamActor : IHclActor, IActor, IDisposable
    {
        bool Init(HclCommand command);

        bool GetDefault(HncParameterSetModule.HncParameterSet set);

        /// <summary>
        /// Returns an int, while the other set methods return a bool.
        /// </summary>
        int Modify(HncParameterSetModule.HncParameterSet set);

        bool Execute(HncParameterSetModule.HncParameterSet set);
    }
}
