// Stand-in for the vendor base module's ItemSelectedHandler.
using System;
using System.Collections.Generic;

namespace HncBaseModule
{
    public delegate void ItemSelectedHandler(object sender, uint ctrlID, uint itemID);
}
