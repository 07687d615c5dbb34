/*
 * Combinable flags; Done is zero, meaning no flag is set.
 */
using System;

namespace Talretec.UpdateService
{
    [Flags]
    public enum TaskStatus
    {
        Done = 0,
        Update = 1,
        ForceUpdate = 2,
        SelfUpdate = 4,
        Download = 8,
        Error = 16
    }

}
