using TextTo3D.AppModule;
using Talretec.TextTo3DModeler;
using Xunit;

namespace Suite.Tests.AppModule
{
    public class Module1Tests
    {
        static Outline Box(float x0, float y0, float z0, float x1, float y1, float z1)
        {
            return new Outline { pMin = new Vertex3D { x = x0, y = y0, z = z0 }, pMax = new Vertex3D { x = x1, y = y1, z = z1 } };
        }

        [Fact]
        public void MeshMaxMin_BoundsEveryCountedMeshOnly()
        {
            var view = new RenderView();
            var meshs = new Meshs { num = 2, mesh = new[] { Box(0, 1, -2, 3, 4, 1), Box(-1, 2, -5, 2, 6, 0), Box(-9, -9, -9, 9, 9, 9) } };
            Module1.mesh_maxmin(view, meshs);
            Assert.Equal(new[] { -1f, 3f, 1f, 6f, -5f, 1f },
                new[] { view.m_dxSrcMin, view.m_dxSrcMax, view.m_dySrcMin, view.m_dySrcMax, view.m_dzSrcMin, view.m_dzSrcMax });
        }

        [Fact]
        public void UnitConversionsAndFontRatios()
        {
            Assert.Equal(1f, Module1.cmFromInch(2.54f), 5);
            Assert.Equal(24f, Module1.ptFromEm(2f));
            var metrics = new FontMetrics { ascent = 3f, descent = 1f };
            Assert.Equal(4f, Module1.getHeight(metrics));
            Assert.Equal(0.75f, Module1.getAscentRatio(metrics));
        }

        [Fact]
        public void MouseMove_WithoutButtonDownLeavesTheViewAlone()
        {
            var view = new RenderView { m_preXPos = 10, m_preYPos = 10 };
            Module1.OnMouseMove(view, 30, 50);
            Assert.Equal(0f, view.m_dxSrcRotate);
            Assert.Equal(10, view.m_preXPos);
        }

        [Fact]
        public void NativeEngine_DisposedTwiceReleasesItsViewOnce()
        {
            var engine = new NativeEngine();
            engine.GetNativeView(System.IntPtr.Zero, 200, 100);
            engine.Dispose();
            engine.Dispose();
            Assert.Null(Module1.g_pApp);
        }
    }
}
