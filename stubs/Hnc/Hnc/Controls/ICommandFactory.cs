// Stand-in for the vendor framework's ICommandFactory.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public interface ICommandFactory
    {
        Command Create(string commandName);
    }
}
