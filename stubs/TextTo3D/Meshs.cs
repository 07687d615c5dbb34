// Stand-in for the text modeler's mesh set: num outlines in mesh.
namespace Talretec.TextTo3DModeler
{
    public class Meshs
    {
        public Outline[] mesh;
        public int num;
    }
}
