/*
 * Declares the contract for an actor that initializes from an HslCommand, supplies default
 * parameters, modifies them, executes, releases its action, and is disposable.
 */
using System;
using Hnc.Controls;
using HncParameterSetModule;

namespace Hsl.Actor
{
    internal interface IHslActor : IActor, IDisposable
    {
        bool Init(HslCommand command);

        bool GetDefault(ref HncParameterSet set);

        int Modify(ref HncParameterSet set);

        bool Execute(HncParameterSet set);

        void ReleaseAction();
    }
}
