using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using GarveVik.Models;
using MileNo.ViewModels;
using MileNo.ViewModels.Controls.Systems;

namespace MileNo.Messages
{
    /// <summary>
    /// Message to retrieve User Response
    /// </summary>
    public class GetUserResponseMessage : NotificationMessage
    {
        /// <summary>
        /// The question is also appended to the notification text, as in
        /// "GetUserResponseMessage:Save changes?". A null question leaves just the prefix.
        /// </summary>
        private string _question;
        /// <summary>
        /// Gets or sets the question.
        /// </summary>
        /// <value>The question.</value>
        public string Question { get { return _question; } set { _question = value; } }

        private MessageBoxButton _buttons;
        /// <summary>
        /// Gets or sets the buttons.
        /// </summary>
        /// <value>The buttons.</value>
        public MessageBoxButton Buttons { get { return _buttons; } set { _buttons = value; } }

        /// <summary>
        /// Stays MessageBoxResult.None until a recipient sets it. Send delivers synchronously, so
        /// the sender can read the answer once Send returns.
        /// </summary>
        private MessageBoxResult _response;
        /// <summary>
        /// Gets or sets the user response.
        /// </summary>
        /// <value>The user response.</value>
        public MessageBoxResult UserResponse { get { return _response; } set { _response = value; } }

        /// <summary>
        /// initializes an instance of get user response message
        /// </summary>
        public GetUserResponseMessage(string question, MessageBoxButton buttons)
            : base("GetUserResponseMessage:" + question)
        {
            Question = question;
            Buttons = buttons;
        }
    }

    /// <summary>
    /// Message to notify selection changes in the Access systems lists
    /// </summary>
    public class AccessSystemSelectionChanged : NotificationMessage
    {
        /// <summary>
        /// Null means no selection, and the notification text then ends in "None" instead of the
        /// system name.
        /// </summary>
        private AccessSystemViewModel _selectedAccessSystem;
        /// <summary>
        /// SelectedAccessSystem
        /// </summary>
        public AccessSystemViewModel SelectedAccessSystem { get { return _selectedAccessSystem; } set { _selectedAccessSystem = value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessSystemSelectionChanged"/> class.
        /// </summary>
        /// <param name="accessSystem">Selected Access System</param>
        public AccessSystemSelectionChanged(AccessSystemViewModel accessSystem)
            : base("AccessSystemSelectionChanged:" + (accessSystem == null ? "None" : accessSystem.AccessSystemName))
        {
            SelectedAccessSystem = accessSystem;
        }
    }

    /// <summary>
    /// Message to notify changes in the DeviceViewModel Lists
    /// </summary>
    public class DeviceListChangedMessage : NotificationMessage
    {
        /// <summary>
        /// The sender's collection instance itself is carried, so recipients see any later changes
        /// made to it.
        /// </summary>
        private ObservableCollection<DeviceConfigurationViewModel> _devices;
        /// <summary>
        /// Devices
        /// </summary>
        public ObservableCollection<DeviceConfigurationViewModel> Devices { get { return _devices; } set { _devices = value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceListChangedMessage"/> class.
        /// </summary>
        /// <param name="devices">Devices</param>
        public DeviceListChangedMessage(ObservableCollection<DeviceConfigurationViewModel> devices)
            : base("DeviceListChanged")
        {
            Devices = devices;
        }
    }

    /// <summary>
    /// Message to notify the Facility Tab that its MyFacility property has changed.
    /// </summary>
    public class SelectedFacilityChanged : NotificationMessage
    {
        public SelectedFacilityChanged()
            : base("SelectedFacilityChanged")
        { }
    }

    /// <summary>
    /// Message for the login controller.
    /// </summary>
    public class LoginMessage : NotificationMessage
    {
        /// <summary>
        /// The notification text is the caller's string unchanged, with no prefix.
        /// </summary>
        public LoginMessage(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// Message to notify changes in device slot setup
    /// </summary>
    public class DeviceSetupChangedMessage : NotificationMessage
    {
        /// <summary>
        /// Carries the sender's setup instance itself, so recipients work on the same object.
        /// </summary>
        private DeviceSlotsControlViewModel _setup;
        /// <summary>
        /// SlotSetup
        /// </summary>
        public DeviceSlotsControlViewModel SlotSetup { get { return _setup; } set { _setup = value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceSetupChangedMessage"/> class.
        /// </summary>
        /// <param name="setup">Device slots setup</param>
        public DeviceSetupChangedMessage(DeviceSlotsControlViewModel setup)
            : base("DeviceSetupChanged")
        {
            SlotSetup = setup;
        }
    }
}
