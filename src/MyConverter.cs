/*
 * Converts between a three-state bool? and UI Automation's ToggleState. true becomes On, false
 * becomes Off, and null becomes Indeterminate.
 */
using System;
using System.Windows.Automation;
using System.Windows.Data;

namespace WPFTreeViewInPanelBar
{
    class MyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value casts to a null bool? and falls through to Indeterminate.
            bool? checkedValue = (bool?)value;
            if (checkedValue == true) return ToggleState.On;
            if (checkedValue == false) return ToggleState.Off;
            return ToggleState.Indeterminate;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast throws if the incoming value is not a ToggleState. Indeterminate
            // maps back to null.
            ToggleState toggleStateValue = (ToggleState)value;
            if (toggleStateValue == ToggleState.On) return true;
            if (toggleStateValue == ToggleState.Off) return false;
            return null;
        }
    }
}
