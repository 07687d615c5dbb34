// Stand-in for the vendor math editor's CMathDataSet.
using System;
using System.Collections.Generic;

namespace MathEditor
{
    public class CMathDataSet
    {
    }
}
