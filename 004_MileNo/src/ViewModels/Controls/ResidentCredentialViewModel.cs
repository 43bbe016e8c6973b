/*
 * Edits one resident credential and validates its number and facility code as the values are set.
 * CredentialType chooses the facility-code rule: 1 to 63 for Vellalia30BitCard, 0 to 255 for
 * Standard26BitCard, and otherwise digits only, up to ten of them. The value -1 means no type is
 * selected and clears both fields. Errors are stored per property name through the base class
 * helpers, and each facility-code check first clears the range messages of both card types, so
 * only the current rule's message remains. GetFromDataModel and GetCredentialBank convert between
 * this view model and a CredentialBank record, and the facility settings on ParentVM can switch
 * facility-code checking off.
 */
using System;
using GarveVik.Enums;
using MileNo.Attributes;
using MileNo.Properties;
using RalviTo.Model;
using RalviTo.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace MileNo.ViewModels.Controls
{
    public class ResidentCredentialViewModel : ViewModelValidationBase
    {
        /// <summary>
        /// The upper bound for Number, which also goes into the error text in place of ##MAX##. The
        /// facility-code bounds below are used the same way for the two card types.
        /// </summary>
        private const int maxNumber = 65535;
        private const int max30fc = 63;
        private const int max26fc = 255;
        private const int min30fc = 1;
        private const int min26fc = 0;

        /// <summary>
        /// Built once so that PassValidation can clear the same text ValidateFacilityCode reports;
        /// clearing depends on the strings being equal.
        /// </summary>
        private string errorMsg30Bit;
        private string errorMsg26Bit;

        public ResidentCredentialViewModel()
        {
            errorMsg30Bit = Resources.FacilityCodeError.Replace("##MIN##", min30fc.ToString());
            errorMsg30Bit = errorMsg30Bit.Replace("##MAX##", max30fc.ToString());
            errorMsg26Bit = Resources.FacilityCodeError.Replace("##MIN##", min26fc.ToString());
            errorMsg26Bit = errorMsg26Bit.Replace("##MAX##", max26fc.ToString());

            // Starts with no type selected. -1 is treated as "none" throughout, so IsSelected is
            // false and GetCredentialBank would store -1.
            CredentialType = (CredentialType)(-1);
            SetUpButtonOptions();
        }

        private void SetUpButtonOptions()
        {
            // Keys are strings. GetCredentialBank converts the selected key to a short, so "4"
            // becomes 4.
            ButtonOptions = new Dictionary<string, string>()
                                {
                                    { "0","None"}, 
                                    { "1","1-3"}, 
                                    { "4","4 or more"}
                                };
        }

        public string SelectedButtons { get { return _selectedButtons; } set { if (string.Equals(_selectedButtons, value, StringComparison.Ordinal)) { return; } _selectedButtons = value; RaisePropertyChanged("SelectedButtons"); } } private string _selectedButtons;
        public string UnitKey { get { return _unitKey; } set { if (string.Equals(_unitKey, value, StringComparison.Ordinal)) { return; } _unitKey = value; RaisePropertyChanged("UnitKey"); } } private string _unitKey;
        public int? RecordId { get { return _recordId; } set { if (System.Nullable.Equals(_recordId, value)) { return; } _recordId = value; RaisePropertyChanged("RecordId"); } } private int? _recordId;

        public CredentialType CredentialType
        {
            get { return _credentialType; }
            set
            {
                if (_credentialType == value) { return; }
                _credentialType = value;
                RaisePropertyChanged("IsTransmitter");
                RaisePropertyChanged("IsSelected");
                RaisePropertyChanged("CredentialType");

                // Going back to no type empties both fields through their setters, and those
                // setters run their validation again.
                if ((int)value == -1)
                {
                    FacilityCode = null;
                    Number = null;
                    return;
                }

                // A type change checks an already entered facility code against the new range. For
                // example, "100" is valid for a 26-bit card but becomes a range error after
                // switching to a 30-bit card, whose maximum is 63.
                int facilityCode;
                if (int.TryParse(FacilityCode, out facilityCode))
                {
                    ValidateFacilityCode(facilityCode);
                    RaisePropertyChanged("FacilityCode");
                }
            }
        }
        private CredentialType _credentialType;

        [Validate]
        public string Number
        {
            get { return _number; }
            set
            {
                if (string.Equals(_number, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Empty input is stored as null, so GetCredentialBank produces a null PINNo.
                _number = string.IsNullOrEmpty(value) ? null : value;

                // The duplicate and match errors are set from outside through MarkNumberInvalid.
                // Any edit drops them until that outside check runs again.
                RemoveError("Number", Resources.DubCredNumber);
                RemoveError("Number", Resources.CredNumbersMatch);

                var validNumberMsg = Resources.CredNumberError.Replace("##MIN##", "0");
                validNumberMsg = validNumberMsg.Replace("##MAX##", maxNumber.ToString());

                IsStringNumericValid(value, "Number", validNumberMsg, true);
                // The range check runs only on text that parses. "70000" parses and exceeds 65535,
                // so validNumberMsg is reported; for "abc" only IsStringNumericValid applies.
                int number;
                if (int.TryParse(value, out number))
                {
                    IsLessThen(number, "Number", validNumberMsg, maxNumber, true);
                }

                RaisePropertyChanged("Number");
            }
        }
        private string _number;

        /// <summary>
        /// Lets callers outside this class add or clear a Number error, such as the duplicate and
        /// match messages the setter removes. Raising Number makes listeners query its state again.
        /// </summary>
        public void MarkNumberValid(string msg)
        {
            PassValidation("Number", msg);
            RaisePropertyChanged("Number");
        }

        public void MarkNumberInvalid(string msg)
        {
            FailValidation("Number", msg);
            RaisePropertyChanged("Number");
        }

        public string FacilityCode
        {
            get { return _facilityCode; }
            set
            {
                if (string.Equals(_facilityCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _facilityCode = string.IsNullOrEmpty(value) ? null : value;
                
                // When the selected facility ignores facility codes, all three facility-code
                // messages are cleared and no check runs.
                if (ParentVM.SelectedFacility != null && ParentVM.SelectedFacility.UnitSettings != null)
                {
                    if (System.Convert.ToBoolean(ParentVM.SelectedFacility.UnitSettings.IgnoreFacilityCode))
                    {
                        PassValidation("FacilityCode", errorMsg26Bit);
                        PassValidation("FacilityCode", errorMsg30Bit);
                        PassValidation("FacilityCode", Resources.FacilityCodeNumError);
                        RaisePropertyChanged("FacilityCode");
                        return;
                    }
                }

                IsStringNumericValid(value, "FacilityCode", Resources.FacilityCodeNumError, true);

                int facilityCode;
                if (int.TryParse(value, out facilityCode))
                {
                    ValidateFacilityCode(facilityCode);
                }
                else
                {
                    // Non-numeric or empty text leaves no range message behind; only the
                    // numeric-format message from above can remain.
                    PassValidation("FacilityCode", errorMsg26Bit);
                    PassValidation("FacilityCode", errorMsg30Bit);
                }

                RaisePropertyChanged("FacilityCode");
            }
        }
        private string _facilityCode;

        private void ValidateFacilityCode(int value)
        {
            // A range error of the type chosen before no longer applies.
            PassValidation("FacilityCode", errorMsg26Bit);
            PassValidation("FacilityCode", errorMsg30Bit);
            if (CredentialType == CredentialType.Vellalia30BitCard)
            {
                var validFCMsg = Resources.FacilityCodeError.Replace("##MIN##", min30fc.ToString());
                validFCMsg = validFCMsg.Replace("##MAX##", max30fc.ToString());
                IsBetween(value, "FacilityCode", validFCMsg, min30fc, max30fc);
            }
            else if (CredentialType == CredentialType.Standard26BitCard)
            {
                var validFCMsg = Resources.FacilityCodeError.Replace("##MIN##", min26fc.ToString());
                validFCMsg = validFCMsg.Replace("##MAX##", max26fc.ToString());
                IsBetween(value, "FacilityCode", validFCMsg, min26fc, max26fc);
            }
            else
            {
                // For other types, such as Transmitter, any int written with up to ten digits
                // passes. A negative value fails the pattern because of its '-' sign.
                var validFCMsg = Resources.FacilityCodeError.Replace("##MIN##", "0");
                validFCMsg = validFCMsg.Replace("##MAX##", "9999999999");

                IsRegexValid(value.ToString(), "FacilityCode", validFCMsg, "^[0-9]{0,10}$", false);
            }
        }

        public bool NumberValidationIsVisible { get { return _numberValidationIsVisible; } set { if (_numberValidationIsVisible == value) { return; } _numberValidationIsVisible = value; RaisePropertyChanged("NumberValidationIsVisible"); } } private bool _numberValidationIsVisible;
        public bool FacilityCodeValidationIsVisible { get { return _facilityCodeValidationIsVisible; } set { if (_facilityCodeValidationIsVisible == value) { return; } _facilityCodeValidationIsVisible = value; RaisePropertyChanged("FacilityCodeValidationIsVisible"); } } private bool _facilityCodeValidationIsVisible;

        public int? SelectedIdCode { get { return _selectedIdCode; } set { if (System.Nullable.Equals(_selectedIdCode, value)) { return; } _selectedIdCode = value; RaisePropertyChanged("SelectedIdCode"); } } private int? _selectedIdCode;
        public int SelectedSequenceNumber { get { return _selectedSequenceNumber; } set { if (_selectedSequenceNumber == value) { return; } _selectedSequenceNumber = value; RaisePropertyChanged("SelectedSequenceNumber"); } } private int _selectedSequenceNumber;
        public string NumberText { get { return _numberText; } set { if (string.Equals(_numberText, value, StringComparison.Ordinal)) { return; } _numberText = value; RaisePropertyChanged("NumberText"); } } private string _numberText;

        public bool IsTransmitter
        {
            get { return CredentialType == CredentialType.Transmitter; }
        }

        public bool IsSelected
        {
            get { return (int)CredentialType != -1; }
        }

        public Dictionary<string, string> ButtonOptions { get { return _buttonOptions; } set { if (_buttonOptions == value) { return; } _buttonOptions = value; RaisePropertyChanged("ButtonOptions"); } } private Dictionary<string, string> _buttonOptions;

        /// <summary>
        /// The choices offered are sequence numbers 0 to 2 and ID codes 0 to 26.
        /// </summary>
        public IEnumerable<int> SequenceNumbers { get { return Enumerable.Range(0, 3); } }
        public IEnumerable<CredentialType> CredentialTypes { get { return System.Enum.GetValues(typeof(CredentialType)).Cast<CredentialType>(); } }
        public IEnumerable<int> IdCodes { get { return Enumerable.Range(0, 27); } }

        /// <summary>
        /// Number and FacilityCode are converted by DataRowHelper. ButtonNumber uses
        /// Convert.ToInt16, which gives 0 for a null SelectedButtons and throws on non-numeric
        /// text.
        /// </summary>
        public CredentialBank GetCredentialBank()
        {
            var model = new CredentialBank()
            {
                UnitKey = UnitKey,
                RID = RecordId,
                CredentialType = (int)CredentialType,
                PINNo = DataRowHelper.ToValueOrDefault<int?>(Number),
                FacilityCode = DataRowHelper.ToValueOrDefault<int?>(FacilityCode),
                IDCode = SelectedIdCode,
                SequenceNumber = SelectedSequenceNumber,
                ButtonNumber = System.Convert.ToInt16(SelectedButtons)
            };

            return model;
        }

        /// <summary>
        /// False while no facility or unit settings are loaded, so facility-code entry stays
        /// disabled until they exist.
        /// </summary>
        public bool FacilityCodeEnabled
        {
            get
            {
                if(ParentVM.SelectedFacility == null || ParentVM.SelectedFacility.UnitSettings == null) { return false; }
                return !System.Convert.ToBoolean(ParentVM.SelectedFacility.UnitSettings.IgnoreFacilityCode);
            }
        }

        /// <summary>
        /// Initializer order matters: CredentialType is set before Number and FacilityCode, so
        /// their validation uses the loaded type. A null PINNo or FacilityCode becomes "", which
        /// the setters store as null.
        /// </summary>
        public static ResidentCredentialViewModel GetFromDataModel(CredentialBank bank)
        {
            var viewModel =  new ResidentCredentialViewModel()
            {
                UnitKey = bank.UnitKey,
                RecordId = bank.RID,
                CredentialType = (CredentialType)bank.CredentialType,
                Number = bank.PINNo.ToString(),
                FacilityCode = bank.FacilityCode.ToString(),
                SelectedIdCode = bank.IDCode,
                SelectedSequenceNumber = bank.SequenceNumber,
                SelectedButtons = bank.ButtonNumber.ToString()
            };

            return viewModel;
        }
    }
}
