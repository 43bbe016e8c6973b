/*
 * Declares the client operations against the backup service; each returns a BackUpApiResult
 * wrapping a typed payload, except Ping, AddImage, SyncImages and SyncMdbs. GetToken takes
 * credentials and returns a token result. Most other members take a token string, but it is the
 * first parameter in some and the last in others. RegisterInstaller, ResetInstaller,
 * RequestPasswordReset, PasswordReset and GetInstallerEmailByFacility take no token.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrimeMex.Models;
using BrimeMex.Models.APIResults;

namespace BrimeMex
{
    public interface IBackUpApi
    {
        string Ping();
        BackUpApiResult<TokenResult> GetToken(string userName, string password);
        BackUpApiResult<WebApiErrorResult> AddUserFacility(Guid facilityGuid, string token);
        BackUpApiResult<WebApiErrorResult> AddFacility(Facility facility, string token);
        BackUpApiResult<RegistrationResult> RegisterManager(RegistrationModel model, string token);
        BackUpApiResult<RegistrationResult> RegisterInstaller(RegistrationModel model);
        BackUpApiResult<RegistrationResult> ResetInstaller(RegistrationModel model);
        BackUpApiResult<BackUpListResult> GetAllBackups(string token);
        BackUpApiResult<BackUpListResult> GetFacilityBackups(Guid facilityGuid, string token);
        BackUpApiResult<BackUpListResult> SaveBackUp(string token, Guid facilityGuid, string mdbPath);
        /// <summary>
        /// SyncService passes either a backup's blob name or an image file name as location, then
        /// writes Result.BackUp, a byte array, straight to disk.
        /// </summary>
        BackUpApiResult<BackUpBlobApiResult> GetBlob(string token, string location, Guid facilityGuid);
        BackUpApiResult<WebApiErrorResult> UpdateUserLock(string token, bool lockEnabled, Guid facilityId);
        BackUpApiResult<UserInfo> GetRoles(string token);
        /// <summary>
        /// Takes the facility identifier as a string, unlike the Guid parameters used elsewhere.
        /// </summary>
        BackUpApiResult<WebApiErrorResult> DeleteFacility(string facilityGuid, string token);
        BackUpApiResult<BoolResult> CheckFacilityName(string name, string token);
        /// <summary>
        /// Overload that also receives a facility Guid alongside the name.
        /// </summary>
        BackUpApiResult<BoolResult> CheckFacilityName(string name, Guid facilityGuid, string token);
        BackUpApiResult<CloudFacilityResult> GetCloudFacilities(IEnumerable<string> localFacilities, string token);
        BackUpApiResult<WebApiErrorResult> DeleteManager(string managerId, string token);
        BackUpApiResult<WebApiErrorResult> UpdateFacility(Facility facility, string token);
        BackUpApiResult<ManagerListResult> GetInstallerManagers(string token);
        BackUpApiResult<WebApiErrorResult> RequestPasswordReset(string emailAddress);
        BackUpApiResult<RegistrationResult> PasswordReset(ResetPasswordBindingModel model);
        BackUpApiResult<StringResult> GetInstallerEmailByFacility(Guid facilityId);
        BackUpApiResult<WebApiErrorResult> AddImages(IEnumerable<TenantImage> images, string token);
        /// <summary>
        /// Returns nothing, so callers get no success flag.
        /// </summary>
        void AddImage(FileInfo image, Guid facilityGuid, string token);
        /// <summary>
        /// Accepts several facility Guids in one call; SyncService passes either a single Guid or
        /// its whole facility list.
        /// </summary>
        BackUpApiResult<TenantImageResult> GetTenantImages(IEnumerable<Guid> facilityGuid, string token);
        void SyncImages(string token, Guid facilityGuid, string imageRelPath);
        int SyncMdbs(string token, IEnumerable<Facility> facilities, string imageRelPath);
        BackUpApiResult<RegistrationResult> ResetUsernamePassword(ResetUsernamePasswordBindingModel model, string token);
        BackUpApiResult<StringResult> GetInstallerCode(string token);
        BackUpApiResult<WebApiErrorResult> DeleteInstaller(string token);
    }
}
