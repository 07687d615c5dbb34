using System;
using Talretec.Controls;
using TalretecParameterSetModule;

namespace Hsl.Actor
{
    /// <summary>
    /// Command handler contract; implementations are disposable and should be disposed after use.
    /// </summary>
    internal interface IHslActor : IActor, IDisposable
    {
        bool Init(HslCommand command);

        bool GetDefault(ref TalretecParameterSet set);

        int Modify(ref TalretecParameterSet set);

        bool Execute(TalretecParameterSet set);

        void ReleaseAction();
    }
}
