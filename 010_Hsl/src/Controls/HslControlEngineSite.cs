using Hnc.Controls;

namespace Hsl.Controls
{
    /// <summary>
    /// Holds the application's control engine for the program's controls, which are created
    /// without one.
    /// </summary>
    public sealed class HslControlEngineSite
    {
        private static HslControlEngineSite s_Instance = null;

        public static HslControlEngineSite Instance
        {
            get
            {
                if (s_Instance == null)
                    s_Instance = new HslControlEngineSite();
                return s_Instance;
            }
        }

        public Engine Engine { get; set; }
    }
}
