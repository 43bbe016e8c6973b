using System;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using GarveVik.Services;
using GarveVik.Services.Interfaces;
using RalviTo;
using System.ComponentModel;
using System.Linq.Expressions;
using CommonServiceLocator;
using MileNo.Messages;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Views.Dialogs;
using MileNo.Properties;
using System.Windows.Controls;
using MileNo.Attributes;

namespace MileNo.ViewModels
{
    /// <summary>
    /// Base for view models that need the session token and the help command.
    /// </summary>
    public class BaseViewModel : ViewModelBaseOverride
    {
        public readonly IIxvadorService IxvadorService;
        public string Token;

        public SessionValues SessionValues
        {
            get { return _sessionValues; }
            set { if (_sessionValues == value) { return; } _sessionValues = value; RaisePropertyChanged("SessionValues"); }
        }
        private SessionValues _sessionValues;

        public BaseViewModel()
        {
            // Requires SessionValues to be registered with the service locator before any view
            // model is built, or construction throws.
            this.SessionValues = ServiceLocator.Current.GetInstance<SessionValues>();
            // The token is copied once here; a later change to SessionValues.Token is not seen
            // through this field.
            this.Token = this.SessionValues.Token;

            HelpCommand = new RelayCommand<string>(Help_Execute);
        }

        /// <summary>
        /// Chains to the parameterless constructor so session and help setup always run first.
        /// </summary>
        public BaseViewModel(IIxvadorService facilityService) : this()
        {
            IxvadorService = facilityService;
        }

        public RelayCommand<string> HelpCommand { get { return _helpCommand; } set { if (_helpCommand == value) { return; } _helpCommand = value; RaisePropertyChanged("HelpCommand"); } } private RelayCommand<string> _helpCommand;

        protected void Help_Execute(string helpTextKey)
        {
            HelpWindow helpWindow = new HelpWindow();
            HelpWindowViewModel helpVM = new HelpWindowViewModel();
            helpWindow.DataContext = helpVM;
            // Help text is looked up as "HT_" plus the key, e.g. key "Doors" reads resource
            // "HT_Doors"; an unknown key gives a null message.
            helpVM.Message = Properties.Resources.ResourceManager.GetString("HT_" + helpTextKey);
            var message = new ShowDialogWindowOnMainWindowMessage(helpWindow);
            Messenger.Default.Send(message);
        }
        
        // This method bubbles a property event that was set on a child view model to the parent view model
        // This method must be called and is part of the parent view model and not the child view model.  
        // You must pass the name of the object as a lambda function
        // Also must save the action it returns and call it when telling  the object to cleanup
        public Action BubblePropertyChanged(Expression<Func<INotifyPropertyChanged>> property)
        {
            // The cast throws InvalidCastException unless the lambda body is a plain member access
            // such as () => Child.
            var memberExpression = (MemberExpression)property.Body;
            var prefix = memberExpression.Member.Name + ".";

            // The child is read once now; if the property is later given a new object, the handler
            // stays on the old one.
            var child = property.Compile()();
            var handler = new PropertyChangedEventHandler(
                            (sender, e) => RaisePropertyChanged(prefix + e.PropertyName));
            child.PropertyChanged += handler;
            // return an action used to remove the handler from the child VM
            return () => child.PropertyChanged -= handler;
        }
    }
}
