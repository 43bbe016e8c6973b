/*
 * Holds one door row, mixing typed numeric fields with string ones, and builds it in Map from a
 * DataRow. Numeric columns go through the ToValueOrDefault extension from RalviTo.Utilities, and
 * text columns through ToString. As a result, DoorId and RID come out as nullable ints, while
 * RelayGroupId, ScheduleId and UnlockScheduleId are plain ints. Row columns use an ID suffix, such
 * as DoorID and RelayGroupID, where the properties use Id.
 */
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class UnitDoor
    {
		/// <summary>
		/// UnitKey
		/// </summary>
        private string _unitKey;

        public string UnitKey
        {
            get { return _unitKey; }
            set { _unitKey = value; }
        }
 
		/// <summary>
		/// DoorId
		/// </summary>		
		private int ?_doorId;
        
        public int ?DoorId
        {
            set { _doorId = value; }
            get { return _doorId; }
        }

		/// <summary>
		/// DoorName
		/// </summary>
        private string _doorName;
        
        public string DoorName
        {
            set { _doorName = value; }
            get { return _doorName; }
        }

		/// <summary>
		/// RelayGroupId
		/// </summary>		
		private int _relayGroupId;
        
        public int RelayGroupId
        {
            set { _relayGroupId = value; }
            get { return _relayGroupId; }
        }

		/// <summary>
		/// ScheduleId
		/// </summary>		
		private int _scheduleId;
        
        public int ScheduleId
        {
            set { _scheduleId = value; }
            get { return _scheduleId; }
        }

		/// <summary>
		/// UnlockScheduleId
		/// </summary>		
		private int _unlockScheduleId;
        
        public int UnlockScheduleId
        {
            set { _unlockScheduleId = value; }
            get { return _unlockScheduleId; }
        }

		/// <summary>
		/// SharedDoorId
		/// </summary>
        private string _sharedDoorId;
        
        public string SharedDoorId
        {
            set { _sharedDoorId = value; }
            get { return _sharedDoorId; }
        }

		/// <summary>
		/// AccModuleNames
		/// </summary>
        private string _accModuleNames;
        
        public string AccModuleNames
        {
            set { _accModuleNames = value; }
            get { return _accModuleNames; }
        }

		/// <summary>
		/// RID
		/// </summary>		
		private int ?_rID;
        
        public int ?RID
        {
            set { _rID = value; }
            get { return _rID; }
        }

		/// <summary>
		/// LastModifiedDate
		/// </summary>
        private string _lastModifiedDate;
        
        public string LastModifiedDate
        {
            set { _lastModifiedDate = value; }
            get { return _lastModifiedDate; }
        }

		/// <summary>
		/// Modified
		/// </summary>
        private string _modified;
        
        public string Modified
        {
            set { _modified = value; }
            get { return _modified; }
        }

		/// <summary>
		/// PostalLock
		/// </summary>
        private string _postalLock;
        
        public string PostalLock
        {
            set { _postalLock = value; }
            get { return _postalLock; }
        }

		/// <summary>
		/// ExitDevice
		/// </summary>
        private string _exitDevice;
        
        public string ExitDevice
        {
            set { _exitDevice = value; }
            get { return _exitDevice; }
        }

		/// <summary>
		/// DoorContact
		/// </summary>
        private string _doorContact;
        
        public string DoorContact
        {
            set { _doorContact = value; }
            get { return _doorContact; }
        }
      
        /// <summary>
        /// Maps a DataRow to a UnitDoor
        /// </summary>
        public static UnitDoor Map(DataRow row)
        {
            // Converts fourteen columns in one initializer, and each property is set independently
            // of the others. Every listed column must exist in the row's table, or the DataRow
            // indexer throws. Text columns that are DBNull become empty strings. The five numeric
            // columns (DoorID, RelayGroupID, RID, ScheduleID, UnlockScheduleID) end up as whatever
            // ToValueOrDefault returns for them.
            var unitDoor = new UnitDoor {UnitKey = row["UnitKey"].ToString(), DoorId = row["DoorID"].ToValueOrDefault<int?>(),
                DoorName = row["DoorName"].ToString(), RelayGroupId = row["RelayGroupID"].ToValueOrDefault<int>(),
                RID = row["RID"].ToValueOrDefault<int?>(), ScheduleId = row["ScheduleID"].ToValueOrDefault<int>(),
                UnlockScheduleId = row["UnlockScheduleID"].ToValueOrDefault<int>(), SharedDoorId = row["SharedDoorID"].ToString(),
                AccModuleNames = row["AccModuleNames"].ToString(),
                LastModifiedDate = row["LastModifiedDate"].ToString(), Modified = row["Modified"].ToString(),
                PostalLock= row["PostalLock"].ToString(), ExitDevice = row["ExitDevice"].ToString(),
                DoorContact = row["DoorContact"].ToString()};

            return unitDoor;
        }
    }
}
