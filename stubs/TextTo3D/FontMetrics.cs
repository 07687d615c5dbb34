// Stand-in for the 3D-text module's native font metrics record.
namespace TextTo3D.AppModule
{
    public class FontMetrics
    {
        public float emsize;
        public float width;
        public float ascent;
        public float descent;
        public float linegap;
        public HangingLocation hanging;
    }
}
