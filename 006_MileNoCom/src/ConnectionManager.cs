using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using MileNoCom.Events;
using MileNoCom.Messages;
using MileNoCom.Models;
using Convert = System.Convert;

namespace MileNoCom
{
    /// <summary>
    /// Manages connections to a mileNo device.
    /// </summary>
    public partial class ConnectionManager : IDisposable
    {
        #region Constructors and Disposable Implementation
        /// <summary>
        /// Invokes the initialize method.
        /// </summary>
        public ConnectionManager()
        {
            // Initialize is defined in another part of this partial class; it is expected to
            // create the connection object and hook its events before any public method is called.
            Initialize();
        }

        #endregion

        #region events
        
        /// <summary>
        /// Guards Dispose so that unhooking events and disposing the worker happen at most once.
        /// </summary>
        private bool _isDisposed;
        /// <summary>
        /// A fresh worker is created for each operation by ResetBackgroundWorker, so this is null
        /// until the first send.
        /// </summary>
        private BackgroundWorker _worker;

        #endregion

        #region Event Handling
        // Event that forwards a message to the listener in the ViewModel.
        /// <summary>
        /// AcceesManager ViewModel attaches to this event in the AccessCommViewModel via the ConnectionManager.
        /// </summary>
        public EventHandler<ProgressMessageArgs> ProgressMessageRecieved;
        /// <summary>
        /// AcceesManager ViewModel attaches to this event in the AccessCommViewModel via the ConnectionManager.
        /// </summary>
        public EventHandler<DebugMessageArgs> DebugMessageRecieved;
        /// <summary>
        /// AcceesManager ViewModel attaches to this event in the AccessCommViewModel via the ConnectionManager.
        /// </summary>
        public EventHandler<StatusMessageArgs> StatusMessageRecieved;
        /// <summary>
        /// AcceesManager ViewModel attaches to this event in the AccessCommViewModel via the ConnectionManager.
        /// </summary>
        public EventHandler<DoorStatusMessageArgs> DoorStatusMessageRecieved;
        /// <summary>
        /// AcceesManager ViewModel attaches to this event in the AccessCommViewModel via the ConnectionManager.
        /// </summary>
        public EventHandler<TransferExceptionArgs> OperationExceptionMessageRecieved;
        /// <summary>
        /// AcceesManager ViewModel attaches to this event in the AccessCommViewModel via the ConnectionManager.
        /// </summary>
        public EventHandler OperationComplete;
        /// <summary>
        /// AcceesManager ViewModel attaches to this event in the AccessCommViewModel via the ConnectionManager.
        /// </summary>
        public EventHandler<GetUserResponseMessageArgs> GetUserResponse;

        // Generic way to forward any event with any type of argument.
        /// <summary>
        /// Raises the given event with its arguments on the application's dispatcher.
        /// </summary>
        /// <typeparam name="T">Type of the event arguments.</typeparam>
        /// <param name="theEvent">The event to raise.</param>
        /// <param name="args">The event arguments.</param>
        private void DispatchMessage<T>(EventHandler<T> theEvent, T args) where T : EventArgs
        {
            // BeginInvoke queues the handler on the UI thread and returns at once, so the caller
            // continues without waiting for listeners. Send priority places these messages ahead
            // of normal-priority work such as the completion notice.
            Application.Current.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Send,
                new Action(() => {
                    // The handler is checked inside the lambda, so an event with no subscribers is
                    // skipped without an exception.
                    if (theEvent != null) theEvent(this, args);
                }));
        }

        /// <summary>
        /// Its callbacks arrive on the worker thread during a send, which is why every handler
        /// below marshals to the dispatcher.
        /// </summary>
        private braneTia.ExternalConnectionClass _connectionClass = null;

        /// <summary>
        /// The COM component reads the response through the ref parameter after this returns, so
        /// the prompt has to finish before the method exits.
        /// </summary>
        private void _connectionClass_GetUserResponse(string message, ref short response)
        {
            GetUserResponseMessageArgs args = new GetUserResponseMessageArgs(message);

            // Invoke, not BeginInvoke, blocks the worker thread until the UI handler has set
            // UserResponse; with BeginInvoke the response would be read before the user answered.
            Application.Current.Dispatcher.Invoke(
                System.Windows.Threading.DispatcherPriority.Send,
                new Action(() => {
                    if (this.GetUserResponse != null)
                    {                    
                        this.GetUserResponse(this, args);
                    }
                }));

            // If nobody handles the prompt, this stays at the default 0 set in
            // GetUserResponseMessageArgs.
            response = args.UserResponse;
        
        }

        private void _connectionClass_StatusMessage(string message)
        {
            this.DispatchMessage<StatusMessageArgs>(StatusMessageRecieved, new StatusMessageArgs(message));
        }

        private void _connectionClass_DebugMessage(string message)
        {
            this.DispatchMessage<DebugMessageArgs>(DebugMessageRecieved, new DebugMessageArgs(message));
        }

        private void _connectionClass_ProgressMessage(string message)
        {
            this.DispatchMessage<ProgressMessageArgs>(ProgressMessageRecieved, new ProgressMessageArgs(message));
        }

        /// <summary>
        /// The error number travels with the message so listeners can tell the failures apart.
        /// </summary>
        private void _connectionClass_ErrorMessage(int errorNumber, string message)
        {
            this.DispatchMessage<TransferExceptionArgs>(OperationExceptionMessageRecieved, new TransferExceptionArgs(message, errorNumber));
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Normal priority runs after any Send-priority progress or status messages already
            // queued, so listeners see completion last.
            Application.Current.Dispatcher.BeginInvoke(
              System.Windows.Threading.DispatcherPriority.Normal,
              new Action(() => {
                  // A failed operation is reported before completion, since the listeners let go of
                  // the manager on completion; Result must not be read then, as it would throw.
                  if (e.Error != null && OperationExceptionMessageRecieved != null)
                      OperationExceptionMessageRecieved(this, new TransferExceptionArgs(e.Error.Message, System.Runtime.InteropServices.Marshal.GetHRForException(e.Error)));
                  // Raised for every operation, including a data retrieval that sets no Result.
                  if (OperationComplete != null) OperationComplete(this, null);
                  // Result is null when only transactions or received data were requested, or when
                  // the argument was of neither known type; no messenger notice is sent in that
                  // case.
                  if (e.Error == null && e.Result != null)
                  {
                      MileNoCom.Enums.SentDataType sentType = (MileNoCom.Enums.SentDataType)e.Result;
                      // Notify Listers that operation has been completed.
                      Messenger.Default.Send<SendOperationPerformedMessage>(new SendOperationPerformedMessage(sentType));

                  }
              }));
        }

        /// <summary>
        /// Runs on the worker thread. The argument's runtime type selects the operation:
        /// SendDataArgs means a data transfer, SendControlPanelCommandArgs means a door command.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            SendDataArgs args = e.Argument as SendDataArgs;
            if (args != null)
            {
                this.SendDataToDevice(args.UnitKey, args.ConnectionString, args.SendConfig, args.SendTenantInfo, args.GetTransactions,args.ReceiveConfig,args.ReceiveTenantInfo, args.ResetUnitBuffer);
                // Only sends that generate program steps report ProgramSteps; pure receives leave
                // Result null.
                if (args.SendConfig || args.SendTenantInfo)
                {
                    e.Result = Enums.SentDataType.ProgramSteps; //program steps were sent
                }
            }
            else
            { // Control Panel Command Sent
                SendControlPanelCommandArgs cpArgs = e.Argument as SendControlPanelCommandArgs;
                if (cpArgs != null)
                {
                    //then consider this to be a control panel command.
                    SendControlPanelCommand(cpArgs.ConnectionString, cpArgs.UnitKey, cpArgs.LatchDoor, cpArgs.ReleaseDoor,cpArgs.DoorNumber);
                    // Set after the command returns, so any exception from the COM call leaves
                    // Result unset and surfaces in RunWorkerCompleted's Error.
                    e.Result = Enums.SentDataType.ControlPanelCommand; //control panel command
                }


            }

        }

        /// <summary>
        /// Sends the latch or release command, then reads the four door latch labels back from the
        /// component's control panel form and reports them.
        /// </summary>
        private void SendControlPanelCommand(string connectionString, string unitKey, bool latchDoor,
                                             bool releaseDoor, int doorNumber)
        {
            // Convert.ToInt16 throws OverflowException for door numbers outside the short range.
            _connectionClass.SendControlPanelCommand(connectionString, unitKey, latchDoor, releaseDoor,
                                                    System.Convert.ToInt16(doorNumber));
            // A failed cast throws rather than yielding null, so the null check only covers an
            // unset form.
            braneTia.ExternalConnectionControl control = (braneTia.ExternalConnectionControl)_connectionClass.mobjForm;
            if (control != null)
            {
                braneTia.clsControlPanel panel = (braneTia.clsControlPanel)control.mobjControlPanel;
                if (panel != null)
                {
                    //ConnectionManager interfaces with the COM component and forwards messages to the 
                    //the appropriate View Models
                    var door1 = panel.lblDoorLatch1;
                    var door2 = panel.lblDoorLatch2;
                    var door3 = panel.lblDoorLatch3;
                    var door4 = panel.lblDoorLatch4;
                    //Dispatch message to badgereader controls on the Access Manager Tab.
                    this.DispatchMessage(DoorStatusMessageRecieved, new DoorStatusMessageArgs(Convert.ToString(panel.lblDoorLatch1), 1));
                    this.DispatchMessage(DoorStatusMessageRecieved, new DoorStatusMessageArgs(Convert.ToString(panel.lblDoorLatch2), 2));
                    this.DispatchMessage(DoorStatusMessageRecieved, new DoorStatusMessageArgs(Convert.ToString(panel.lblDoorLatch3), 3));
                    this.DispatchMessage(DoorStatusMessageRecieved, new DoorStatusMessageArgs(Convert.ToString(panel.lblDoorLatch4), 4));
                    //log messages for the Control Panel section on on the Access Manager tab.
                    this.DispatchMessage(ProgressMessageRecieved, new ProgressMessageArgs("Door Latch 4=" + door4));
                    this.DispatchMessage(ProgressMessageRecieved, new ProgressMessageArgs("Door Latch 3=" + door3));
                    this.DispatchMessage(ProgressMessageRecieved, new ProgressMessageArgs("Door Latch 2=" + door2));
                    this.DispatchMessage(ProgressMessageRecieved, new ProgressMessageArgs("Door Latch 1=" + door1));
                }
            }
        }



        #endregion

        #region Public methods

        /// <summary>
        /// Signals the COM component that the user cancelled the current operation.
        /// </summary>
        public void Cancel()
        {
            // The flag is only read by the component during its operation; this does not stop the
            // worker directly.
            _connectionClass.UserCancelled = true;
        }

        /// <summary>
        /// Performs the data operation specified in the SendDataArgs
        /// </summary>
        public void SendDataToDeviceAsync(string unitKey, string connectionString, bool sendConfig,
                                          bool sendTenantInfo, bool getTransactions, bool receiveConfig,
                                          bool receiveTenantInfo, bool resetUnitBuffer)
        {
            // Throws if a previous operation is still running, so only one transfer or command
            // runs at a time per manager.
            ResetBackgroundWorker();
            SendDataArgs args = new SendDataArgs()
            {
                UnitKey = unitKey,
                ConnectionString = connectionString,
                SendConfig = sendConfig,
                SendTenantInfo = sendTenantInfo,
                GetTransactions = getTransactions,
                ReceiveConfig = receiveConfig,
                ReceiveTenantInfo = receiveTenantInfo,
                ResetUnitBuffer = resetUnitBuffer
            };
            // Returns immediately; completion is reported through OperationComplete and the
            // messenger.
            _worker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Performs a more complicated operation to ensure that a control panel command is sent asynchronously.
        /// </summary>
        public void SendControlPanelCommandAsync(string unitKey, string connectionString, bool latchDoor,
                                                 bool releaseDoor, int doorNumber)
        {
            // Shares the same single worker with data sends, so a door command cannot overlap a
            // transfer.
            ResetBackgroundWorker();
            SendControlPanelCommandArgs args = new SendControlPanelCommandArgs()
            {
                UnitKey = unitKey,
                ConnectionString = connectionString,
                LatchDoor = latchDoor,
                ReleaseDoor = releaseDoor,
                DoorNumber = doorNumber
            };
            _worker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Resets the background worker for either control panel or send data to unit functions.
        /// </summary>
        /// <exception cref="InvalidOperationException">An invalid operation exception is thrown when the worker is still busy with a previous operation</exception>
        private void ResetBackgroundWorker()
        {

            // Handlers are removed before disposal so the old worker holds no reference back to
            // this manager.
            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    // Checked before any state change, so a rejected call leaves the running
                    // worker untouched.
                    throw new InvalidOperationException("The background worker is busy processing a previous operation.");
                }
                _worker.DoWork -= _worker_DoWork;
                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                _worker.Dispose();
            }
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }

        /// <summary>
        /// Sends data or information request to device synchronously.
        /// </summary>
        /// <param name="unitKey">Unit KEY.</param>
        /// <param name="adodbConnection">The ADODB connection string.</param>
        /// <param name="sendConfig">If set to <c>true</c> [send configuration].</param>
        /// <param name="sendTenantInfo">if set to <c>true</c> [send tenant information].</param>
        /// <param name="getTransactions">if set to <c>true</c> [get transactions].</param>
        /// <param name="receiveConfig">if set to <c>true</c> [receive configuration].</param>
        /// <param name="receiveTenantInfo">if set to <c>true</c> [receive tenant information].</param>
        /// <param name="resetUnitBuffer">if set to <c>true</c> [reset unit buffer].</param>
        /// <remarks>This should work synchronously even when dealing with user responses since this is invoked by a background worker from this class.</remarks>
        public void SendDataToDevice(string unitKey, string adodbConnection, bool sendConfig, bool sendTenantInfo, bool getTransactions, bool receiveConfig, bool receiveTenantInfo, bool resetUnitBuffer)
        {
                // The component's parameter order puts receiveTenantInfo before receiveConfig,
                // unlike this method's own order.
                _connectionClass.SendDataToUnit(adodbConnection, unitKey, sendConfig, sendTenantInfo, getTransactions, receiveTenantInfo, receiveConfig, resetUnitBuffer);
        }

        /// <summary>
        /// Gets the connection sets.
        /// </summary>
        /// <returns>a list of connection sets</returns>
        public IEnumerable<ConnectionSet> GetConnectionSets()
        {
            List<ConnectionSet> connectionSets = new List<ConnectionSet>();
            // The component is created by ProgID late-bound here, independently of
            // _connectionClass.
            Type poConnection = Type.GetTypeFromProgID("braneTia.ExternalConnection");
            var objBraneTia = Activator.CreateInstance(poConnection);
            //Get a trimmed down list of connection sets
            Hashtable connectionSetList = (Hashtable)poConnection.InvokeMember("GetConnectionSets", System.Reflection.BindingFlags.InvokeMethod, null, objBraneTia, null);
            int iCount = 0;
            // Steps by eight per set; for 16 entries the loop runs twice, reading keys "1.x" then
            // "2.x".
            for (int i = 0; i < connectionSetList.Count; i = i + 8)
            {
                ConnectionSet connectionSet = new ConnectionSet();
                iCount = iCount + 1;
                // Concatenating with "" turns a missing key's null into an empty string instead of
                // throwing.
                connectionSet.Name = connectionSetList[iCount + "." + 1] + "" + " " + System.Environment.MachineName ;
                connectionSet.ConnectTypeDisp = connectionSetList[iCount + "." + 2] + "";
                connectionSet.ConnectType = connectionSetList[iCount + "." + 3] + "";
                connectionSet.ConnectSetType = connectionSetList[iCount + "." + 4] + "";
                connectionSet.PortName = connectionSetList[iCount + "." + 5] + "";
                connectionSet.PortNumber = connectionSetList[iCount + "." + 6] + "";
                connectionSet.ModelName = connectionSetList[iCount + "." + 7] + "";
                connectionSet.Speed = connectionSetList[iCount + "." + 8] + "";                 
                connectionSets.Add(connectionSet);
            }
            return connectionSets;
        }

        #endregion

        #region Disposable Implementation
        /// <summary>
        /// Should allow the window manager to dispose its resources and then the objeect.
        /// </summary>
        public void Dispose()
        {
            if (!_isDisposed)
            {
                UnhookEvents();

                if (_worker != null)
                {
                    // A busy worker is disposed anyway; the running operation is not cancelled or
                    // awaited.
                    if (_worker.IsBusy)
                    {
                    }
                    _worker.Dispose();
                    _worker = null;
                }
                _isDisposed = true;
            }
        }

        #endregion
    }
}
