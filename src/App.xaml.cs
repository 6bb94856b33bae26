using System.Windows;

namespace WPFTreeViewInPanelBar
{
    public partial class App : Application
    {
    }
}
