/*
 * Holds a facility's phone number and ID for editing. Only the phone number is validated, under
 * the key "PhoneNumber", before it is stored; unlike the address fields, its attribute sets
 * AllowNull. Error always returns null.
 */
using System;
using MileNo.Attributes;
using MileNo.Properties;

namespace MileNo.ViewModels
{
    public  class FacilityPhoneViewModel : ViewModelValidationBase
    {
        private bool _phoneHasError;
        public bool PhoneHasError
        {
            get { return _phoneHasError; }
            set
            {
                if (_phoneHasError == value) return;
                _phoneHasError = value;
                RaisePropertyChanged("PhoneHasError");
            }
        }

        private string _phoneNumber;
        [Validate(AllowNull = true)]
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal)) return;

                // The check runs on every real change; the new value is stored whatever the check
                // reports.
                IsNotNull(value, "PhoneNumber", Resources.PhoneNumberMissing, true);

                _phoneNumber = value;
                RaisePropertyChanged("PhoneNumber");
            }
        }

        private string _facilityId;
        public string FacilityId
        {
            get { return _facilityId; }
            set
            {
                if (string.Equals(_facilityId, value, StringComparison.Ordinal)) return;
                _facilityId = value;
                RaisePropertyChanged("FacilityId");
            }
        }

        public string Error
        {
            get { return null; }
        }
    }
}
