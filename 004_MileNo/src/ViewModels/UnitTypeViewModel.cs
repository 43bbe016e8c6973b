/*
 * Holds one unit type's record as plain settable properties with no logic, validation or change
 * notification. A bound view therefore only sees the values present when it reads them.
 */
using GalaSoft.MvvmLight;
using System;

namespace MileNo.ViewModels
{
    public class UnitTypeViewModel
    {
        #region Fields

        private string _unitkey;
        /// <summary>
        /// This is nullable, so a record without an id keeps null instead of 0.
        /// </summary>
        private int? _rid;
        private string _description;
        private string _entry;
        private string _directory;
        private string _access;
        private string _total;
        private bool _lcd;
        private string _image;
        private string _signature;
        private DateTime _lastModifiedDate;

        #endregion // Fields
        public string UnitKey { get { return _unitkey; } set { _unitkey = value; } }
        public int? RID { get { return _rid; } set { _rid = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        public string Entry { get { return _entry; } set { _entry = value; } }
        public string Directory { get { return _directory; } set { _directory = value; } }
        public string Access { get { return _access; } set { _access = value; } }
        public string Total { get { return _total; } set { _total = value; } }
        public bool LCD { get { return _lcd; } set { _lcd = value; } }
        public string Image { get { return _image; } set { _image = value; } }
        public string Signature { get { return _signature; } set { _signature = value; } }
        /// <summary>
        /// When never set, this holds DateTime.MinValue, the default for the struct.
        /// </summary>
        public DateTime LastModifiedDate { get { return _lastModifiedDate; } set { _lastModifiedDate = value; } }
    }
}
