// Stand-in for the 3D-text module's native render view (window, document, view box and drag state).
using System;

namespace TextTo3D.AppModule
{
    public class RenderView
    {
        public IntPtr wnd;
        public TextTo3DDoc doc;
        public Gdiplus.Graphics graphics;
        public bool useskin;
        public bool dirty;

        public float m_dxSrcMax;
        public float m_dxSrcMin;
        public float m_dySrcMax;
        public float m_dySrcMin;
        public float m_dzSrcMax;
        public float m_dzSrcMin;

        public float m_dViewScale;
        public float m_dLastViewScale;
        public int m_bInitViewScale;
        public float m_dViewInstance;

        public int m_bLButtonDown;
        public int m_preXPos;
        public int m_preYPos;
        public float m_dxSrcRotate;
        public float m_dySrcRotate;
    }
}
