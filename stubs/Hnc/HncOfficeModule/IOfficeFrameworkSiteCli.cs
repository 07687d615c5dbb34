// Stand-in for the vendor office module's IOfficeFrameworkSiteCli.
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    public interface IOfficeFrameworkSiteCli
    {
    }
}
