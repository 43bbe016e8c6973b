// Stand-in for the maker's vecSTGS COM library (alarm and relay program steps); see ProgramStepLog.cs.
using vecLibs;

namespace vecSTGS
{
    public class clsAlarmClass
    {
        public void CreateProgramSteps(string connectionString, int unitKey)
        {
            ProgramStepLog.RecordAll(connectionString, unitKey, 5, "Alarm");
        }
    }

    public class clsRelaysClass
    {
        public void GenerateRelayProgSteps(string connectionString, int unitKey)
        {
            ProgramStepLog.RecordAll(connectionString, unitKey, 4, "Relays");
        }
    }
}
