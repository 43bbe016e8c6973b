/*
 * Holds which kind of card-slot device sits on each of a unit's two connectors and offers a help
 * command. The constructor seeds both connectors straight into the fields, with no notification
 * and no message; afterwards each connector setter always raises PropertyChanged but sends a
 * DeviceSetupChangedMessage, carrying this view model, only when the type actually changed.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GarveVik.Enums;
using MileNo.Messages;
using MileNo.Views.Dialogs;

namespace MileNo.ViewModels.Controls.Systems
{
	public class DeviceSlotsControlViewModel : ViewModelBaseOverride
	{
		public DeviceSlotsControlViewModel(CardSlotDeviceType connector1, CardSlotDeviceType connector2)
		{
			_connector1DeviceType = connector1;
			_connector2DeviceType = connector2;
			DevicesHelpCommand = new RelayCommand(Help_Execute);
		}

		private CardSlotDeviceType _connector1DeviceType;
		private CardSlotDeviceType _connector2DeviceType;

		public RelayCommand DevicesHelpCommand
		{
			get
			{
				return _devicesHelpCommand;
			}
			set
			{
				if (_devicesHelpCommand == value)
					return;

				_devicesHelpCommand = value;
				RaisePropertyChanged("DevicesHelpCommand");
			}
		}
		private RelayCommand _devicesHelpCommand;

		private void Help_Execute()
		{
			// Builds the devices help window with its own view model and hands it to the main
			// window through the messenger instead of showing it here.
			var window = new HelpWindowDevices();
			var viewModel = new HelpWindowViewModel();
			window.DataContext = viewModel;

			var message = new ShowDialogWindowOnMainWindowMessage(window);
			Messenger.Default.Send(message);
		}

		public string UnitKey
		{
			get { return _unitKey; }
			set
			{
				if (string.Equals(_unitKey, value, System.StringComparison.Ordinal)) return;
				_unitKey = value;
				RaisePropertyChanged("UnitKey");
			}
		}

		private string _unitKey;

		public CardSlotDeviceType Connector1DeviceType
		{
			get
			{
				return _connector1DeviceType;
			}
			set
			{
				// Computed before the field is overwritten; assigning the same type still raises
				// PropertyChanged but sends no setup message.
				var changed = !(_connector1DeviceType == value);

				_connector1DeviceType = value;
				RaisePropertyChanged("Connector1DeviceType");

				if (changed)
				{
					Messenger.Default.Send(new DeviceSetupChangedMessage(this));
				}
			}
		}

		public CardSlotDeviceType Connector2DeviceType
		{
			get
			{
				return _connector2DeviceType;
			}
			set
			{
				var changed = !(_connector2DeviceType == value);

				_connector2DeviceType = value;
				RaisePropertyChanged("Connector2DeviceType");

				if (changed)
				{
					Messenger.Default.Send(new DeviceSetupChangedMessage(this));
				}
			}
		}
	}
}
