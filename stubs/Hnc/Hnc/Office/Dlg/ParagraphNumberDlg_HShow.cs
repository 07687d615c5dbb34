// Stand-in for the vendor office framework's ParagraphNumberDlg_HShow: the bullet and numbering dialog, which asks its site for codes, fonts and images.
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;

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

        public ParagraphNumberDlg_HShow(Engine engine) : base(engine, "common_paragraph_number_dlg.xml") { }

        public IBulletDlgSite DlgSite { get; set; }

        // The items of the dialog's set, as the app numbers them (its BulletDialogId, ParameterCategory and BulletTabType).
        private const int TabShown = 0, FontName = 1, Typeface = 2, BulletCode = 3, SymbolCode = 4, NumberingStyle = 5, BulletStyle = 6,
            PictureStyle = 7, Level = 10, Size = 11;
        private static readonly int[] Tabs = { 1, 3, 4 };

        // The tab shown is the bullet, numbering or picture tab; the bullet list holds none, the site's bullet characters and a
        // symbol of its code and font.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Tab tab = Find("IDC_TAB", true) as Tab;
            if (tab != null)
            {
                tab.Commanding += (sender, e) => Set.SetUInt(TabShown, 2, (uint)Tabs[Math.Max(tab.SelectedIndex, 0)]);
                tab.SelectedIndex = Math.Max(Array.IndexOf(Tabs, Set.GetInt(TabShown)), 0);
            }
            List bullets = Find("IDC_RADIO_NUMBER", true) as List;
            if (bullets != null && DlgSite != null)
            {
                bullets.AddItem(new Data("None"));
                for (int? code; (code = DlgSite.GetBulletCode(bullets.ItemsCount)) != null; )
                    bullets.AddItem(new Data(((char)code.Value).ToString()));
                bullets.AddItem(new Data("Symbol"));
            }
            Binder.BindSelect(bullets, Set, BulletStyle, 2);
            Label bulletCode = Find("IDC_ETT_BULLET", true) as Label;
            if (bulletCode != null && Set.ItemExist(BulletCode))
                bulletCode.Caption = ((char)Set.GetInt(BulletCode)).ToString();
            if (DlgSite != null && Set.ItemExist(Typeface) && !Set.ItemExist(FontName))
                Set.SetString(FontName, DlgSite.GetFontName(Set.GetInt(Typeface)));
            Binder.BindEdit(Find("IDC_BULLET_COMBO_FONTNAME", true) as ITextEditable, Set, FontName);
            Binder.BindNumberEdit(Find("IDC_ETT_BULLETNUMBER", true) as INumberEditable, Set, SymbolCode, 7);
            Binder.BindNumberEdit(Find("IDC_RADIO_LIST1", true) as INumberEditable, Set, NumberingStyle, 2);
            Binder.BindNumberEdit(Find("IDC_RADIO_PICTURE", true) as INumberEditable, Set, PictureStyle, 2);
            Binder.BindNumberEdit(Find("IDC_SLIDER_SIZE", true) as INumberEditable, Set, Size, 7);
            Binder.BindNumberEdit(Find("IDC_SLIDER_LEVEL", true) as INumberEditable, Set, Level, 3);
        }
    }
}
