// Stand-in for the native engine module's HslActionUtil (animation speed and direction tables).
namespace HslAppModule
{
    public static class HslActionUtil
    {
        // Durations in milliseconds of the five preset speeds, very slow to very fast.
        private static readonly int[] speedDurations = { 5000, 3000, 2000, 1000, 500 };
        public static int GetDurBySpeedIndex(int speedIndex) { return speedDurations[System.Math.Max(0, System.Math.Min(speedDurations.Length - 1, speedIndex))]; }
        public static int GetSpeedIndexByHslDur(int duration) { return System.Array.IndexOf(speedDurations, duration); }
        // The stand-in engine reports no directions for an animation.
        public static int GetHslAnimationSupportedDirs(int animationID) { return 0; }
        public static int GetDirectionsCount(int directions) { int count = 0; for (uint bits = (uint)directions; bits != 0; bits &= bits - 1) count++; return count; }
        public static int GetDirectionInDirectionsByIndex(int directions, int index) { for (int bit = 0; bit < 32; bit++) if ((directions & (1 << bit)) != 0 && index-- == 0) return 1 << bit; return 0; }
        public static int GetIndexInDirections(int directions, int direction) { int index = 0; for (int bit = 0; bit < 32; bit++) if ((directions & (1 << bit)) != 0) { if ((1 << bit) == direction) return index; index++; } return -1; }
        // The stand-in engine has no effect tables, so every animation type lists no effects.
        public static int GetAnimationEffectItemCount(int animationType) { return 0; }
        public static int GetGroupAnimationCount(int animationType, int group) { return 0; }
        // The dictionary program counts as installed when it sits beside the running program.
        public static bool IsExistPelreRo() { return System.IO.File.Exists(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "PelreRo.exe")); }
    }
}
