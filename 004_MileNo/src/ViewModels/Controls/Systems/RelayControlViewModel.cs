/*
 * Holds four relay configurations for binding and opens a relay help dialog. Each RelayN setter
 * keeps one Action from BubblePropertyChanged per relay. On a real change it runs and drops the
 * stored action, stores the new object and raises the notification; for a non-null object it then
 * obtains a new action. ClearPropertyBubbles drives all four setters to null, which runs the
 * stored actions without storing new ones. The help command posts its window through the MvvmLight
 * default messenger rather than showing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarveVik.Enums;
using MileNo.Views.Dialogs;
using MileNo.Views.Controls.Systems;
using MileNo.Messages;
using GalaSoft.MvvmLight.Messaging;
using MileNo.ViewModels;

namespace MileNo.ViewModels.Controls.Systems
{
    public class RelayControlViewModel : BaseViewModel
    {
        private RelayConfiguration _relay1;
        /// <summary>
        /// Action returned by BubblePropertyChanged for the current _relay1, null whenever _relay1
        /// is null. Only the Relay1 setter runs or replaces it, and the other three pairs work the
        /// same way.
        /// </summary>
        private Action _clearRelay1PropertyBubble;
        private RelayConfiguration _relay2;
        private Action _clearRelay2PropertyBubble;
        private RelayConfiguration _relay3;
        private Action _clearRelay3PropertyBubble;
        private RelayConfiguration _relay4;
        private Action _clearRelay4PropertyBubble;

        /// <summary>
        /// Assigning through the properties makes each new configuration pass its setter, so all
        /// four start with a stored action.
        /// </summary>
        public RelayControlViewModel()
        {
            Relay1 = new RelayConfiguration();
            Relay2 = new RelayConfiguration();
            Relay3 = new RelayConfiguration();
            Relay4 = new RelayConfiguration();

            RelayHelpCommand = new GalaSoft.MvvmLight.Command.RelayCommand(Help_Execute);
        }

        /// <summary>
        /// Setting null through each setter runs and drops the stored action and stores none.
        /// Afterwards all four relays read null; a second call does nothing, because each setter
        /// returns early when the value is already null.
        /// </summary>
        public void ClearPropertyBubbles()
        {
            Relay1 = null;
            Relay2 = null;
            Relay3 = null;
            Relay4 = null;
        }

        private GalaSoft.MvvmLight.Command.RelayCommand _relayHelpCommand;
        public GalaSoft.MvvmLight.Command.RelayCommand RelayHelpCommand
        {
            get { return _relayHelpCommand; }
            set
            {
                if (_relayHelpCommand == value) return;

                _relayHelpCommand = value;
                RaisePropertyChanged("RelayHelpCommand");
            }
        }

        /// <summary>
        /// The window and its new HelpWindowViewModel travel in the message, so the dialog appears
        /// only if a recipient for that message type is registered with Messenger.Default.
        /// </summary>
        private void Help_Execute()
        {
            HelpWindowRelay window = new HelpWindowRelay();

            HelpWindowViewModel windowModel = new HelpWindowViewModel();
            window.DataContext = windowModel;

            ShowDialogWindowOnMainWindowMessage message = new ShowDialogWindowOnMainWindowMessage(window);

            Messenger.Default.Send<ShowDialogWindowOnMainWindowMessage>(message);
        }

        /// <summary>
        /// Gets or sets the Relay1.
        /// </summary>
        public RelayConfiguration Relay1
        {
            get
            {
                return _relay1;
            }

            set
            {
                // Reassigning the current object returns early, so its action is neither run nor
                // obtained twice.
                if (_relay1 == value) return;

                // The old relay's action has to run before the field is overwritten, because the
                // field is then reused for the new relay's action.
                if (_clearRelay1PropertyBubble != null)
                {
                    _clearRelay1PropertyBubble();
                    _clearRelay1PropertyBubble = null;
                }

                _relay1 = value;
                RaisePropertyChanged("Relay1");

                if (_relay1 != null)
                {
                    // The lambda reads the _relay1 field when it is evaluated, not a copy of the
                    // value assigned above.
                    _clearRelay1PropertyBubble = BubblePropertyChanged(() => _relay1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Relay2.
        /// </summary>
        public RelayConfiguration Relay2
        {
            get
            {
                return _relay2;
            }

            set
            {
                // Same order of steps as Relay1, as in Relay3 and Relay4.
                if (_relay2 == value) return;

                if (_clearRelay2PropertyBubble != null)
                {
                    _clearRelay2PropertyBubble();
                    _clearRelay2PropertyBubble = null;
                }

                _relay2 = value;
                RaisePropertyChanged("Relay2");

                if (_relay2 != null)
                {
                    _clearRelay2PropertyBubble = BubblePropertyChanged(() => _relay2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Relay3.
        /// </summary>
        public RelayConfiguration Relay3
        {
            get
            {
                return _relay3;
            }

            set
            {
                if (_relay3 == value) return;

                if (_clearRelay3PropertyBubble != null)
                {
                    _clearRelay3PropertyBubble();
                    _clearRelay3PropertyBubble = null;
                }

                _relay3 = value;
                RaisePropertyChanged("Relay3");

                if (_relay3 != null)
                {
                    _clearRelay3PropertyBubble = BubblePropertyChanged(() => _relay3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Relay4.
        /// </summary>
        public RelayConfiguration Relay4
        {
            get
            {
                return _relay4;
            }

            set
            {
                if (_relay4 == value) return;

                if (_clearRelay4PropertyBubble != null)
                {
                    _clearRelay4PropertyBubble();
                    _clearRelay4PropertyBubble = null;
                }

                _relay4 = value;
                RaisePropertyChanged("Relay4");

                if (_relay4 != null)
                {
                    _clearRelay4PropertyBubble = BubblePropertyChanged(() => _relay4);
                }
            }
        }

        public IEnumerable<RelayType> RelayTypes
        {
            // Enum.GetValues yields every defined RelayType in order of underlying value; a new
            // sequence is built on each read.
            get { return Enum.GetValues(typeof(RelayType)).Cast<RelayType>(); }
        }
    }
}
