/*
 * A WPF control that adds itself to the main frame's container when created, and holds a Windows
 * Forms panel host and a list of selected files.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using SmartInput.View;
using Hnc.Frame;

namespace SmartInput.View
{
    /// <summary>
    /// Explorer.xaml 的交互逻辑
    /// </summary>
    public partial class Explorer : UserControl
    {

        private WindowsFormsHost panelHost = new WindowsFormsHost();
        private System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();

        private ArrayList selectedFileList = new ArrayList();

        private MainFrame main;

        public Explorer(MainFrame main)
        {
            InitializeComponent();
            this.main = main;
            // Constructing an Explorer is enough to show it. A null main, or a null userControl,
            // makes this line throw.
            main.userControl.Children.Add(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

    }
}
