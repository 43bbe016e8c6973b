/*
 * Backs a modal that shows a long text, either the privacy statement or the terms of use. After
 * construction, a caller must run Init with the message type. Init sets the title, loads a
 * resource dictionary by name and takes the string under the "Copy" key as MessageText. Both
 * commands, OK and EnableServiceMode, only close the window and are always enabled.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using MileNo.Enums;
using MileNo.Helpers;

namespace MileNo.ViewModels
{
    public class LargeMessageModalModel : ViewModelBaseOverride
    {
        private string _messageTitle;
        private string _messageText;
        private RelayCommand<Window> _enableServiceModeCommand;
        private RelayCommand<Window> _okCommand;

        /// <summary>Initializes a new instance of the LargeMessageModalModel class.</summary>
        [PreferredConstructor]
        public LargeMessageModalModel()
        {
            DoNotSendViewModelPropertyChanged = true;
            this.EnableServiceModeCommand = new RelayCommand<Window>(
            this.EnableServiceModeCommand_Execute, this.EnableServiceModeCommand_CanExecute);
            this.OkCommand = new RelayCommand<Window>(
        this.OkCommand_Execute, this.OkCommand_CanExecute);
        }

        /// <summary>
        /// Any type other than the two handled ones throws ArgumentException before MessageText is
        /// touched, so a failed Init leaves both the title and the text as they were.
        /// </summary>
        public void Init(LargeMessageType messageType)
        {
            System.Windows.ResourceDictionary rd = null;
            if (messageType == LargeMessageType.PrivacyStatement)
            {
                this.MessageTitle = "Privacy Statement";
                // Each branch loads the dictionary whose name matches the title it sets.
                rd = ViewModelExtensions.LoadResourceDictionary("PrivacyStatementCopy");
            }
            else if (messageType == LargeMessageType.TermsOfUse)
            {
                this.MessageTitle = "Terms of Use";
                rd = ViewModelExtensions.LoadResourceDictionary("TermsOfUseCopy");
            }
            else
            {
                throw new ArgumentException("LargeMessageModalModel.Init");
            }
            // The cast expects a string under "Copy". A value of another type throws
            // InvalidCastException, and a missing key yields a null text.
            this.MessageText = (string)rd["Copy"];
        }

        public string MessageTitle
        {
            get { return this._messageTitle; }
            set
            {
                if (!string.Equals(this._messageTitle, value, StringComparison.Ordinal))
                {
                    this._messageTitle = value;
                    this.RaisePropertyChanged("MessageTitle");
                }
            }
        }

        public string MessageText
        {
            get { return this._messageText; }
            set
            {
                if (!string.Equals(this._messageText, value, StringComparison.Ordinal))
                {
                    this._messageText = value;
                    this.RaisePropertyChanged("MessageText");
                }
            }
        }

        public RelayCommand<Window> EnableServiceModeCommand
        {
            get { return this._enableServiceModeCommand; }
            set
            {
                if (this._enableServiceModeCommand == value) return;
                this._enableServiceModeCommand = value;
                this.RaisePropertyChanged("EnableServiceModeCommand");
            }
        }

        /// <summary>
        /// Has the same effect as OK: the window closes and nothing else changes.
        /// </summary>
        private void EnableServiceModeCommand_Execute(Window window)
        {
            window.Close();
        }

        /// <summary>
        /// Always true, so this command is never disabled.
        /// </summary>
        private bool EnableServiceModeCommand_CanExecute(Window window)
        {
            return true;
        }

        public RelayCommand<Window> OkCommand
        {
            get { return this._okCommand; }
            set
            {
                if (this._okCommand == value) return;
                this._okCommand = value;
                this.RaisePropertyChanged("OkCommand");
            }
        }

        private void OkCommand_Execute(Window window)
        {
            window.Close();
        }

        public bool OkCommand_CanExecute(Window window)
        {
            return true;
        }
    }
}
