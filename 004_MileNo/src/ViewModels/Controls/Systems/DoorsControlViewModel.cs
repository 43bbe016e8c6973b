/*
 * Keeps a unit's list of doors and tracks which one is selected. When the selection changes, the
 * setter first calls the clear action stored for the previous door, then stores the action
 * returned by BubblePropertyChanged for the new door, so at most one door is hooked at a time.
 */
using System.Collections.ObjectModel;
using MileNo.Enums;
using RalviTo.Model;
using System.Linq;
using System;
using System.Linq.Expressions;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Messages;

namespace MileNo.ViewModels.Controls.Systems
{
	public class DoorsControlViewModel : BaseViewModel
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public DoorsControlViewModel()
		{
			Doors = new ObservableCollection<DoorConfigurationControlViewModel>();
		}

		public string UnitKey
		{
			get { return _unitKey; }
			set
			{
				if (string.Equals(_unitKey, value, StringComparison.Ordinal)) return;
				_unitKey = value;
				RaisePropertyChanged("UnitKey");
			}
		}

		private string _unitKey;

		public ObservableCollection<DoorConfigurationControlViewModel> Doors
		{
			get { return _doors; }
			set
			{
				if (_doors == value) return;
				_doors = value;
				RaisePropertyChanged("Doors");
			}
		}

		private ObservableCollection<DoorConfigurationControlViewModel> _doors;

		public DoorConfigurationControlViewModel SelectedDoor
		{
			get { return _selectedDoor; }
			set
			{
				if (_selectedDoor == value) return;

				if (_selectedDoor != null)
				{
					//Unregister from the old view model
					_clearDoorPropertyBubble();
				}
				_selectedDoor = value;

				RaisePropertyChanged("SelectedDoor");

				if (_selectedDoor != null)
				{
					// The lambda reads the field, and the returned action is kept so that the next
					// selection change, including a change to null, can undo it.
					_clearDoorPropertyBubble = BubblePropertyChanged(() => _selectedDoor);
				}
			}
		}

		private Action _clearDoorPropertyBubble;

		private DoorConfigurationControlViewModel _selectedDoor;
	}
}
