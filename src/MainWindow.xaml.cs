/*
 * Main window code-behind; InitializeComponent loads its markup-defined content.
 */
using System.Windows;

namespace WPFTreeViewInPanelBar
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
