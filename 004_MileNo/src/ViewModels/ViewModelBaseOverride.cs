/*
 * Extends the MvvmLight ViewModelBase so that a property change also goes out through
 * Messenger.Default as a ViewModelPropertyChangedMessage carrying the property name and the
 * sending view model. The DoNotSendViewModelPropertyChanged flag mutes that broadcast for the
 * whole instance.
 */
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Messages;

namespace MileNo.ViewModels
{
    public class ViewModelBaseOverride : ViewModelBase
    {
        private bool _DoNotSendViewModelPropertyChanged;
        public bool DoNotSendViewModelPropertyChanged
        {
            get { return this._DoNotSendViewModelPropertyChanged; }
            set { this._DoNotSendViewModelPropertyChanged = value; }
        }

        /// <summary>
        /// The base notification is raised before the broadcast, so bindings are already updated
        /// when messenger recipients run. Pass false to notify bindings only.
        /// </summary>
        public void RaisePropertyChanged(string propertyName, bool alsoSendViewModelPropertyChanged)
        {
            base.RaisePropertyChanged(propertyName);
            if (alsoSendViewModelPropertyChanged && !DoNotSendViewModelPropertyChanged)
                Messenger.Default.Send<ViewModelPropertyChangedMessage>(new ViewModelPropertyChangedMessage(propertyName, this));
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, and every ordinary call is routed
        /// here with the broadcast turned on.
        /// </summary>
        public override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            RaisePropertyChanged(propertyName,true);
        }
    }
}
