/*
 * Root view model that builds a fixed tree of EmailTypesViewModel nodes in its constructor and
 * exposes it as DomainEmailTypes. IsDomainsChecked acts as a master switch. Setting it first
 * notifies its own change, then walks every node depth-first and gives each the same three-state
 * value. Nothing here copies child changes back into IsDomainsChecked.
 */
using System.Collections.ObjectModel;

namespace WPFTreeViewInPanelBar
{
    public class MainPageViewModel : BaseViewModel
    {
        public MainPageViewModel()
        {
            LoadData();
        }

        /// <summary>
        /// The field must be assigned before DomainEmailTypes is used, because that getter just
        /// returns the field. The tree built here has five roots. Root "1" has five children, and
        /// "1.1" has one child, for 11 nodes in all. Roots "2" and "3" start checked.
        /// </summary>
        private void LoadData()
        {
            domainEmailTypes = new ObservableCollection<EmailTypesViewModel>();
            EmailTypesViewModel item1 = new EmailTypesViewModel() { Name = "1", DisplayCount = "-5-" };
            EmailTypesViewModel item1_1 = new EmailTypesViewModel() { Name = "1.1", DisplayCount = "-1-" };
            item1_1.EmailTypes.Add(new EmailTypesViewModel() { Name = "1.1.1" });
            item1.EmailTypes.Add(item1_1);
            item1.EmailTypes.Add(new EmailTypesViewModel() { Name = "1.2", DisplayCount = "-0-" });
            item1.EmailTypes.Add(new EmailTypesViewModel() { Name = "1.3", DisplayCount = "-0-" });
            item1.EmailTypes.Add(new EmailTypesViewModel() { Name = "1.4", DisplayCount = "-0-" });
            item1.EmailTypes.Add(new EmailTypesViewModel() { Name = "1.5", DisplayCount = "-0-" });
            DomainEmailTypes.Add(item1);
            DomainEmailTypes.Add(new EmailTypesViewModel() { Name = "2", DisplayCount = "-1-" , IsChecked = true });
            DomainEmailTypes.Add(new EmailTypesViewModel() { Name = "3", DisplayCount = "-1-", IsChecked = true });
            DomainEmailTypes.Add(new EmailTypesViewModel() { Name = "4", DisplayCount = "-1-" });
            DomainEmailTypes.Add(new EmailTypesViewModel() { Name = "5", DisplayCount = "-1-" });
        }

        private ObservableCollection<EmailTypesViewModel> domainEmailTypes;

        public ObservableCollection<EmailTypesViewModel> DomainEmailTypes
        {
            get { return domainEmailTypes; }
        }

        private bool? isDomainsChecked;

        public bool? IsDomainsChecked
        {
            get { return isDomainsChecked; }
            set
            {
                isDomainsChecked = value;
                OnPropertyChanged("IsDomainsChecked");
                // true maps to true, false to false, and null to null, so an indeterminate master
                // value clears every node to indeterminate.
                if (isDomainsChecked == true)
                {
                    ChangeAllValues(true);
                }
                else if (isDomainsChecked == false)
                {
                    ChangeAllValues(false);
                }
                else
                {
                    ChangeAllValues(null);
                }
            }
        }

        void ChangeAllValues(bool? value)
        {
            foreach (EmailTypesViewModel item in domainEmailTypes)
            {
                AllChildsValueChange(item, value);
            }
        }

        /// <summary>
        /// Sets the parent before its children, recursing through EmailTypes. With the tree from
        /// LoadData, one call per root touches all 11 nodes, and each raises its own IsChecked
        /// notification.
        /// </summary>
        private void AllChildsValueChange(EmailTypesViewModel item, bool? value)
        {
            item.IsChecked = value;
            foreach (EmailTypesViewModel child in item.EmailTypes)
            {
                AllChildsValueChange(child, value);
            }
        }
    }
}
