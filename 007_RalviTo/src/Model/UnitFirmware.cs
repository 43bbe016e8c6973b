/*
 * Holds a unit's firmware state and builds it in Map from a DataRow. The key, the update flag, RID
 * and both dates are typed fields. Map converts each of these non-text columns through
 * ToValueOrDefault and copies the two version columns with ToString.
 */
using System;
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    /// <summary>
    /// Entity for UnitFirmware
    /// </summary>
    public class UnitFirmware
    {

        private int _unitKey;

        public int UnitKey
        {
            set { _unitKey = value; }
            get { return _unitKey; }
        }

        /// <summary>
        /// SendUpdate
        /// </summary>
        private bool _sendUpdate = false;

        public bool SendUpdate
        {
            set { _sendUpdate = value; }
            get { return _sendUpdate; }
        }

        /// <summary>
        /// CurrentVersion
        /// </summary>
        private string _currentVersion;

        public string CurrentVersion
        {
            set { _currentVersion = value; }
            get { return _currentVersion; }
        }

        /// <summary>
        /// ApplyVersion
        /// </summary>
        private string _applyVersion;

        public string ApplyVersion
        {
            set { _applyVersion = value; }
            get { return _applyVersion; }
        }

        /// <summary>
        /// RID
        /// </summary>		
        private int _rID;

        public int RID
        {
            set { _rID = value; }
            get { return _rID; }
        }

        /// <summary>
        /// Nullable, unlike CurrentVersionDate, so it can hold null. CurrentVersionDate always
        /// holds a DateTime, DateTime.MinValue when never assigned.
        /// </summary>
        private DateTime? _dateUpdatedInUnit;

        public DateTime? DateUpdatedInUnit
        {
            set { _dateUpdatedInUnit = value; }
            get { return _dateUpdatedInUnit; }
        }

        private DateTime _currentVersionDate;

        public DateTime CurrentVersionDate
        {
            set { _currentVersionDate = value; }
            get { return _currentVersionDate; }
        }

        /// <summary>
        /// UnitKey is read as an int here, while several other entities keep it as a string, so
        /// matching them on it needs a conversion on one side. Each listed column must exist in the
        /// row's table, or the indexer throws.
        /// </summary>
        public static UnitFirmware Map(System.Data.DataRow row)
        {
            var entities = new UnitFirmware
            {
                UnitKey = row["UnitKey"].ToValueOrDefault<int>()
                ,SendUpdate = row["SendUpdate"].ToValueOrDefault<bool>()
                ,CurrentVersion = row["CurrentVersion"].ToString()
                ,ApplyVersion = row["ApplyVersion"].ToString()
                ,RID = row["RID"].ToValueOrDefault<int>()
                ,DateUpdatedInUnit = row["DateUpdatedInUnit"].ToValueOrDefault<DateTime?>()
                ,CurrentVersionDate = row["CurrentVersionDate"].ToValueOrDefault<DateTime>()
            };
            return entities;
        }
    }
}
