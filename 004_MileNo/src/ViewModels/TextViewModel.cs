/*
 * Wraps one editable string and a disabled flag for binding, and turns whitespace-only text into
 * an empty string before storing it.
 */
using System;

namespace MileNo.ViewModels {
    public class TextViewModel : ViewModelBaseOverride {
        private bool _isDisabled = false;

        private string _text;

        public bool IsDisabled {
            get { return _isDisabled; }
            set {
                if (_isDisabled == value) return;
                _isDisabled = value;
                RaisePropertyChanged("IsDisabled", false);
            }
        }

        public string Text {
            get { return _text; }
            set {
                // The equality check uses the raw value, so assigning "   " while Text is already
                // empty still stores empty and raises Text changed; null is stored as null.
                if (_text != value)
                {
                    // this is used to do data validation
                    if (value != null && string.IsNullOrEmpty(value.Trim()))
                        value = string.Empty;
                    _text = value;
                    RaisePropertyChanged("Text");
                }
            }
        }
    }
}
