// Stand-in for the vendor base module's TypeChangedHandler.
using System;
using System.Collections.Generic;

namespace HncBaseModule
{
    public delegate void TypeChangedHandler(object sender, uint index);
}
