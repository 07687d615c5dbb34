// Stand-in for the text modeler's outline mesh with its bounding corners.
namespace Talretec.TextTo3DModeler
{
    public struct Outline
    {
        public Vertex3D pMax;
        public Vertex3D pMin;
    }
}
