// Stand-in for the Telerik controls that src/MainWindow.xaml uses, which no package registry serves:
// only the members that the window uses, built on WPF's own ItemsControl, Expander, TreeView and
// TreeViewItem.
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Shows its items top to bottom.
    /// </summary>
    public class RadPanelBar : ItemsControl
    {
    }

    /// <summary>
    /// Always shows its header and shows its content while expanded; the user folds and unfolds it.
    /// </summary>
    public class RadPanelBarItem : Expander
    {
    }

    public class RadTreeView : TreeView
    {
        public static readonly DependencyProperty IsOptionElementsEnabledProperty =
            DependencyProperty.Register("IsOptionElementsEnabled", typeof(bool), typeof(RadTreeView));

        /// <summary>
        /// Whether each item shows a check box before its header.
        /// </summary>
        public bool IsOptionElementsEnabled
        {
            get { return (bool)GetValue(IsOptionElementsEnabledProperty); }
            set { SetValue(IsOptionElementsEnabledProperty, value); }
        }

        /// <summary>
        /// Only False is supported: a click on an item's box changes that item alone.
        /// </summary>
        public bool IsTriStateMode { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((RadTreeViewItem)element).AddOptionElement();
        }
    }

    public class RadTreeViewItem : TreeViewItem
    {
        public static readonly DependencyProperty CheckStateProperty =
            DependencyProperty.Register("CheckState", typeof(ToggleState), typeof(RadTreeViewItem),
                new FrameworkPropertyMetadata(ToggleState.Off, OnCheckStateChanged));

        private readonly CheckBox optionElement = new CheckBox();
        private readonly ContentPresenter headerPresenter = new ContentPresenter();

        public RadTreeViewItem()
        {
            optionElement.SetBinding(VisibilityProperty, new Binding("IsOptionElementsEnabled")
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(RadTreeView), 1),
                Converter = new BooleanToVisibilityConverter()
            });
            optionElement.Click += OnOptionElementClick;
        }

        public ToggleState CheckState
        {
            get { return (ToggleState)GetValue(CheckStateProperty); }
            set { SetValue(CheckStateProperty, value); }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((RadTreeViewItem)element).AddOptionElement();
        }

        /// <summary>
        /// Puts the check box before the header that the tree's item template shows.
        /// </summary>
        internal void AddOptionElement()
        {
            headerPresenter.Content = Header;
            headerPresenter.ContentTemplate = HeaderTemplate;
            HeaderTemplate = null;
            StackPanel panel = new StackPanel() { Orientation = Orientation.Horizontal };
            panel.Children.Add(optionElement);
            panel.Children.Add(headerPresenter);
            Header = panel;
        }

        private void OnOptionElementClick(object sender, RoutedEventArgs e)
        {
            // SetCurrentValue keeps the binding that the item container style sets.
            SetCurrentValue(CheckStateProperty, CheckState == ToggleState.On ? ToggleState.Off : ToggleState.On);
        }

        private static void OnCheckStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadTreeViewItem)d).ShowCheckState();
        }

        private void ShowCheckState()
        {
            if (CheckState == ToggleState.On) optionElement.IsChecked = true;
            else if (CheckState == ToggleState.Off) optionElement.IsChecked = false;
            else optionElement.IsChecked = null;
        }
    }
}
