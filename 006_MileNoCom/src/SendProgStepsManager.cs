using System;
using RalviTo.Repo.Access;
using Vec = MileNoCom.Enums;
using RalviTo.Model;
using vecSTGS;  
using vecSPS;
using RalviTo.Enums;


namespace MileNoCom
{
    /// <summary>
    /// Wraps the COM program step generators for a single unit, identified by its connection string
    /// and key.
    /// </summary>
    public class SendProgStepsManager : IDisposable
    {
        #region Constructors

        public SendProgStepsManager(string connectionString, int unitKey)
       {
           ConnectionString = connectionString;
           UnitKey = unitKey;
           using (var unitRepo = new UnitRepository(ConnectionString))
           {
               // A key with no matching unit gives UnitRID 0 rather than throwing; message steps
               // are then generated with RID 0.
               var unitModel = unitRepo.GetUnit(unitKey.ToString());
               UnitRID = unitModel == null ? 0 : unitModel.RID;
           }
       }

        #endregion

        #region events
        
        private readonly int UnitRID;
        private bool _isDisposed;
        private string _connectionString;
        private int _unitKey;

        #endregion

        #region Constants

        /// <summary>
        /// A record within the database that will not need to have its state modified
        /// </summary>
        public const short ExistingUnmodifiedRecord = 0;
        /// <summary>
        /// A new record within the database that will need its corresponding program steps generated
        /// </summary>
        public const short NewRecord = 1;
        /// <summary>
        /// An existing database record that has been modified and thus must have its unit buffer program steps updated.
        /// </summary>
        public const short UpdatedRecord = 2;
        /// <summary>
        /// A existing database record that has been marked for deletion.
        /// </summary>
        public const short SoftDeletedRecord = 3;

        #endregion

        #region Properties

        private string ConnectionString { get { return _connectionString; } set { _connectionString = value; } }

        private int UnitKey { get { return _unitKey; } set { _unitKey = value; } }

        #endregion

        #region Public  methods

        public void GenerateAlarmProgramSteps()
        {
                clsAlarmClass sendProgramSteps = new clsAlarmClass();
                sendProgramSteps.CreateProgramSteps(ConnectionString, UnitKey);
            
        }

        public void GenerateRelayProgramSteps()
        {
                clsRelaysClass sendProgramSteps = new clsRelaysClass();
                sendProgramSteps.GenerateRelayProgSteps(ConnectionString, UnitKey);
        }

        public void GenerateDoorProgramSteps()
        {
            clsSendProgStepsClass unitSendProgSteps = new clsSendProgStepsClass();
            unitSendProgSteps.GenerateDoorsProgStep(ConnectionString, UnitKey);
        }

        public void GenerateAccessoryModuleProgramSteps()
        {
                clsSendProgStepsClass unitSendProgSteps = new clsSendProgStepsClass();
                unitSendProgSteps.GenerateAccessoryModulesProgStep(ConnectionString, UnitKey);
        }

        /// <summary>
        /// Generates the directory code program steps for the specified directory code RID.
        /// </summary>
        /// <param name="directoryCodeRID">The directory code RID.</param>
        /// <param name="modified">The Modified flag on the database record.</param>
        /// <exception cref="System.ArgumentNullException">Modified flag cannot be null.</exception>
        public void GenerateDirectoryCodeProgramSteps(int directoryCodeRID, short? modified)
        {
            if (!modified.HasValue)
            {
                throw new ArgumentNullException(
                    "modified", "GenerateDirectoryCodeProgramSteps: Modified flag should not have a null value.");
            }

                clsSendProgStepsClass unitSendProgSteps = new clsSendProgStepsClass();
                // New and updated records both regenerate the same step.
                if (modified.Value == NewRecord)
                {
                    unitSendProgSteps.GenerateDirCodePrgStep(ConnectionString, UnitKey, directoryCodeRID);
                }
                else if (modified.Value == UpdatedRecord)
                {
                    unitSendProgSteps.GenerateDirCodePrgStep(ConnectionString, UnitKey, directoryCodeRID);
                }
                else if (modified.Value == SoftDeletedRecord)
                {
                    unitSendProgSteps.GenerateDeleteDirCodePrgStep(ConnectionString, UnitKey, directoryCodeRID);
                }
        }


        public void GenerateScheduleProgramSteps(int scheduleRid)
        {
                clsSendProgStepsClass unitSendProgSteps = new clsSendProgStepsClass();
                unitSendProgSteps.GenerateSchedulePrgStep(ConnectionString, UnitKey, scheduleRid);
        }


        /// <summary>
        /// Generates the unit defined welcome and instruction messages
        /// </summary>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="message">The message.</param>
        public void GenerateUnitMessageProgramSteps(MessageTypes messageType, string message)
        {
            clsSendProgStepsClass unitSendProgSteps = new clsSendProgStepsClass();
            short intError = 0;
            // A message type other than Welcome or Instruction generates no step.
            switch (messageType)
            {
                case MessageTypes.Welcome:
                    // The step type's enum value is cast to short for the COM call; 11 is passed
                    // unchanged. intError is filled by the component but not checked here.
                    unitSendProgSteps.GenerateProgramStep(ConnectionString, UnitRID, UnitKey, 11, (short)Vec.ProgramSteps.EditWelcomeMessage, message, false, ref intError);
                    break;
                case MessageTypes.Instruction:
                    unitSendProgSteps.GenerateProgramStep(ConnectionString, UnitRID, UnitKey, 11, (short)Vec.ProgramSteps.EditInstructionMessage, message, false, ref intError);
                    break;
            }
        }



        #endregion

        #region Disposable Implementation

        public void Dispose()
       {
           // Holds no unmanaged resources of its own; disposal only sets the flag.
           if (!_isDisposed)
           {
          
              _isDisposed = true;
           }
       }
        #endregion
    }
}
