using System;
using vecTent;
using RalviTo.Model;
using RalviTo.Repo.Access;

namespace MileNoCom
{
    /// <summary>
    /// Will serve as a wrapper for the clsTenantClass within the vecTenant COM assembly.   
    /// </summary>
    public class TenantCOMManager : IDisposable
    {

        #region Constructors

         /// <summary>
         /// Creates one COM tenant instance up front, although each method below makes its own.
         /// </summary>
         public TenantCOMManager(string connectionString)
         {
             ConnectionString = connectionString;
             tenantComClass = new clsTenantClass();
         }

        #endregion 
        
        #region events
       
         private clsTenantClass tenantComClass = null;

         private bool _isDisposed;
         private string _connectionString;

        #endregion

        #region Properties

        private string ConnectionString { get { return _connectionString; } set { _connectionString = value; } }

        #endregion

        #region Public methods

        /// <summary>
         /// This method declares a new instance of the clsTenant COM class in vecTent.dll, calls the DeleteTenant method and returns a boolean that either specifies a success or a fail.
         /// </summary>
         /// <param name="imagesFolderPath">Path of the tenant images folder.</param>
         /// <param name="unitKey">The unit key.</param>
         /// <param name="tenantId">tenantRID number</param> 
         public bool DeleteTenant(string imagesFolderPath, int unitKey, int tenantId)
         {
             clsTenantClass tenant = new clsTenantClass();
             return tenant.DeleteTenant(ConnectionString, imagesFolderPath, unitKey, tenantId);
         }

         /// <summary>
         /// Generates the tenant program steps for the specified unit and tenant RIDs.
         /// </summary>
         /// <param name="unitKey">The unit key (unit.iKey).</param>
         /// <param name="tenantRID">The tenant RID</param>
         public void GenerateTenantProgramSteps(int unitKey, int tenantRID)
         {
                 // A new COM instance is used per call, so no state is shared between calls.
                 clsTenantClass unitTenantProgSteps = new clsTenantClass();
                 unitTenantProgSteps.CreateProgramSteps(ConnectionString, unitKey, tenantRID); 
         }

        #endregion

        #region Disposable Implementation

        public void Dispose()
         {
             if (!_isDisposed)
             {
               
                 // Dropping the reference leaves COM release to the runtime;
                 // Marshal.ReleaseComObject is not called.
                 tenantComClass = null;
           
                _isDisposed = true;
             }
         }

         #endregion
    }
}
