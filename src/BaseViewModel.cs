/*
 * Base class for the view models: derived setters call OnPropertyChanged with a property name,
 * which raises PropertyChanged only when a handler is attached.
 */
using System.ComponentModel;

namespace WPFTreeViewInPanelBar
{
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        #region implement INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
