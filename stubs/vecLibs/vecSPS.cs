// Stand-in for the maker's vecSPS COM library (door, accessory module, directory code, schedule
// and message program steps); see ProgramStepLog.cs.
using vecLibs;

namespace vecSPS
{
    public class clsSendProgStepsClass
    {
        public void GenerateDoorsProgStep(string connectionString, int unitKey)
        {
            ProgramStepLog.RecordAll(connectionString, unitKey, 6, "Doors");
        }

        public void GenerateAccessoryModulesProgStep(string connectionString, int unitKey)
        {
            ProgramStepLog.RecordAll(connectionString, unitKey, 9, "AccessoryModules");
        }

        public void GenerateDirCodePrgStep(string connectionString, int unitKey, int directoryCodeRID)
        {
            ProgramStepLog.Record(connectionString, unitKey, 10, directoryCodeRID, ProgramStepLog.Add);
        }

        public void GenerateDeleteDirCodePrgStep(string connectionString, int unitKey, int directoryCodeRID)
        {
            ProgramStepLog.Record(connectionString, unitKey, 10, directoryCodeRID, ProgramStepLog.Delete);
        }

        public void GenerateSchedulePrgStep(string connectionString, int unitKey, int scheduleRid)
        {
            ProgramStepLog.Record(connectionString, unitKey, 3, scheduleRid, ProgramStepLog.Add);
        }

        /// <summary>Records one step of the given type; a failure is reported through intError.</summary>
        public void GenerateProgramStep(string connectionString, int unitRID, int unitKey, int tableNo, short stepType, string step, bool delete, ref short intError)
        {
            try
            {
                ProgramStepLog.Record(connectionString, unitKey, tableNo, unitRID, delete ? ProgramStepLog.Delete : ProgramStepLog.Add, stepType, step);
                intError = 0;
            }
            catch (System.Data.SQLite.SQLiteException)
            {
                intError = 1;
            }
        }
    }
}
