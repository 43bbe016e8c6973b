/*
 * Holds one access system's name and unit key for display and selection, raising a
 * property-changed notification only when a value actually changes under ordinal comparison.
 * NO_SYSTEMS is the name shown when a facility has no access systems.
 */
using System;
using GalaSoft.MvvmLight;
using RalviTo.Model;
using MileNo.Attributes;

namespace MileNo.ViewModels
{
    public class AccessSystemViewModel : ViewModelBaseOverride
    {
        /// <summary>
        /// SystemControlViewModel.IsEnabled compares against the same literal text rather than this
        /// constant, so changing one without the other breaks that check.
        /// </summary>
        public const string NO_SYSTEMS = "[no access systems]";

        public AccessSystemViewModel()
        {
            // Set in the constructor, so the base-class flag is already on before any property
            // below is assigned.
            DoNotSendViewModelPropertyChanged = true;
        }

        private string _accessSystemName;
        public string AccessSystemName
        {
            get { return _accessSystemName; }
            set
            {
                if (string.Equals(_accessSystemName, value, StringComparison.Ordinal)) return;
                _accessSystemName = value;
                RaisePropertyChanged("AccessSystemName");
            }
        }

        private string _unitkey;
        public string Unitkey
        {
            get { return _unitkey; }
            set
            {
                if (string.Equals(_unitkey, value, StringComparison.Ordinal)) return;
                _unitkey = value;
                RaisePropertyChanged("Unitkey");
            }
        }
    }
}
