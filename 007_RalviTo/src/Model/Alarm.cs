/*
 * Holds one alarm settings row as plain text. Each private field sits behind a pass-through
 * property, and the static Map fills every property from the DataRow column of the same name.
 * Every value, flags and dates included, is kept as the column's string form, so callers must
 * parse what they need. Nothing is checked or converted on set.
 */
namespace RalviTo.Model
{
    public class Alarm
    {
        private string _unitKey;

        public string UnitKey
        {
            get { return _unitKey; }
            set { _unitKey = value; }

        }

        /// <summary>
        /// EnableAlarm1 to EnableAlarm3 and Full1 to Full3 are separate numbered slots. Map fills
        /// each from its own column, so adding a slot needs a new field, a new property and a new
        /// column read in Map.
        /// </summary>
        private string _enableAlarm1;

        public string EnableAlarm1
        {
            get { return _enableAlarm1; }
            set { _enableAlarm1 = value; }

        }

        private string _doorHeldOpen;

        public string DoorHeldOpen
        {
            get { return _doorHeldOpen; }
            set { _doorHeldOpen = value; }

        }

        private string _forceDoorOpen;

        public string ForceDoorOpen
        {
            get { return _forceDoorOpen; }
            set { _forceDoorOpen = value; }

        }

        private string _strikesAndOutAlarm;

        public string StrikesAndOutAlarm
        {
            get { return _strikesAndOutAlarm; }
            set { _strikesAndOutAlarm = value; }

        }

        private string _rID;

        public string RID
        {
            get { return _rID; }
            set { _rID = value; }

        }

        /// <summary>
        /// Kept as text rather than DateTime. Map stores whatever ToString yields, so a DateTime
        /// column arrives in the current culture's format, and comparing two values compares text.
        /// </summary>
        private string _lastModifiedDate;

        public string LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set { _lastModifiedDate = value; }

        }

        private string _modified;

        public string Modified
        {
            get { return _modified; }
            set { _modified = value; }

        }

        private string _enableAlarm2;

        public string EnableAlarm2
        {
            get { return _enableAlarm2; }
            set { _enableAlarm2 = value; }

        }

        private string _enableAlarm3;

        public string EnableAlarm3
        {
            get { return _enableAlarm3; }
            set { _enableAlarm3 = value; }

        }

        private string _full1;

        public string Full1
        {
            get { return _full1; }
            set { _full1 = value; }

        }

        private string _full2;

        public string Full2
        {
            get { return _full2; }
            set { _full2 = value; }

        }

        private string _full3;

        public string Full3
        {
            get { return _full3; }
            set { _full3 = value; }

        }
        /// <summary>
        /// Reads thirteen columns by name. DataRow's string indexer throws if any listed column is
        /// absent from the row's table, so the query feeding this must return all of them. A DBNull
        /// column becomes an empty string through ToString, not null, so empty text can mean a null
        /// column as well as an empty value.
        /// </summary>
        public static Alarm Map(System.Data.DataRow row)
        {

            var entities = new Alarm
            {
                UnitKey = row["UnitKey"].ToString()
                ,EnableAlarm1 = row["EnableAlarm1"].ToString()
                ,DoorHeldOpen = row["DoorHeldOpen"].ToString()
                ,ForceDoorOpen = row["ForceDoorOpen"].ToString()
                ,StrikesAndOutAlarm = row["StrikesAndOutAlarm"].ToString()
                ,RID = row["RID"].ToString()
                ,LastModifiedDate = row["LastModifiedDate"].ToString()
                ,Modified = row["Modified"].ToString()
                ,EnableAlarm2 = row["EnableAlarm2"].ToString()
                ,EnableAlarm3 = row["EnableAlarm3"].ToString()
                ,Full1 = row["Full1"].ToString()
                ,Full2 = row["Full2"].ToString()
                ,Full3 = row["Full3"].ToString()
            };
            return entities;
        }

    }
}
