using System;
using System.Collections.Generic;

namespace Hsl.Ruler
{
    /// <summary>
    /// Keeps the rulers of a scroll view by ruler type so they can be updated together.
    /// </summary>
    public class HslRulerUpdate : IDisposable
    {
        public Dictionary<int, IHslRuler> Rulers { get; private set; }

        public void InitRulers(Dictionary<int, IHslRuler> rulers)
        {
            Rulers = rulers;
        }

        public void Dispose()
        {
            Rulers = null;
        }
    }
}
