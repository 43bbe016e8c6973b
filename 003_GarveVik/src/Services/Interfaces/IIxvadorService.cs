using System;
using System.Collections.Generic;
using GarveVik.Models;
using BrimeMex.Models;
using BrimeMex.Models.APIResults;
using Facility = GarveVik.Models.Facility;
using FacilityManager = GarveVik.Models.FacilityManager;
using TokenResult = GarveVik.Models.TokenResult;
using UserInfo = GarveVik.Models.UserInfo;

namespace GarveVik.Services.Interfaces {
  /// <summary>
  /// This interface defines all available facility methods common to single and multi tenant accounts.
  /// </summary>
  public interface IIxvadorService : IDisposable {
    /// <summary>
    /// Pings the BackUp System web service
    /// </summary>
    /// <returns>
    /// A pong string if the service is available.  
    /// An empty string if the service is not available, failed to acknowledge or was otherwise not available.
    /// </returns>
    string Ping();

    #region FacilityMethods

    /// <summary>
    ///   Add a new online facility
    /// </summary>
    /// <param name="dbPath"> The path to the file system dbPath with the database to add as a new facility.</param>
    /// <returns>The new facility</returns>
    Facility AddNewFacility(Facility facility, string token, string dbPath, bool offlineMode);

    /// <summary>
    ///   Deletes an online facility or offline facility
    /// </summary>
    /// <param name="cloudDelete"> If true deletes the cloud facility </param>
    /// <param name="facility">The facility to delete</param>
    bool DeleteFacility(bool cloudDelete, Facility facility, string token);

    /// <summary>
    /// Updates the facility
    /// </summary>
    bool UpdateFacility(Facility facility, string token, bool offlineMode);

    /// <summary>
    ///   Gets all available available facilities common to the logged in user
    /// </summary>
    /// <param name="facilityIds"> Optionally comma delimited cloud facility ids</param>
    /// <returns>A sequence of facilities</returns>
    IEnumerable<Facility> GetCloudFacilities(IEnumerable<String> facilityIds, string token);

    /// <summary>
    /// Imports a facility
    /// </summary>
    /// <param name="facility">The facility to import</param>
    /// <returns>True if the import worked, false otherwise.</returns>
    bool ImportFacility(Facility facility, string token);

    /// <summary>
    ///   Internal use only.
    /// </summary>
    void SetLocalLogin(string userName, string password);

    #endregion FacilityMethods

    #region AccountMethods 

    /// <summary>
    /// Returns a sequence of strings rather than a flag, so callers get messages back from
    /// registration.
    /// </summary>
    IEnumerable<string> RegisterInstaller(string email, string password, string confrimPassword, Guid installerGuid);

    /// <summary>
    /// Overwrites the facility's data with the given backup blob; returns whether the replace
    /// succeeded.
    /// </summary>
    bool ReplaceFromBackup(Facility facility, GarveVik.Models.BackUpBlob blob, string token);

    IEnumerable<String> ResetInstaller(string email, string password, string confrimPassword, Guid installerGuid);

    IEnumerable<GarveVik.Models.BackUpBlob> GetBackUpBlobses(string token);

    /// <summary>
    /// Stores the database at dbPath as a new backup for the facility and returns the blob
    /// describing it.
    /// </summary>
    GarveVik.Models.BackUpBlob SaveBackUp(string token, Guid facilityGuid, string dbPath);

    /// <summary>
    /// onOrOff true puts the facility into service mode, false takes it out.
    /// </summary>
    bool SetFacilityServiceMode(string token, bool onOrOff, Guid facilityGuid);

    string GetUserName();

    IEnumerable<Facility> GetFacilities();

    /// <summary>
    /// Checks credentials locally, as opposed to GetToken which obtains a token from the service.
    /// </summary>
    TokenResult CheckLocalLogin(string userName, string password);

    TokenResult GetToken(string userName, string password);

    UserInfo GetUserInfo(string token);

    String GetSystemSetting(String setting);

    BackUpApiResult<RegistrationResult> AddNewManager(FacilityManager manager, string token);

    BackUpApiResult<WebApiErrorResult> DeleteManager(FacilityManager manager, string token);

    IEnumerable<FacilityManager> GetInstallerManagers(string token);

    BackUpApiResult<WebApiErrorResult> RequestPasswordReset(string emailAddress);

    BackUpApiResult<RegistrationResult> ResetPassword(ResetPasswordBindingModel model);

    string GetInstallerEmail(Facility facility);

    /// <summary>
    /// Returns an int count rather than a flag; config is passed through as given.
    /// </summary>
    int SyncMdbs(string token, string config);

    BackUpApiResult<RegistrationResult> ResetUsernamePassword(ResetUsernamePasswordBindingModel model, string token);

    BackUpApiResult<StringResult> GetInstallerCode(string token);

    void ImportImages(string token, Facility facility);

    /// <summary>
    /// Fetches one backup blob by its location for the given facility, wrapped in an API result.
    /// </summary>
    BackUpApiResult<BackUpBlobApiResult> GetBlob(string token, string location, Guid facilityGuid);

    void DeleteInstaller(string token);

    /// <summary>
    /// Overload with no facility id, for a name not yet attached to any facility; offlineMode
    /// selects which store is checked.
    /// </summary>
    bool FacilityNameInUse(string facilityName, string token, bool offlineMode);

    /// <summary>
    /// Overload taking the facility's own id alongside the name, so a rename check can tell that
    /// facility apart from others.
    /// </summary>
    bool FacilityNameInUse(string facilityName, Guid facilityId, string token, bool offlineMode);

    #endregion AccountMethods
  }
}
