// Stand-in for the text modeler's 3D point.
namespace Talretec.TextTo3DModeler
{
    public struct Vertex3D
    {
        public float x;
        public float y;
        public float z;
    }
}
