using System;
using RalviTo.Enums;
using RalviTo.Repo.Access;
using vecUnit;

namespace MileNoCom
{
    /// <summary>
    /// Will serve as a wrapper for the clsUnitClass within the vecUnit COM assembly.
    /// </summary>
    public class UnitCOMManager : IDisposable
    {
        #region Constructors

        /// <summary>
        /// Unlike the tenant wrapper, the methods here reuse this single COM instance, so calling
        /// them after Dispose fails.
        /// </summary>
        public UnitCOMManager(string connectionString)
        {
            ConnectionString = connectionString;
            unitComClass = new clsUnitClass();
        }

        #endregion

        #region events

        private clsUnitClass unitComClass = null;

        private bool _isDisposed;
        private string _connectionString;

        #endregion

        #region Properties

        private string ConnectionString { get { return _connectionString; } set { _connectionString = value; } }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the unit values before update.
        /// </summary>
        /// <param name="unitRID">The unit RID.</param>
        public void GetUnitValuesBeforeUpdate(int unitRID)
        {
            // The values are captured inside the COM instance, so they must be read on this same
            // instance before generating steps for the update.
            unitComClass.GetUnitValuesBeforeUpdate(ConnectionString, unitRID);
        }

        /// <summary>
        /// Generates the unit program steps for the unit specified.
        /// </summary>
        /// <param name="unitKey">The unit KEY.</param>
        /// <param name="mode">Either a new unit or an existing unit.</param>
        public void GenerateUnitProgramSteps(string unitKey, Enums.ProgramStepsMode mode)
        {
            // The string key must parse as an int or Convert throws. The mode goes through
            // Convert.ToInt16 as its enum value, 2 or 1.
            unitComClass.GenerateUnitProgSteps(ConnectionString, Convert.ToInt32(unitKey),Convert.ToInt16(mode));
        }

        #endregion

        #region Disposable Implementation
        public void Dispose()
        {
            if (!_isDisposed)
            {
                // Dropping the reference makes any later call throw NullReferenceException.
                unitComClass = null;
              
                _isDisposed = true;
            }
        }

         #endregion
    }
}
