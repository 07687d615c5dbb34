/*
 * Bridges font metrics, a text-to-3D document and a Win32/OpenGL render window. Static accessors
 * read and write FontMetrics fields and hand out the engine, document and graphics objects.
 * Whenever a RenderView has no window handle yet, regWindowClass is called before the handle is
 * used. WndProc sends mouse messages to the drag handlers on the shared g_pApp view; these update
 * rotation angles and invalidate the window, and WM_PAINT then renders the document's meshes.
 * Resize rebuilds the orthographic projection from the mesh bounds that mesh_maxmin stores on the
 * view.
 */
using System;
using TextTo3D.AppModule;
using Talretec.TextTo3DModeler;
using Talretec.Shape.TextWarp;

internal partial class Module1
{
    /// <summary>
    /// OpenGL matrix-mode ids passed to glMatrixMode in Resize.
    /// </summary>
    private const uint GL_MODELVIEW = 5888;
    private const uint GL_PROJECTION = 5889;

    /// <summary>
    /// Win32 message ids that WndProc handles itself.
    /// </summary>
    private const uint WM_CREATE = 1;
    private const uint WM_DESTROY = 2;
    private const uint WM_PAINT = 15;
    private const uint WM_MOUSEMOVE = 512;
    private const uint WM_LBUTTONDOWN = 513;
    private const uint WM_LBUTTONUP = 514;

    internal static float getEmSize(FontMetrics g)
    {
        return g.emsize;
    }

    internal static void setEmSize(FontMetrics g, float emsize)
    {
        g.emsize = emsize;
    }

    internal static float getWidth(FontMetrics g)
    {
        return g.width;
    }

    internal static void setWidth(FontMetrics g, float width)
    {
        g.width = width;
    }

    internal static float getAscent(FontMetrics g)
    {
        return g.ascent;
    }

    internal static void setAscent(FontMetrics g, float ascent)
    {
        g.ascent = ascent;
    }

    internal static float getDescent(FontMetrics g)
    {
        return g.descent;
    }

    internal static void setDescent(FontMetrics g, float descent)
    {
        g.descent = descent;
    }

    internal static float getLineGap(FontMetrics g)
    {
        return g.linegap;
    }

    internal static void setLineGap(FontMetrics g, float linegap)
    {
        g.linegap = linegap;
    }

    internal static HangingLocation getHanging(FontMetrics g)
    {
        return g.hanging;
    }

    internal static float getHeight(FontMetrics g)
    {
        // The sum is taken in double, e.g. ascent 0.8 and descent 0.2 give 1.0.
        return (float)((double)g.descent + g.ascent);
    }

    internal static float getAscentRatio(FontMetrics g)
    {
        // Returns ascent / (ascent + descent), e.g. 0.8 / 1.0 = 0.8; if both are zero the double
        // division yields NaN.
        double ascent = g.ascent;
        return (float)(ascent / (g.descent + ascent));
    }

    internal static Engine getEngine()
    {
        return GetEngineInstance();
    }

    internal static float cmFromInch(float cmValue)
    {
        // Divides the argument by 2.54.
        return cmValue / 2.54f;
    }

    // em을 pt로 변환
    internal static float ptFromEm(float emValue)
    {
        // Multiplies the argument by 12.
        return emValue * 12f;
    }

    internal static float ptFromPx(float ptValue)
    {
        // Divides the argument by 96.
        return ptValue / 96f;
    }

    internal static IntPtr WinHandle(RenderView g)
    {
        // A zero handle triggers regWindowClass before the handle is returned.
        if (g.wnd == IntPtr.Zero)
        {
            regWindowClass(g);
        }
        return g.wnd;
    }

    internal static void saveScreenShot(RenderView g, string fileName)
    {
        saveScreenShot(g.doc, fileName);
    }

    internal static void repaint(RenderView g, bool bErase)
    {
        if (g.wnd == IntPtr.Zero)
        {
            regWindowClass(g);
        }
        // Queues a repaint of the whole client area; bErase maps to the erase flag 1 or 0.
        InvalidateRect(g.wnd, IntPtr.Zero, bErase ? 1 : 0);
    }

    internal static bool CheckPointer(RenderView g)
    {
        return CheckPointer(g.doc);
    }

    internal static Gdiplus.Graphics getGraphics(RenderView g)
    {
        return g.graphics;
    }

    internal static TextTo3DDoc getDoc(RenderView g)
    {
        return g.doc;
    }

    internal static void Resize(RenderView view, int width, int height)
    {
        // The viewport uses the real height; the zero check below only guards the aspect-ratio
        // division.
        glViewport(0, 0, width, height);
        if (height == 0)
        {
            height = 1;
        }

        glMatrixMode(GL_PROJECTION);
        glLoadIdentity();
        float dWhr = (float)width / (float)height;
        float view_z;
        // Depth reference is the larger of the x maximum and the magnitude of the z minimum, so
        // mesh_maxmin must run before Resize.
        float dxReferDiagonal = view.m_dxSrcMax > Math.Abs(view.m_dzSrcMin) ? view.m_dxSrcMax : Math.Abs(view.m_dzSrcMin);
        float dLengthToSide = dxReferDiagonal * 2.0f;
        int dwhr = width >= height ? height : width;
        // Converts the shorter window side from pixels to inches at 96 px per inch, e.g. 800x600
        // gives 600 / 96 = 6.25.
        float dInchToReal = dwhr / 96f;	//-- px를 inch로 변환
        // Algebraically this equals the constant times dInchToReal squared divided by the two
        // inner constants, so the scale grows with the square of the shorter side.
        float approx = (float)(1.3854546546936035 / (float)(0.08333333333333333 / dInchToReal) / (float)(8.661417007446289 / dInchToReal));
        view.m_dViewScale = approx;
        // The first Resize stores its scale as the last scale, so dUserViewScale starts at 1.
        if (view.m_bInitViewScale == 0)
        {
            view.m_dLastViewScale = approx;
            view.m_bInitViewScale = 1;
        }
        // In the landscape branch, m_dViewScale times this factor equals m_dLastViewScale, so the
        // visible extent stays at the stored scale while the window is resized.
        float dUserViewScale = (float)((double)view.m_dLastViewScale / approx);
        if (width > height)
        {
            view_z = view.m_dViewInstance;
            // Landscape: the x range is widened by the aspect ratio, y spans plus or minus the
            // scale, and depth spans plus or minus dLengthToSide times m_dViewInstance.
            glOrtho(-(double)dWhr * view.m_dViewScale * dUserViewScale, (double)view.m_dViewScale * dWhr * dUserViewScale, -(double)view.m_dViewScale * dUserViewScale, (double)view.m_dViewScale * dUserViewScale,
                -(double)dLengthToSide * view_z * view.m_dViewScale * dUserViewScale, (double)view_z * dLengthToSide * view.m_dViewScale * dUserViewScale);
        }
        else
        {
            view_z = view.m_dViewInstance;
            // Portrait or square: y is divided by the aspect ratio and dUserViewScale is not
            // applied.
            glOrtho(-1.0 * view.m_dViewScale, view.m_dViewScale, -1.0 / dWhr * view.m_dViewScale, 1.0 / dWhr * view.m_dViewScale, -(double)dLengthToSide * view_z * view.m_dViewScale, (double)view_z * dLengthToSide * view.m_dViewScale);
        }

        // Leaves the modelview matrix as the identity, ready for rendering.
        glMatrixMode(GL_MODELVIEW);
        glLoadIdentity();
    }

    internal static void mesh_maxmin(RenderView view, Meshs meshs)
    {
        // Seeds the bounds from mesh 0, so at least one mesh must exist; the loop then folds in
        // meshes 1 to num - 1.
        view.m_dxSrcMax = meshs.mesh[0].pMax.x;
        view.m_dxSrcMin = meshs.mesh[0].pMin.x;
        view.m_dySrcMax = meshs.mesh[0].pMax.y;
        view.m_dySrcMin = meshs.mesh[0].pMin.y;
        view.m_dzSrcMax = meshs.mesh[0].pMax.z;
        view.m_dzSrcMin = meshs.mesh[0].pMin.z;

        for (int i = 1; i < meshs.num; i++)
        {
            // 각 최대, 최소를 구함
            Outline mesh = meshs.mesh[i];
            view.m_dxSrcMax = view.m_dxSrcMax > mesh.pMax.x ? view.m_dxSrcMax : mesh.pMax.x;
            view.m_dxSrcMin = view.m_dxSrcMin < mesh.pMin.x ? view.m_dxSrcMin : mesh.pMin.x;
            view.m_dySrcMax = view.m_dySrcMax > mesh.pMax.y ? view.m_dySrcMax : mesh.pMax.y;
            view.m_dySrcMin = view.m_dySrcMin < mesh.pMin.y ? view.m_dySrcMin : mesh.pMin.y;
            view.m_dzSrcMax = view.m_dzSrcMax > mesh.pMax.z ? view.m_dzSrcMax : mesh.pMax.z;
            view.m_dzSrcMin = view.m_dzSrcMin < mesh.pMin.z ? view.m_dzSrcMin : mesh.pMin.z;
        }
    }

    internal static void OnLButtonDown(RenderView App, ushort xPos, ushort yPos)
    {
        // Records the drag start; SetCapture keeps mouse messages coming to this window even when
        // the cursor leaves it.
        App.m_bLButtonDown = 1;
        App.m_preXPos = xPos;
        App.m_preYPos = yPos;
        if (App.wnd == IntPtr.Zero)
        {
            regWindowClass(App);
        }
        SetCapture(App.wnd);
    }

    internal static void OnLButtonUp(RenderView App, ushort xPos, ushort yPos)
    {
        ReleaseCapture();
        if (App.wnd == IntPtr.Zero)
        {
            regWindowClass(App);
        }
        // Repaints after the drag ends, then clears the drag flag so later moves are ignored.
        InvalidateRect(App.wnd, IntPtr.Zero, 0);
        App.m_bLButtonDown = 0;
    }

    internal static void OnMouseMove(RenderView App, ushort xPos, ushort yPos)
    {
        if (App.m_bLButtonDown != 0)
        {
            // A vertical drag changes the x rotation and a horizontal drag the y rotation, each by
            // half the pointer difference; e.g. moving down 10 px adds 5 to m_dxSrcRotate.
            App.m_dxSrcRotate += (yPos - App.m_preYPos) / 2;
            App.m_dySrcRotate += (xPos - App.m_preXPos) / 2;
            // Updates the previous position so each move adds only the distance since the last
            // message.
            App.m_preXPos = xPos;
            App.m_preYPos = yPos;
            if (App.wnd == IntPtr.Zero)
            {
                regWindowClass(App);
            }
            InvalidateRect(App.wnd, IntPtr.Zero, 0);
        }
    }

    internal static int WndProc(IntPtr hWnd, uint message, uint wParam, int lParam)
    {
        // Handled messages return 0; other messages return DefWindowProcW's result.
        int result = 0;

        switch (message)
        {
            case WM_MOUSEMOVE:
                if (g_pApp != null)
                {
                    // The low 16 bits of lParam are the x position and the high 16 bits the y
                    // position.
                    OnMouseMove(g_pApp, (ushort)lParam, (ushort)(lParam >> 16));
                }
                else
                {
                    result = DefWindowProcW(hWnd, WM_MOUSEMOVE, wParam, lParam);
                }
                break;
            case WM_CREATE:
                result = DefWindowProcW(hWnd, WM_CREATE, wParam, lParam);
                break;
            case WM_DESTROY:
                // Posts a quit message with exit code 0 when the window is destroyed.
                PostQuitMessage(0);
                break;
            case WM_PAINT:
                if (g_pApp != null)
                {
                    TextTo3DDoc pDoc = g_pApp.doc;
                    Meshs meshs = getmeshsPtr(pDoc);
                    Meshs meshskn = getmeshsknPtr(pDoc);
                    // Renders only when both mesh sets are present; otherwise the message falls
                    // through to default processing.
                    if (meshs != null && meshskn != null)
                    {
                        Render(g_pApp, meshs, meshskn, g_pApp.useskin);
                        // Returns 0 without calling DefWindowProcW.
                        break;
                    }
                }
                result = DefWindowProcW(hWnd, WM_PAINT, wParam, lParam);
                break;
            case WM_LBUTTONDOWN:
                if (g_pApp != null)
                {
                    OnLButtonDown(g_pApp, (ushort)lParam, (ushort)(lParam >> 16));
                }
                else
                {
                    result = DefWindowProcW(hWnd, WM_LBUTTONDOWN, wParam, lParam);
                }
                break;
            case WM_LBUTTONUP:
                if (g_pApp != null)
                {
                    OnLButtonUp(g_pApp, (ushort)lParam, (ushort)(lParam >> 16));
                }
                else
                {
                    result = DefWindowProcW(hWnd, WM_LBUTTONUP, wParam, lParam);
                }
                break;
            default:
                // Unlisted messages go to default processing.
                result = DefWindowProcW(hWnd, message, wParam, lParam);
                break;
        }
        return result;
    }
}
