// Stand-in for the vendor base module's FileSelectionChangeHandler.
using System;
using System.Collections.Generic;

namespace HncBaseModule
{
    public delegate void FileSelectionChangeHandler(object sender, string filePath);
}
