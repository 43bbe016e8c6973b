/*
 * Describes a unit type record with typed and text fields, built from a DataRow by Map. RID, LCD
 * and LastModifiedDate are converted through ToValueOrDefault into int?, bool and DateTime. The
 * other seven columns are copied as ToString text, so Entry, Directory, Access and Total stay
 * strings even if the columns hold numbers.
 */
using System;
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    /// <summary>
    /// Entity for UnitType
    /// </summary>
    public class UnitType
    {
        /// <summary>
        /// RID
        /// </summary>		
        private int? _rID;

        public int? RID
        {
            set { _rID = value; }
            get { return _rID; }
        }

        /// <summary>
        /// Desription
        /// </summary>
        private string _description;

        public string Description
        {
            set { _description = value; }
            get { return _description; }
        }

        /// <summary>
        /// Entry
        /// </summary>
        private string _entry;

        public string Entry
        {
            set { _entry = value; }
            get { return _entry; }
        }

        /// <summary>
        /// Directory
        /// </summary>
        private string _directory;

        public string Directory
        {
            set { _directory = value; }
            get { return _directory; }
        }

        /// <summary>
        /// Access
        /// </summary>
        private string _access;

        public string Access
        {
            set { _access = value; }
            get { return _access; }
        }

        /// <summary>
        /// Total
        /// </summary>
        private string _total;

        public string Total
        {
            set { _total = value; }
            get { return _total; }
        }

        /// <summary>
        /// LCD
        /// </summary>
        private Boolean _lCD = false;

        public Boolean LCD
        {
            set { _lCD = value; }
            get { return _lCD; }
        }

        /// <summary>
        /// Image
        /// </summary>
        private string _image;

        public string Image
        {
            set { _image = value; }
            get { return _image; }
        }

        /// <summary>
        /// Signature
        /// </summary>
        private string _signature;

        public string Signature
        {
            set { _signature = value; }
            get { return _signature; }
        }

        /// <summary>
        /// LastModifiedDate
        /// </summary>
        private DateTime _lastModifiedDate;

        public DateTime LastModifiedDate
        {
            set { _lastModifiedDate = value; }
            get { return _lastModifiedDate; }
        }

        /// <summary>
        /// Every listed column must exist in the row's table, or the indexer throws. Each call
        /// returns a new object.
        /// </summary>
        public static UnitType Map(DataRow row)
        {
            return new UnitType
            {
                RID = row["RID"].ToValueOrDefault<int?>(),
                Description = row["Description"].ToString(),
                Entry = row["Entry"].ToString(),
                Directory = row["Directory"].ToString(),
                Access = row["Access"].ToString(),
                Total = row["Total"].ToString(),
                LCD = row["LCD"].ToValueOrDefault<Boolean>(),
                Image = row["Image"].ToString(),
                Signature = row["Signature"].ToString(),
                LastModifiedDate = row["LastModifiedDate"].ToValueOrDefault<DateTime>()
            };
        }
    }
}
