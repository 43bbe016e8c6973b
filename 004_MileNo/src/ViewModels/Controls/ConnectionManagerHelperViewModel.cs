/*
 * Runs one MileNoCom.ConnectionManager operation at a time and forwards its events to callbacks
 * supplied by the owning view model. SendControlPanelCommand and SendToDevice first tear down any
 * earlier manager, create a new one, subscribe to its seven events, build a Jet connection string
 * from the database path and start the async call. Progress, error and debug messages pass through
 * AddToMessageText, which adds a trailing newline before handing them on. Status and door-status
 * messages go to their own callbacks, which may be null. On OperationComplete the manager is
 * unsubscribed and disposed before the completion callback runs, and CancelledFromModal asks a
 * live manager to cancel.
 */
using GalaSoft.MvvmLight;
using System.Windows;
using MileNoCom.Events;
using System;
using RalviTo.Utilities;
using MileNoCom;
using MileNo.Views;
using System.Linq;
using GarveVik.Services.Interfaces;
using MileNo.Enums;

namespace MileNo.ViewModels.Controls
{
    public class ConnectionManagerHelperViewModel : ViewModelBaseOverride
    {
        private MileNoCom.ConnectionManager _connectionManager;
        /// <summary>
        /// This overload also takes a door-status callback; without it door-status messages are
        /// dropped because setDoorStatus stays null.
        /// </summary>
        public ConnectionManagerHelperViewModel(Action<string, int> setDoorStatusMethod, Action<string> addToMessageTextMethod, Action<string> setStatusMethod, Action operationCompletedMethod)
            : this(addToMessageTextMethod, setStatusMethod, operationCompletedMethod)
        {
            setDoorStatus = setDoorStatusMethod;
        }

        public ConnectionManagerHelperViewModel(Action<string> addToMessageTextMethod, Action<string> setStatusMethod, Action operationCompletedMethod)
        {
            addToMessageText = addToMessageTextMethod;
            setStatus = setStatusMethod;
            operationCompleted = operationCompletedMethod;

        }

        /// <summary>
        /// A write-only property that replaces the door-status callback after construction; the
        /// next door-status message uses the new value.
        /// </summary>
        public Action<string, int> SetDoorStatus
        {
            set { if (setDoorStatus == value) { return; } setDoorStatus = value; RaisePropertyChanged("SetDoorStatus"); }
        }

        /// <summary>
        /// Sends a latch or release command for a door to a control panel.
        /// </summary>
        public void SendControlPanelCommand(string unitKey, string databasePath, bool latchDoor, bool releaseDoor, int doorNumber)
        {
            // Setting up again for each send means a new call discards any manager left from an
            // earlier call, along with its event subscriptions.
            SetupConnectionManager();
            var jetConnectionString = DatabaseHelper.JetConnectionString(databasePath);
            _connectionManager.SendControlPanelCommandAsync(unitKey, jetConnectionString, latchDoor, releaseDoor, doorNumber);
        }

        /// <summary>
        /// Sends a request to send data to a control panel from value in the sendData collections.
        /// </summary>
        public void SendToDevice(string unitKey, string databasePath, bool sendConfig, bool sendTenantInfo, bool getTransactions, bool receiveConfig, bool receiveTenantInfo, bool resetUnitBuffer)
        {
            SetupConnectionManager();
            var jetConnectionString = DatabaseHelper.JetConnectionString(databasePath);
            _connectionManager.SendDataToDeviceAsync(unitKey, jetConnectionString, sendConfig, sendTenantInfo,
                getTransactions, receiveConfig, receiveTenantInfo, resetUnitBuffer);
        }

        /// <summary>
        /// Releasing first keeps at most one manager subscribed, so a replaced manager can no
        /// longer push messages into these handlers.
        /// </summary>
        private void SetupConnectionManager()
        {
            ReleaseConnectionManager();
            _connectionManager = new MileNoCom.ConnectionManager();
            _connectionManager.ProgressMessageRecieved += ConnectionManager_ProgressMessageReceived;
            _connectionManager.OperationExceptionMessageRecieved += ConnectionManager_TransferExceptionMessageRecieved;
            _connectionManager.DebugMessageRecieved += ConnectionManager_DebugMessageReceived;
            _connectionManager.StatusMessageRecieved += ConnectionManager_StatusMessageReceived;
            _connectionManager.OperationComplete += ConnectionManager_OperationComplete;
            _connectionManager.GetUserResponse += ConnectionManager_GetUserResponse;
            _connectionManager.DoorStatusMessageRecieved += ConnectionManager_DoorStatusMessageReceived;
        }
        
        /// <summary>
        /// Release runs before the callback, so the owner sees _connectionManager already null, and
        /// a later CancelledFromModal does nothing.
        /// </summary>
        private void ConnectionManager_OperationComplete(object sender, EventArgs args)
        {
            ReleaseConnectionManager();
            operationCompleted();
        }

        /// <summary>
        /// Handlers are removed before Dispose, so nothing raised during disposal reaches them. The
        /// null check makes repeated calls harmless.
        /// </summary>
        private void ReleaseConnectionManager()
        {
            if (_connectionManager != null)
            {
                _connectionManager.ProgressMessageRecieved -= ConnectionManager_ProgressMessageReceived;
                _connectionManager.OperationExceptionMessageRecieved -= ConnectionManager_TransferExceptionMessageRecieved;
                _connectionManager.DebugMessageRecieved -= ConnectionManager_DebugMessageReceived;
                _connectionManager.StatusMessageRecieved -= ConnectionManager_StatusMessageReceived;
                _connectionManager.OperationComplete -= ConnectionManager_OperationComplete;
                _connectionManager.GetUserResponse -= ConnectionManager_GetUserResponse;
                _connectionManager.DoorStatusMessageRecieved -= ConnectionManager_DoorStatusMessageReceived;
                _connectionManager.Dispose();
                _connectionManager = null;
            }
        }

        /// <summary>
        /// Blocks on a modal OK/Cancel box owned by the main window, and First throws if no
        /// MainWindow is open. Only OK writes UserResponse; after Cancel the args keep whatever
        /// value the manager put there.
        /// </summary>
        private void ConnectionManager_GetUserResponse(object sender, GetUserResponseMessageArgs args)
        {
            var mainWindow = Application.Current.Windows.OfType<Window>().First(x => x.GetType() == typeof(MainWindow));
            var result = MessageBox.Show(mainWindow, args.Message, "Response Required", MessageBoxButton.OKCancel);
            if (result == MessageBoxResult.OK) { args.UserResponse = (short)eResponse.OK; }
        }

        private void ConnectionManager_DoorStatusMessageReceived(object sender, DoorStatusMessageArgs args)
        {
            if (setDoorStatus != null)
            {
                setDoorStatus(args.Message, args.DoorNumber);
            }
        }

        private void ConnectionManager_StatusMessageReceived(object sender, StatusMessageArgs args)
        {
            if (setStatus != null)
            {
                setStatus(args.Message);
            }
        }

        /// <summary>
        /// Debug output reaches the message text only while a debugger is attached, indented and
        /// labelled DEBUG.
        /// </summary>
        private void ConnectionManager_DebugMessageReceived(object sender, DebugMessageArgs args)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                AddToMessageText("     DEBUG: " + args.Message);
            }
        }

        private void ConnectionManager_ProgressMessageReceived(object sender, ProgressMessageArgs args)
        {
            AddToMessageText(args.Message);
        }

        private void ConnectionManager_TransferExceptionMessageRecieved(object sender, TransferExceptionArgs args)
        {
            AddToMessageText("ERROR: " + args.ErrorNumber + " - " + args.Message);
        }

        /// <summary>
        /// Adds a newline only when one is missing, so "Done" becomes "Done" plus
        /// Environment.NewLine, while text already ending in one passes unchanged.
        /// </summary>
        private void AddToMessageText(string message)
        {
            if (!message.EndsWith(Environment.NewLine)) message += Environment.NewLine;
            if (addToMessageText != null)
            {
                addToMessageText(message);
            }
        }

        public void CancelledFromModal()
        {
            if(_connectionManager != null)
            {
                _connectionManager.Cancel();
            }
        }


        /// <summary>
        /// These callbacks are fixed at construction; only the door-status callback can change
        /// later.
        /// </summary>
        private readonly Action<string> addToMessageText;
        private readonly Action<string> setStatus;
        private readonly Action operationCompleted;
        private Action<string, int> setDoorStatus;
    }
}
