/*
 * Holds a facility's street address for editing. The setters of the four [Validate] fields check
 * each new value against the base class's validation helpers under the property's name. Address2
 * and FacilityId are stored without checks. Error always returns null, and AddressHasError is a
 * plain flag that this class never sets itself.
 */
using System;
using MileNo.Attributes;
using MileNo.Properties;

namespace MileNo.ViewModels
{
    public class FacilityAddressViewModel : ViewModelValidationBase
    {
        private bool _addressHasError;
        public bool AddressHasError
        {
            get { return _addressHasError; }
            set
            {
                if (_addressHasError == value) return;
                _addressHasError = value;
                RaisePropertyChanged("AddressHasError");
            }
        }

        private string _address;
        [Validate]
        public string Address
        {
            get { return _address; }
            set
            {
                if (string.Equals(_address, value, StringComparison.Ordinal)) return;

                // Various checks on the value can go in here.
                IsNotNull(value, "Address", Resources.AddressNullError);

                _address = value;
                RaisePropertyChanged("Address");
            }
        }

        private string _address2;
        public string Address2
        {
            get { return _address2; }
            set
            {
                if (string.Equals(_address2, value, StringComparison.Ordinal)) return;
                _address2 = value;
                RaisePropertyChanged("Address2");
            }
        }

        private string _city;
        [Validate]
        public string City
        {
            get { return _city; }
            set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal)) return;
                
                // Various checks on the value can go in here.
                IsNotNull(value,"City",Resources.CityNullError);
                
                _city = value;
                RaisePropertyChanged("City");
            }
        }

        private string _state;
        [Validate]
        public string State
        {
            get { return _state; }
            set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal)) return;
                
                // Various checks on the value can go in here.
                IsNotNull(value, "State", Resources.AddressNullError);
                
                _state = value;
                RaisePropertyChanged("State");
            }
        }

        private string _postalCode;
        [Validate]
        public string PostalCode
        {
            get { return _postalCode; }
            set
            {
                if (string.Equals(_postalCode, value, StringComparison.Ordinal)) return;

                // Unlike the other fields, the value is stored before it is checked, though the
                // checks still run before the change notification.
                _postalCode = value;

                // Various checks on the value can go in here.
                IsNotNull(value, "PostalCode", Resources.PostalNullError);
                // The pattern takes five digits, optionally followed by a hyphen or one whitespace
                // character and four more digits. "12345" and "12345-6789" pass; "1234" and
                // "12345-67" do not.
                IsRegexValid(value, "PostalCode", Resources.PostalFormatError, "^\\d{5}(?:[-\\s]\\d{4})?$");

                RaisePropertyChanged("PostalCode");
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
            // Always null, so no whole-object error text comes from this member.
            get { return null; }
        }
    }
}
