/*
 * Binds one relay of a unit (its id, name, type, activation time and modification marker) and
 * converts it to and from the UnitRelay model. GetFromModel and GetUnitRelay are mirror mappings,
 * so a relay read from the model and written back keeps the same field values.
 */
using System;
using GalaSoft.MvvmLight;
using GarveVik.Enums;
using RalviTo.Model;

namespace MileNo.ViewModels.Controls.Systems
{
	public class RelayConfiguration : ViewModelBaseOverride
	{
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

		public int? RelayId
		{
			get { return _relayId; }
			set
			{
				if (Equals(_relayId, value)) return;
				_relayId = value;
				RaisePropertyChanged("RelayId");
			}
		}

		private int? _relayId;

		public string Name
		{
			get { return _name; }
			set
			{
				if (string.Equals(_name, value, StringComparison.Ordinal)) return;
				_name = value;
				RaisePropertyChanged("Name");
			}
		}

		private string _name;

		public RelayType RelayType
		{
			get { return _relayType; }
			set
			{
				if (_relayType == value) return;
				_relayType = value;
				RaisePropertyChanged("RelayType");
			}
		}

		private RelayType _relayType;

		/// <summary>
		/// No unit or range check is applied here; the value is passed to and from the model as is.
		/// </summary>
		public int ActivationTime
		{
			get { return _activationTime; }
			set
			{
				if (_activationTime == value) return;
				_activationTime = value;
				RaisePropertyChanged("ActivationTime");
			}
		}

		private int _activationTime;

		public string Modified
		{
			get { return _modified; }
			set
			{
				if (string.Equals(_modified, value, StringComparison.Ordinal)) return;
				_modified = value;
				RaisePropertyChanged("Modified");
			}
		}

		private string _modified;

		/// <summary>
		/// Gets the equivalent unit relay model from the current view model
		/// </summary>
		public UnitRelay GetUnitRelay()
		{
			// Name maps to RelayName and the enum to its integer Type.
			var relay = new UnitRelay
			{
				UnitKey = UnitKey,
				RelayId = RelayId,
				ActivationTime = ActivationTime,
				RelayName = Name,
				Type = (int)RelayType,
				Modified = Modified
			};

			return relay;
		}

		public static RelayConfiguration GetFromModel(UnitRelay r)
		{
			// The object initializer runs each setter, each raising PropertyChanged on a new
			// object that has no listeners yet. The cast to RelayType keeps any integer, whether
			// or not a named member has that value.
			return new RelayConfiguration
			{
				UnitKey = r.UnitKey,
				RelayId = r.RelayId,
				ActivationTime = r.ActivationTime,
				Name = r.RelayName,
				RelayType = (RelayType)r.Type,
				Modified = r.Modified
			};
		}
	}
}
