// Stand-in for the vendor base module's CheckChangedHandler.
using System;
using System.Collections.Generic;

namespace HncBaseModule
{
    public delegate void CheckChangedHandler(object sender, uint ctrlID, bool check);
}
