// Stand-ins for the native half of the 3D-text module: its C++ functions and global, which C++/CLI compiles
// into this same Module1 class (so they cannot live in stubs/), and the Win32/OpenGL calls as P/Invoke declarations.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using TextTo3D.AppModule;
using Talretec.TextTo3DModeler;

[assembly: InternalsVisibleTo("Suite.Tests")]

internal unsafe partial class Module1
{
    internal static RenderView g_pApp;

    internal static Engine GetEngineInstance()
    {
        return Engine.Instance;
    }

    // The native window class and child window are not made here; the view keeps no window.
    internal static void regWindowClass(RenderView g)
    {
    }

    internal static void saveScreenShot(TextTo3DDoc doc, string fileName)
    {
    }

    internal static bool CheckPointer(TextTo3DDoc doc)
    {
        return doc != null;
    }

    internal static Meshs getmeshsPtr(TextTo3DDoc doc)
    {
        return doc?.meshs;
    }

    internal static Meshs getmeshsknPtr(TextTo3DDoc doc)
    {
        return doc?.meshskn;
    }

    // The OpenGL renderer is absent: painting draws nothing.
    internal static void Render(RenderView g, Meshs meshs, Meshs meshskn, bool useskin)
    {
    }

    // A render view pointer here is a GCHandle to the RenderView.
    internal static RenderView ViewFromPointer(RenderView* view)
    {
        return (RenderView)GCHandle.FromIntPtr((IntPtr)view).Target;
    }

    internal static bool ahl(RenderView* view)
    {
        return ViewFromPointer(view).dirty;
    }

    internal static void ahg(RenderView* view)
    {
        GCHandle handle = GCHandle.FromIntPtr((IntPtr)view);
        if (g_pApp == handle.Target)
        {
            g_pApp = null;
        }
        handle.Free();
    }

    internal static void delete(void* memory)
    {
    }

    internal static void* blb()
    {
        return null;
    }

    internal static void bla(void* engine)
    {
    }

    [DllImport("user32.dll")]
    internal static extern int InvalidateRect(IntPtr hWnd, IntPtr lpRect, int bErase);

    [DllImport("user32.dll")]
    internal static extern IntPtr SetCapture(IntPtr hWnd);

    [DllImport("user32.dll")]
    internal static extern int ReleaseCapture();

    [DllImport("user32.dll")]
    internal static extern int DefWindowProcW(IntPtr hWnd, uint msg, uint wParam, int lParam);

    [DllImport("user32.dll")]
    internal static extern void PostQuitMessage(int nExitCode);

    [DllImport("opengl32.dll")]
    internal static extern void glViewport(int x, int y, int width, int height);

    [DllImport("opengl32.dll")]
    internal static extern void glMatrixMode(uint mode);

    [DllImport("opengl32.dll")]
    internal static extern void glLoadIdentity();

    [DllImport("opengl32.dll")]
    internal static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
}
