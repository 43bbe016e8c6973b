/*
 * Holds one message setting for a unit and builds it from a DataRow in Map. Map turns the message
 * type code into an enum and the two option columns into bools.
 */
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class UnitMessage
    {
        private int unitkey;
        public int UnitKey
        {
            set { unitkey = value; }
            get { return unitkey; }
        }

        private Enums.MessageTypes mesg_type;
        public Enums.MessageTypes MessageType
        {
            set { mesg_type = value; }
            get { return mesg_type; }
        }

        private string a_lcdmesg;
        public string Message
        {
            set { a_lcdmesg = value; }
            get { return a_lcdmesg; }
        }

        private bool b_displayopt;
        public bool DisplayOpt
        {
            set { b_displayopt = value; }
            get { return b_displayopt; }
        }

        private bool b_usedefault;
        public bool UseDefaults
        {
            set { b_usedefault = value; }
            get { return b_usedefault; }
        }

        /// <summary>
        /// MessageTypeKey is cast to Enums.MessageTypes with no range check, so a number with no
        /// matching member still yields an enum value. DisplayOpt and UseDefaults become true for
        /// any nonzero int, so 2 gives true and 0 gives false. Message goes through
        /// ToValueOrDefault&lt;string&gt; rather than ToString.
        /// </summary>
        public static UnitMessage Map(DataRow row)
        {
            return new UnitMessage
            {
                UnitKey = row["UnitKey"].ToValueOrDefault<int>(),
                MessageType = (Enums.MessageTypes)row["MessageTypeKey"].ToValueOrDefault<int>(),
                Message = row["Message"].ToValueOrDefault<string>(),
                DisplayOpt = row["DisplayOpt"].ToValueOrDefault<int>() != 0,
                UseDefaults = row["UseDefaults"].ToValueOrDefault<int>() != 0
            };
        }
    }
}
