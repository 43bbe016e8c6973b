/*
 * Manager account shown in a selectable list, where IsChecked notifies bound views through
 * MvvmLight's PropertyChanged.
 */
using System;
using GalaSoft.MvvmLight;

namespace GarveVik.Models
{

    public class FacilityManager : ViewModelBase, ICloneable
    {
        private bool _isChecked;

        public string EmailAddress { get; set; }
        public string ManagerId { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                // Raised on every set, even when the value does not change.
                RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy of all fields.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }


}
