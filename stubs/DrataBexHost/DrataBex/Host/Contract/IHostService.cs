// Stand-in for the remote-control host contract's IHostService.
using System;
using System.Collections.Generic;

namespace DrataBex.Host.Contract
{
    public interface IHostService
    {
    }
}
