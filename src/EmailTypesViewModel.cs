/*
 * Tree node for a checkable item. Each node holds its children in EmailTypes. IsChecked is
 * three-state and raises change notifications, while Name and DisplayCount are plain
 * auto-properties that raise no notification when reassigned.
 */
using System.Collections.ObjectModel;

namespace WPFTreeViewInPanelBar
{
    public class EmailTypesViewModel : BaseViewModel
    {
        /// <summary>
        /// The collection is created once and has no setter, so bindings keep the same instance;
        /// callers change the tree by adding to or removing from it.
        /// </summary>
        private ObservableCollection<EmailTypesViewModel> emailTypes = new ObservableCollection<EmailTypesViewModel>();
        public ObservableCollection<EmailTypesViewModel> EmailTypes
        {
            get { return emailTypes; }
        }

        private bool? isChecked;
        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public string Name { get; set; }
        public string DisplayCount { get; set; }
    }
}
