/*
 * Tracks per-property validation state for view models and exposes it to WPF through
 * IDataErrorInfo. Errors maps property names to their messages, and PassedValidation lists
 * properties whose last check succeeded. Each Is... helper tests one rule and then calls
 * PassValidation or FailValidation, which keep the two collections in step. Failing records the
 * message and unmarks the property; passing removes only that message and re-marks the property
 * only if no other message remains. ValidateCheck then reports whether every Validate-marked
 * property that the current system mode requires has passed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;
using CommonServiceLocator;
using GarveVik.Enums;
using MileNo.Attributes;
using MileNo.ViewModels;

namespace MileNo.ViewModels
{
    public class ViewModelValidationBase : ViewModelBaseOverride, IDataErrorInfo
    {
        private MainWindowViewModel _parentViewModel;
        private string _error;
        
        /// <summary>
        /// Both collections are also created by their field initializers; these assignments replace
        /// them with fresh empty instances.
        /// </summary>
        public ViewModelValidationBase()
        {
            Errors = new Dictionary<string, List<string>>();
            PassedValidation = new List<string>();

        }
        #region Fields
        protected bool DataEntered = false;
        /// <summary>
        /// Within each list, errors added by FailValidation sit at the front and warnings at the
        /// back.
        /// </summary>
        public Dictionary<string, List<string>> Errors = new Dictionary<string, List<string>>();
        /// <summary>
        /// A name is added only while Errors has no entry for it, and it is removed whenever a rule
        /// on that property fails.
        /// </summary>
        protected List<string> PassedValidation  = new List<string>();
        #endregion
        #region ErrorMsgProperty

        /// <summary>
        /// The ordinal comparison skips redundant notifications. The notification goes through the
        /// override, so a ViewModelPropertyChangedMessage is also sent unless that is suppressed.
        /// </summary>
        public virtual string ErrorMsg
        {
            get { return _error; }
            set
            {
                if (string.Equals(_error, value, StringComparison.Ordinal))
                    return;
                _error = value;
                RaisePropertyChanged("ErrorMsg");
            }
        }
        #endregion 

        #region ViewModelProperties
        /// <summary>
        /// Resolved lazily from the service locator on first access and then cached. If the locator
        /// returns null, it is asked again on the next read.
        /// </summary>
        public MainWindowViewModel ParentVM
        {
            get { return _parentViewModel ?? (_parentViewModel = ServiceLocator.Current.GetInstance<MainWindowViewModel>()); }

        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads the mode from Application.Current.Properties["SYSTEMMODE"]; a missing or
        /// non-SystemMode entry makes the cast throw. In a mode that is neither Online nor Offline,
        /// nothing qualifies and the result is true. Example: in Online mode, a property marked
        /// OnlineValidate with value "abc" that is not in PassedValidation makes the result false.
        /// </summary>
        public bool ValidateCheck()
        {
            SystemMode currentSystemMode = (SystemMode)System.Windows.Application.Current.Properties["SYSTEMMODE"];
            
            var properties = this.GetType().GetProperties()
                .Where(p => Attribute.IsDefined(p, typeof(Validate)));
            var propertiesToValidate = new List<PropertyInfo>();

            foreach (var p in properties)
            {
                var attribute = (Validate)Attribute.GetCustomAttribute(p, typeof(Validate));
                // Null becomes an empty string so the AllowNull test can call ToString safely. An
                // AllowNull property that is null or empty is left out of the check.
                var value = p.GetValue(this, null) ?? "";

                if (attribute != null && ((currentSystemMode == SystemMode.Online && attribute.OnlineValidate)
                    || (currentSystemMode == SystemMode.Offline && attribute.OfflineValidate)) && !(attribute.AllowNull && String.IsNullOrEmpty(value.ToString())))
                {
                    propertiesToValidate.Add(p);
                }
            }
            // This is a lazy sequence of required properties that have not passed, not a number.
            // Any() is false when all have passed or none are required.
            var unvalidateCount = propertiesToValidate.Where(p => !PassedValidation.Contains(p.Name));
            bool retVal = !unvalidateCount.Any();
            return retVal;
        }
                
        public void AddPassed(string propName)
        {
            // if it doesn't contain it and if it doesn't have an error - then can be added
            if (!PassedValidation.Contains(propName))
            {
                if (!Errors.ContainsKey(propName))
                {
                    PassedValidation.Add(propName);
                }
            }
            
        }

        /// <summary>
        /// The matches are copied with ToList before removal, because removing from the list while
        /// the Where query enumerates it would throw InvalidOperationException.
        /// </summary>
        protected void RemovePassed(string propName)
        {
            var validatedProperties = PassedValidation.Where(p => p == propName).ToList();
            foreach (var validatedProperty in validatedProperties)
            {
                PassedValidation.Remove(validatedProperty);
            }
        }
        #endregion


        #region Validation Methods
        /// <summary>
        /// The limit is inclusive: with max 10, a value of 10 passes and 11 fails. A null value
        /// passes whether or not allowNull is set, because the lifted comparison null &gt; max is
        /// false.
        /// </summary>
        public bool IsLessThen(int? value, string colName, string erroMsg, int max, bool allowNull = false)
        {
            var retVal = true;
            if (allowNull && (value == null))
            {
                PassValidation(colName,erroMsg);
             }
            else if (value > max && value !=null)
            {
                retVal = FailValidation(colName, erroMsg);
            }
            else
            {
                PassValidation(colName,erroMsg);
            }
            return retVal;
        }

        /// <summary>
        /// An object whose ToString is empty counts as missing. With allowNull true, the check
        /// always passes.
        /// </summary>
        public bool IsNotNull(object value, string colName, string erroMsg, bool allowNull = false)
        {
            var retVal = true;
            if (!allowNull && (value == null || string.IsNullOrEmpty(value.ToString())))
            {
                retVal = FailValidation(colName, erroMsg);
            }
            else
            {
                PassValidation(colName,erroMsg);
            }
            return retVal;
        }

        /// <summary>
        /// Both bounds are inclusive: with min 1 and max 5, 1 and 5 pass while 0 and 6 fail.
        /// </summary>
        public bool IsBetween(int value, string colName, string errorMsg, int min, int max)
        {
            var retVal = true;
            if (value < min || value > max)
            {
                retVal = FailValidation(colName, errorMsg);
            }
            else
            {
                PassValidation(colName,errorMsg);
            }
            return retVal;
        }

        /// <summary>
        /// Regex.IsMatch succeeds on a match anywhere in the string, so pattern \d+ accepts "a1"
        /// unless the pattern is anchored. Without allowNull, null fails and an empty string is
        /// tested against the pattern.
        /// </summary>
        public bool IsRegexValid(string value, string colName, string erroMsg, string regex, bool allowNull = false)
        {
            var retVal = true;
            if (allowNull && string.IsNullOrEmpty(value))
            {
                PassValidation(colName, erroMsg);
            }
            else if (value == null || !Regex.IsMatch(value, regex))
            {
                retVal = FailValidation(colName, erroMsg);
            }
            else
            {
                PassValidation(colName,erroMsg);
            }
            return retVal;
        }

        /// <summary>
        /// Null passes, and a length equal to maxLength passes.
        /// </summary>
        public bool IsLessThenMaxLength(string value, string colName, int maxLength, string erroMsg)
        {
            var retVal = true;
            if (value != null && value.Length > maxLength)
            {
                retVal = FailValidation(colName, erroMsg);
            }
            else
            {
                PassValidation(colName,erroMsg);
            }
            return retVal;
        }

        /// <summary>
        /// A null value throws NullReferenceException. A length equal to minLength passes.
        /// </summary>
        public bool IsMoreThenMinLength(string value, string colName, int minLength, string erroMsg)
        {
            var retVal = true;
            if (value.Length < minLength)
            {
                retVal = FailValidation(colName, erroMsg);
            }
            else
            {
                PassValidation(colName,erroMsg);
            }
            return retVal;
        }

        /// <summary>
        /// int.TryParse uses the current culture and accepts surrounding whitespace and a leading
        /// sign. Values outside the int range fail, so "3000000000" fails. Without allowNull, null
        /// and empty fail.
        /// </summary>
        public bool IsStringNumericValid(string value, string colName, string erroMsg, bool allowNull = false)
        {
            var retVal = true;
            if (allowNull && string.IsNullOrEmpty(value))
            {
                PassValidation(colName,erroMsg);
            }
            else
            {
                int outNum;
                if (!int.TryParse(value, out outNum))
                {
                    retVal = FailValidation(colName, erroMsg);
                }
                else
                {
                    PassValidation(colName,erroMsg);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Only this rule's message is removed; the message text identifies the rule. If another
        /// rule on the same property still has a message, AddPassed leaves the property unmarked.
        /// </summary>
        protected  bool PassValidation(string colName, string errorMsg)
        {
            RemoveError(colName, errorMsg);
            AddPassed(colName);
            return true;

        }
        /// <summary>
        /// Failures are recorded as errors, not warnings, so they are inserted at the front of the
        /// property's list.
        /// </summary>
        public bool FailValidation(string colName, string errorMsg)
        {
            var iw = false;
            AddError(colName, errorMsg, iw);
            RemovePassed(colName);
            return false;
        }

        /// <summary>
        /// The key is dropped once its list empties, so AddPassed and the indexer treat the
        /// property as clean.
        /// </summary>
        public void RemoveError(string propertyName, string error)
        {
            if (Errors.ContainsKey(propertyName) && Errors[propertyName].Contains(error))
            {
                Errors[propertyName].Remove(error);
                if (Errors[propertyName].Count == 0) Errors.Remove(propertyName);
            }

        }
        /// <summary>
        /// A duplicate message is ignored. Warnings are appended, while errors go to index 0 so the
        /// newest error is listed first.
        /// </summary>
        public void AddError(string propertyName, string error, bool isWarning)
        {

            if (!Errors.ContainsKey(propertyName))
                Errors[propertyName] = new List<string>();

            if (!Errors[propertyName].Contains(error))
            {
                if (isWarning) Errors[propertyName].Add(error);
                else Errors[propertyName].Insert(0, error);
            }
        }

        #endregion
        #region IDataErrorInfo Members

        /// <summary>
        /// All messages for the property are joined with newlines. Null tells the WPF binding that
        /// the property has no error.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                return (Errors.ContainsKey(propertyName) ?
                    string.Join(Environment.NewLine, Errors[propertyName].ToArray()) : null);
            }
        }
        /// <summary>
        /// No object-level error is ever reported; all validation feedback is per property.
        /// </summary>
        public string Error { get { return null; } }
        #endregion

        
    }
}
