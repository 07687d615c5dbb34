// Stand-in for the 3D-text module's native document: the text meshes and their skin meshes.
using Talretec.TextTo3DModeler;

namespace TextTo3D.AppModule
{
    public class TextTo3DDoc
    {
        public Meshs meshs;
        public Meshs meshskn;
    }
}
