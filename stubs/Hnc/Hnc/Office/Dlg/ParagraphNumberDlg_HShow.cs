// Stand-in for the vendor office framework's ParagraphNumberDlg_HShow: the bullet and numbering dialog, which asks its site for codes, fonts and images.
using System;
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class ParagraphNumberDlg_HShow : ParameterSetDlg
    {
        public interface IBulletDlgSite
        {
            int? GetBulletCode(int index);
            string GetFontName(string typeFace);
            string GetFontName(int faceCode);
            IntPtr GetBulletImagePtr(int width, int height);
        }

        public ParagraphNumberDlg_HShow(Engine engine) : base(engine, "ParagraphNumberDlg_HShow") { }

        public IBulletDlgSite DlgSite { get; set; }
    }
}
