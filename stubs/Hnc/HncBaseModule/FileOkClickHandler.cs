// Stand-in for the vendor base module's FileOkClickHandler.
using System;
using System.Collections.Generic;

namespace HncBaseModule
{
    public delegate bool FileOkClickHandler(object sender);
}
