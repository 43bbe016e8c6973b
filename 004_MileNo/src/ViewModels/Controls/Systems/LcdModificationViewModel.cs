/*
 * Edits the four-line text of one LCD message type for the access system selected in the main
 * window. The constructor points the data provider at the selected facility's database and
 * re-points it when a facility-change message arrives. Changing SelectedMessageType reloads Rows:
 * the stored message is split on '|' into lines, or the defaults are loaded when the stored record
 * asks for them. For the Welcome type, fixed lines are forced in and marked disabled.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Linq;
using MileNo.Messages;
using MileNo.Providers;
using MileNo.Views.Dialogs;
using RalviTo.Enums;
using RalviTo.Model;

namespace MileNo.ViewModels.Controls.Systems
{
	public class LcdModificationViewModel : ViewModelBaseOverride
	{
		private const int MaxCharsPerLine = 20;
		private const int NumberOfLines = 4;

		private readonly AccessSystemProvider _db;
		private readonly MainWindowViewModel _mw;
		private bool _useDefault;
		/// <summary>
		/// Starts at MaxCharsPerLine, 20; nothing in this class changes it afterwards.
		/// </summary>
		private int _columns = MaxCharsPerLine;
		private List<TextViewModel> _rows;

		private RalviTo.Enums.MessageTypes _selectedMessageType = RalviTo.Enums.MessageTypes.Welcome;



		public LcdModificationViewModel()
		{
			_db = new AccessSystemProvider();
			_mw = CommonServiceLocator.ServiceLocator.Current.GetInstance<MainWindowViewModel>();
			SetDataProviderConnection();
			// Only the database path is updated on a facility change; Rows are not reloaded here.
			Messenger.Default.Register<SelectedFacilityChanged>(this, (e) =>
			{
				SetDataProviderConnection();
			});

			this.HelpCommand = new RelayCommand(HelpCommand_Execute);
		}
		private RelayCommand _helpCommand;
		public RelayCommand HelpCommand
		{
			get { return _helpCommand; }
			set { if (_helpCommand == value) { return; } _helpCommand = value; RaisePropertyChanged(); }
		}
		/// <summary>
		/// Only an actual change does anything. Switching to true replaces Rows with the default
		/// message, while switching to false leaves Rows as they are.
		/// </summary>
		public bool UseDefault
		{
			get
			{
				return _useDefault;
			}
			set
			{
				if (_useDefault != value)
				{
					_useDefault = value;
					if (_useDefault)
					{
						LoadDefaults();
					}
					RaisePropertyChanged();
				}
			}
		}

		public int Columns
		{
			get
			{
				return _columns;
			}
			set
			{
				if (_columns != value)
				{
					_columns = value;
					RaisePropertyChanged();
				}
			}
		}

		public List<TextViewModel> Rows
		{
			get
			{
				return _rows;
			}
			set
			{
				if (_rows != value)
				{
					_rows = value;
					RaisePropertyChanged();
				}
			}
		}

		public RalviTo.Enums.MessageTypes SelectedMessageType
		{
			get
			{
				return _selectedMessageType;
			}
			set
			{
				if (_selectedMessageType != value)
				{
					_selectedMessageType = value;
					LoadRows();
					RaisePropertyChanged();
				}
			}
		}

		public int LineWidth
		{
			get
			{
				// 820.0 / 4 is exactly 205, so Ceiling leaves the value unchanged.
				return (int)Math.Ceiling(820.0 / NumberOfLines);
			}
		}



		/// <summary>
		/// Null when no facility or access system is selected; otherwise Unitkey is parsed with
		/// int.Parse, which throws on text that is not a whole number.
		/// </summary>
		public int? SelectedUnitKey
		{
			get
			{
				int? key = null;
				if (_mw.SelectedFacility != null && _mw.SelectedFacility.SelectedAccessSystem != null)
				{
					key = int.Parse(_mw.SelectedFacility.SelectedAccessSystem.Unitkey);
				}
				return key;
			}
		}

		public void LoadDefaults()
		{
			BuildRows(_db.GetDefaultUnitMessage(SelectedMessageType));
		}

		public void LoadRows()
		{
			// Resetting first makes the next assignment a real change when the stored value is
			// true, so the setter runs LoadDefaults.
			UseDefault = false;
			// When no record is stored, a fresh UnitMessage stands in for it.
			var unitMessage = _db.GetUnitMessages(SelectedUnitKey, SelectedMessageType).DefaultIfEmpty(new UnitMessage()).First();
			UseDefault = unitMessage.UseDefaults;
			if (!unitMessage.UseDefaults)
			{
				BuildRows(unitMessage.Message);
			}
		}

		private void BuildRows(string message)
		{
			// Padding with four empty strings guarantees at least four rows even for a null or
			// empty message.
			var messageParts = (message ?? string.Empty).Split('|').Concat(Enumerable.Repeat(string.Empty, NumberOfLines));
			Rows = messageParts.Select(r => new TextViewModel() { Text = r }).ToList();
			for (var lineIndex = 0; lineIndex < NumberOfLines; lineIndex++)
			{
				var lineNumber = lineIndex + 1;
				var forcedTextForLine = ForcedMessageLine(SelectedMessageType, lineNumber);
				if (!string.IsNullOrEmpty(forcedTextForLine))
				{
					// Inserting pushes the stored lines down instead of replacing them. For a
					// Welcome message "A|B|C", the rows become the date, WELCOME, A, B, so C is
					// dropped.
					Rows.Insert(lineIndex, new TextViewModel() { Text = forcedTextForLine, IsDisabled = true });
				}
			}
			// Cuts the list back to four rows, removing the padding and any lines pushed out by
			// forced rows.
			Rows = Rows.Take(NumberOfLines).ToList();
		}

		private void HelpCommand_Execute()
		{
			MileNo.Views.Dialogs.HelpWindow window = new MileNo.Views.Dialogs.HelpWindow();
			MileNo.ViewModels.HelpWindowViewModel vm = new HelpWindowViewModel();
			window.DataContext = vm;

			vm.Message = "Use this screen to configure the different messages that will appear on your device. Add spaces to the beginning of each line to center your content. The borders of each line will help to accurately center each line.";

			var showHelpWindow = new MileNo.Messages.ShowDialogWindowOnMainWindowMessage(window);
			
			Messenger.Default.Send(showHelpWindow);
		}
		

		private void SetDataProviderConnection()
		{
			if (_mw.SelectedFacility != null)
			{
				_db.DatabasePath = _mw.SelectedFacility.DatabasePath;
			}
		}
		private string ForcedMessageLine(RalviTo.Enums.MessageTypes messageType, int lineNumber)
		{
			if (messageType == RalviTo.Enums.MessageTypes.Welcome)
			{
				// Shows the current local time as abbreviated month, two-digit day, four-digit
				// year, then 12-hour time followed by the AM/PM designator with no space.
				if (lineNumber == 1) { return DateTime.Now.ToString("MMM dd, yyyy hh:mmtt"); }
				if (lineNumber == 2) { return "       WELCOME"; }
			}
			// Other message types have no forced lines, so every row stays editable.
			return null;
		}
	}
}
