/*
 * Ties three stores together for facility work: the local facility and settings store
 * (ILocalData), one Jet .mdb database file per facility with its tenant picture files, and the
 * cloud backup API. Adding, importing, deleting and backing up a facility each touch all three in
 * a set order, and most cloud calls take the caller's token unchanged. Cloud failures usually
 * surface as thrown Exceptions carrying the server's error description, and offline flags skip
 * cloud calls. Picture paths stored in the databases are rewritten to point into the Images folder
 * under _imageRelPath after images are synced. Dispose disposes the injected local store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using GalaSoft.MvvmLight.Messaging;
using Omu.ValueInjecter;
using GarveVik.Helpers;
using GarveVik.Messges;
using GarveVik.Models;
using GarveVik.Services.Interfaces;
using BrimeMex;
using BrimeMex.Models;
using BrimeMex.Models.APIResults;
using RalviTo.LocalData;
using RalviTo.LocalData.Interfaces;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using Facility = GarveVik.Models.Facility;
using FacilityManager = GarveVik.Models.FacilityManager;
using TokenResult = GarveVik.Models.TokenResult;
using UserInfo = GarveVik.Models.UserInfo;
using TenantImage = BrimeMex.Models.TenantImage;
using FacilityAddress = RalviTo.Model.FacilityAddress;

namespace GarveVik.Services
{
	public class IxvadorService : IIxvadorService, IDisposable
	{
		/// <summary>
		/// Setting keys; SystemModeKey is written by SetFacilityServiceMode, and ServiceModeKey
		/// becomes the token of a successful local login.
		/// </summary>
		public const string ChangingModeKey = "CHANGINGMODE";
		public const string SystemModeKey = "SYSTEMMODE";
		public const string ServiceModeKey = "SERVICEMODE";
		public const string OfflinePasswordKey = "OfflinePassword";
		public const string OfflinePasswordRequiredKey = "OfflinePasswordRequired";
		private readonly ILocalData _localData;
		private readonly IBackUpApi _backUpApi;
		/// <summary>
		/// Root folder for synced tenant images; FixPicturePaths points pictures at its Images
		/// subfolder.
		/// </summary>
		private readonly string _imageRelPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MileNo");

		public IxvadorService(ILocalData localData, IBackUpApi backup)
		{
			_localData = localData;
			_backUpApi = backup;
		}

		public string Ping()
		{
			return _backUpApi.Ping();
		}

		/// <summary>
		/// Removes the local record first, then the cloud record if asked, then the tenant picture
		/// files listed in the facility database, and finally the database file itself. Pictures
		/// must be read before the .mdb is deleted, because their paths exist only there. The
		/// method returns true whenever it finishes; any failure comes out as an exception.
		/// </summary>
		public bool DeleteFacility(bool cloudDelete, Facility facility, string token)
		{
			_localData.DeleteFacility(facility.FacilityId);
			if (cloudDelete)
			{
				_backUpApi.DeleteFacility(facility.FacilityId, token);
			}

			string connectionString = DatabaseHelper.JetConnectionString(facility.DatabasePath);
			using (var repo = new TenantRepository(connectionString))
			{
				ICollection<Tenant> tenants = repo.GetAllTenants();
				foreach (Tenant t in tenants.Where(t => !string.IsNullOrEmpty(t.PicturePath)))
				{
					if (File.Exists(t.PicturePath))
					{
						File.Delete(t.PicturePath);
					}
				}
			}
			File.Delete(facility.DatabasePath);
			return true;
		}

		public bool FacilityNameInUse(string facilityName, Guid facilityId, string token, bool offlineMode)
		{
			// Offline there is no way to check, so the name is treated as free.
			if (offlineMode)
				return false;

			BackUpApiResult<BoolResult> result = _backUpApi.CheckFacilityName(facilityName, facilityId, token);
			if (!result.Success)
			{
				throw new Exception(result.error_description);
			}
			return result.Result.boolResult;
		}

		public bool FacilityNameInUse(string facilityName, string token, bool offlineMode)
		{
			if (offlineMode)
				return false;

			BackUpApiResult<BoolResult> result = _backUpApi.CheckFacilityName(facilityName, token);
			if (!result.Success)
			{
				throw new Exception(result.error_description);
			}
			return result.Result.boolResult;
		}

		/// <summary>
		/// Runs inside a local transaction. It checks the name online, gives the facility a new id,
		/// and derives the database path from the name with its spaces removed. It then records the
		/// facility locally and in the cloud and copies the source database dbPath into place. Any
		/// failure rolls back the local transaction, removes the cloud record for the facility's id
		/// and rethrows.
		/// </summary>
		public Facility AddNewFacility(Facility facility, string token, string dbPath, bool offlineMode)
		{
			try
			{
				_localData.BeginTransaction();

				if (!offlineMode)
				{
					if (FacilityNameInUse(facility.FacilityName, token, false))
					{
						throw new InvalidOperationException("Facility Name must be unique");
					}
				}

				facility.FacilityId = Guid.NewGuid().ToString();
				// Address and phone carry the facility id too, so they are set to the new id
				// before saving.
				facility.Address.FacilityId = facility.FacilityId;
				facility.Phone.FacilityId = facility.FacilityId;
				string fileName = DatabaseHelper.GetLegalFileName(facility.FacilityName.Replace(" ", ""));
				string newPath = Path.Combine(DatabaseHelper.LocalDatabasePath(), fileName + ".mdb");
				facility.DatabasePath = newPath;
				_localData.AddFacility(facility.ToLocalFacility());
				if (!offlineMode)
				{
					BackUpApiResult<WebApiErrorResult> result = _backUpApi.AddFacility(facility.ToBackupFacility(), token);
					if (!result.Success)
					{
						throw new Exception(result.error_description);
					}
				}
				if (!Directory.Exists(DatabaseHelper.LocalDatabasePath()))
				{
					Directory.CreateDirectory(DatabaseHelper.LocalDatabasePath());
				}
				string destDbPath = newPath;
				bool needsBackup = false;
				// Finds a free name for the existing file by appending ".old" as many times as
				// needed. For example, if Site.mdb and Site.mdb.old both exist, the old Site.mdb
				// is moved to Site.mdb.old.old.
				while (File.Exists(destDbPath))
				{
					destDbPath += ".old";
					needsBackup = true;
				}
				if (needsBackup)
				{
					File.Copy(newPath, destDbPath);
					File.Delete(newPath);
				}
				// Overwrite is allowed because any earlier file at newPath was already moved
				// aside.
				File.Copy(dbPath, newPath, true);
				_localData.CommitTransaction();
				return facility;
			}
			catch (Exception)
			{
				_localData.RollbackTransaction();
				_backUpApi.DeleteFacility(facility.FacilityId, token);
				throw;
			}
		}

		public IEnumerable<Facility> GetCloudFacilities(IEnumerable<string> facilityIds, string token)
		{
			BackUpApiResult<CloudFacilityResult> cloudFacilities = _backUpApi.GetCloudFacilities(facilityIds, token);
			// A failed cloud call yields an empty sequence rather than an exception. The
			// conversion is lazy and runs when the result is enumerated.
			var cFacilities = cloudFacilities.Success ? cloudFacilities.Result.CloudFacilities : new List<BrimeMex.Models.Facility>();
			return cFacilities.Select(f => f.ToCoreFacility());
		}

		/// <summary>
		/// Adds the local record up front, and removes it again if any later step throws. Without
		/// supplied backups, the method fetches the cloud list. If that list is empty, the template
		/// database becomes the facility's new file and the facility gets no backups. Otherwise the
		/// last backup in the list is downloaded into the local database folder under the
		/// facility's current file name, and images are synced after that.
		/// </summary>
		public bool ImportFacility(Facility facility, string token)
		{
			_localData.AddFacility(facility.ToLocalFacility());
			try
			{
				string localPath = DatabaseHelper.LocalDatabasePath();
				if (!Directory.Exists(localPath))
				{
					Directory.CreateDirectory(localPath);
				}
				if (facility.BackUpBlobs == null || !facility.BackUpBlobs.Any())
				{
					var cloudBackUps = _backUpApi.GetFacilityBackups(facility.FacilityGuid, token).Result.BackUps.ToList();
					if (!cloudBackUps.Any())
					{
						string fileName = DatabaseHelper.GetLegalFileName(facility.FacilityName.Replace(" ", ""));
						string newFile = Path.Combine(DatabaseHelper.LocalDatabasePath(), fileName + ".mdb");
						File.Copy(DatabaseHelper.TemplateDatabasePath(), newFile, true);
						facility.DatabasePath = newFile;
						facility.BackUpBlobs = new List<BackUpBlob>();
					}
					else
					{
						IEnumerable<BackUpBlob> blobs = cloudBackUps.Select(b => b.ToCoreBlob());
						facility.BackUpBlobs = blobs;
					}
				}
				IList<BackUpBlob> backUps = facility.BackUpBlobs as IList<BackUpBlob> ?? facility.BackUpBlobs.ToList();
				if (backUps.Any())
				{
					BackUpApiResult<BackUpBlobApiResult> apiResult = _backUpApi.GetBlob(token, backUps.Last().BlobName, facility.FacilityGuid);
					if (apiResult.Success && apiResult.Result.BackUp.Any())
					{
						// Keeps only the file name, so the restored file always lands in the local
						// database folder even if DatabasePath pointed elsewhere.
						string fileName = Path.GetFileName(facility.DatabasePath);
						facility.DatabasePath = Path.Combine(DatabaseHelper.LocalDatabasePath(), fileName);
						if (File.Exists(facility.DatabasePath))
						{
							// CreateNew fails on an existing file, so any old copy is deleted
							// first.
							File.Delete(facility.DatabasePath);
						}
						var fs = new FileStream(facility.DatabasePath, FileMode.CreateNew, FileAccess.ReadWrite);
						fs.Write(apiResult.Result.BackUp, 0, apiResult.Result.BackUp.Length);
						fs.Flush();
						fs.Close();
					}
				}
				ImportImages(token, facility);
			}
			catch (Exception)
			{
				_localData.DeleteFacility(facility.FacilityId);
				throw;
			}

			return true;
		}

		/// <summary>
		/// Overwrites the facility's database in place; FileMode.Create truncates it first. Returns
		/// false, leaving the file untouched, when the download fails or the blob is empty.
		/// </summary>
		public bool ReplaceFromBackup(Facility facility, BackUpBlob blob, string token)
		{
			BackUpApiResult<BackUpBlobApiResult> apiResult = _backUpApi.GetBlob(token, blob.BlobName, facility.FacilityGuid);
			if (apiResult.Success && apiResult.Result.BackUp.Any())
			{
				var fs = new FileStream(facility.DatabasePath, FileMode.Create, FileAccess.Write);
				fs.Write(apiResult.Result.BackUp, 0, apiResult.Result.BackUp.Length);
				fs.Flush();
				fs.Close();
				return true;
			}
			return false;
		}

		/// <summary>
		/// An empty list means success; otherwise the server's error messages are returned.
		/// </summary>
		public IEnumerable<string> RegisterInstaller(string email, string password, string confrimPassword, Guid installerGuid)
		{
			var model = new RegistrationModel()
				    {
					    Email = email,
					    Password = password,
					    ConfirmPassword = confrimPassword,
					    InstallerCode = installerGuid
				    };
			BackUpApiResult<RegistrationResult> result = _backUpApi.RegisterInstaller(model);
			if (result.Success)
			{
				return new List<string>();
			}
			else
			{
				return result.Result.ErrorList;
			}
		}

		public IEnumerable<string> ResetInstaller(string email, string password, string confrimPassword, Guid installerGuid)
		{
			var model = new RegistrationModel()
				    {
					    Email = email,
					    Password = password,
					    ConfirmPassword = confrimPassword,
					    InstallerCode = installerGuid
				    };
			BackUpApiResult<RegistrationResult> result =  _backUpApi.ResetInstaller(model);
			if (result.Success)
			{
				return new List<string>();
			}
			else
			{
				return result.Result.ErrorList;
			}
		}

		public void SetLocalLogin(string userName, string password)
		{
			// The password is stored after EncryptionHelper.Protect, not as given.
			var login = new OfflineLogin()
				    {
					    Username = userName,
					    Password = EncryptionHelper.Protect(password),
				    };
			_localData.SetLocalLogin(login);
		}

		public BackUpApiResult<BackUpBlobApiResult> GetBlob(string token, string location, Guid facilityGuid)
		{
			return _backUpApi.GetBlob(token, location, facilityGuid);
		}

		public IEnumerable<BackUpBlob> GetBackUpBlobses(string token)
		{
			BackUpApiResult<BackUpListResult> result = _backUpApi.GetAllBackups(token);
			if (result.Success)
			{
				return result.Result.BackUps.Select(b => b.ToCoreBlob());
			}
			throw new Exception(result.error_description);
		}

		/// <summary>
		/// When the database has tenant pictures, each existing picture file is uploaded unless the
		/// cloud already holds a same-named image at least as new. The database is uploaded after
		/// that, and the first entry of the returned backup list is taken as the new blob.
		/// </summary>
		public BackUpBlob SaveBackUp(string token, Guid facilityGuid, string dbPath)
		{
			string connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", dbPath);
			var tenantRep = new TenantRepository(connectionString);
			if (tenantRep.HasImages())
			{
				List<TenantImage> cloudImages = _backUpApi.GetTenantImages(new List<Guid> { facilityGuid }, token).Result.Images.ToList() ?? new List<TenantImage>();
				ICollection<Tenant> tenants = tenantRep.GetAllTenants();
				// i counts every tenant, including those without pictures, so progress reaches
				// total.
				int i = 0;
				int total = tenants.Count;
				foreach (Tenant t in tenants)
				{
					i++;
					// Each queued lambda runs later on the UI thread, so it captures this
					// per-iteration copy rather than i, which would already hold a later count.
					int countScopedVar = i;
					ReportProgress(new Action(() => Messenger.Default.Send(new UploadProgress()
																	      {
																	      CurrentUpload = countScopedVar,
																	      TotalUploads = total
																	      })));
					if (!string.IsNullOrEmpty(t.PicturePath))
					{
						FileInfo file = new FileInfo(t.PicturePath);
						if (file.Exists)
						{
							TenantImage mostRecentVersion = cloudImages.OrderByDescending(img => img.BackupDate).FirstOrDefault(img => img.FileName == file.Name);
							// Compares against the newest cloud copy with the same file name. For
							// example, a file written at 10:05 against a backup dated 10:00 gives
							// 300 seconds, which is above 0, so it is uploaded. Equal times give
							// 0, so the upload is skipped.
							if (mostRecentVersion == null || (file.LastWriteTime - mostRecentVersion.BackupDate).TotalSeconds > 0)
							{
								_backUpApi.AddImage(file, facilityGuid, token);
							}
						}
					}
				}
			}
			BackUpApiResult<BackUpListResult> result = _backUpApi.SaveBackUp(token, facilityGuid, dbPath);
			if (!result.Success)
			{
				throw new Exception(result.error_description);
			}
			BackUpBlob newestBlob = result.Result.BackUps.ToList()[0].ToCoreBlob();
			return newestBlob;
		}

		/// <summary>
		/// Queues the progress message on the UI thread; kept out of SaveBackUp so that method also
		/// runs where WPF is not installed, as long as there are no photos to upload.
		/// </summary>
		private static void ReportProgress(Action send)
		{
			// BeginInvoke queues the message at ContextIdle priority and does not wait, so uploads
			// proceed while the UI catches up. This needs a running WPF Application.
			System.Windows.Application.Current.Dispatcher.BeginInvoke(send, System.Windows.Threading.DispatcherPriority.ContextIdle, null);
		}

		/// <summary>
		/// Reads a whole file into a new array; the stream is closed in finally even if a read
		/// throws.
		/// </summary>
		public static byte[] ReadFile(string filePath)
		{
			byte[] buffer;
			var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			try
			{
				int length = (int)fileStream.Length;  // get file length
				buffer = new byte[length];            // create buffer
				int count;                            // actual number of bytes read
				int sum = 0;                          // total number of bytes read

				// read until Read method returns 0 (end of the stream has been reached)
				while ((count = fileStream.Read(buffer, sum, length - sum)) > 0)
					sum += count;  // sum is a buffer offset for next reading
			}
			finally
			{
				fileStream.Close();
			}
			return buffer;
		}

		/// <summary>
		/// All local changes share one transaction, and the cloud user-lock call comes last, so a
		/// throw from it rolls back the local settings too. For example, true stores "True" under
		/// the Resources service-mode key, mode Service and offline true; false stores "False",
		/// mode Online and offline false.
		/// </summary>
		public bool SetFacilityServiceMode(string token, bool onOrOff, Guid facilityGuid)
		{
			try
			{
				_localData.BeginTransaction();
				var serviceSetting = new SystemSetting()
					    {
						    Key = Resources.ServiceModeKey,
						    Value = onOrOff.ToString(),
					    };
				_localData.SetSystemSetting(serviceSetting);
				var mode = onOrOff ? Enums.SystemMode.Service : Enums.SystemMode.Online;
				var mSetting = new SystemSetting()
					    {
						    Key = SystemModeKey,
						    Value = mode.ToString()
					    };
				_localData.SetSystemSetting(mSetting);
				_localData.SetFacilityOfflineMode(facilityGuid, onOrOff);
				_backUpApi.UpdateUserLock(token, onOrOff, facilityGuid);
				_localData.CommitTransaction();
				return true;
			}
			catch (Exception)
			{
				_localData.RollbackTransaction();
				throw;
			}
		}

		public string GetUserName()
		{
			return _localData.GetUserName();
		}

		/// <summary>
		/// The local update always happens and the cloud update only when online; the method always
		/// returns true.
		/// </summary>
		public bool UpdateFacility(Facility facility, string token, bool offlineMode)
		{
			_localData.UpdateFacility(facility.ToLocalFacility());
			if (!offlineMode)
			{
				_backUpApi.UpdateFacility(facility.ToBackupFacility(), token);
			}
			return true;
		}

		public IEnumerable<Facility> GetFacilities()
		{
			IEnumerable<RalviTo.Model.Facility> facilities = _localData.GetFacilities();
			return facilities.Select(f => f.ToFacility());
		}

		public TokenResult CheckLocalLogin(string userName, string password)
		{
			// A local success gets a token equal to ServiceModeKey and no start or end dates.
			if (_localData.CheckLocalLogin(userName, password))
			{
				return new TokenResult {Token = ServiceModeKey, Success = true};
			}
			return new TokenResult(){Success = false};
		}

		public UserInfo GetUserInfo(string token)
		{
			BackUpApiResult<BrimeMex.Models.APIResults.UserInfo> result = _backUpApi.GetRoles(token);
			if (result.Success)
			{
				var userInfo = new UserInfo()
					    {
						    Facilities = result.Result.Facilities,
						    Roles = result.Result.Roles
					    };
				return userInfo;
			}
			throw new Exception(result.error_description);
		}

		public TokenResult GetToken(string userName, string password)
		{
			BackUpApiResult<BrimeMex.Models.APIResults.TokenResult> result = _backUpApi.GetToken(userName, password);
			if (result.Success)
			{
				var tokenResult = new TokenResult()
					     {
						     Token = result.Result.Token,
						     StartDate = result.Result.StartDate,
						     EndDate = result.Result.EndDate,
						     Success = true,
					     };
				return tokenResult;
			}
			throw new Exception(result.error_description);
		}

		public string GetSystemSetting(string key)
		{
			return _localData.GetSystemSetting(key);
		}

		public BackUpApiResult<RegistrationResult> AddNewManager(FacilityManager manager, string token)
		{
			var model = new RegistrationModel()
				    {
					    Email = manager.EmailAddress,
					    Password = manager.Password,
					    ConfirmPassword = manager.ConfirmPassword
				    };
			return _backUpApi.RegisterManager(model, token);
		}

		public BackUpApiResult<WebApiErrorResult> DeleteManager(FacilityManager manager, string token)
		{
			return _backUpApi.DeleteManager(manager.ManagerId, token);
		}

		public IEnumerable<FacilityManager> GetInstallerManagers(string token)
		{
			BackUpApiResult<ManagerListResult> result = _backUpApi.GetInstallerManagers(token);
			// InjectFrom copies the same-named properties of each cloud manager into a new
			// FacilityManager.
			return result.Result.Managers.Select(f => new FacilityManager().InjectFrom(f) as FacilityManager);
		}

		public BackUpApiResult<WebApiErrorResult> RequestPasswordReset(string emailAddress)
		{
			BackUpApiResult<WebApiErrorResult> result = _backUpApi.RequestPasswordReset(emailAddress);
			return result;
		}

		public BackUpApiResult<RegistrationResult> ResetPassword(ResetPasswordBindingModel model)
		{
			BackUpApiResult<RegistrationResult> result = _backUpApi.PasswordReset(model);
			return result;
		}

		public BackUpApiResult<RegistrationResult> ResetUsernamePassword(ResetUsernamePasswordBindingModel model, string token)
		{
			BackUpApiResult<RegistrationResult> result = _backUpApi.ResetUsernamePassword(model, token);
			return result;
		}

		public BackUpApiResult<StringResult> GetInstallerCode(string token)
		{
			BackUpApiResult<StringResult> result = _backUpApi.GetInstallerCode(token);
			return result;
		}

		/// <summary>
		/// Looks up the local facility whose address matches the given one, copying the address
		/// with InjectFrom. The installer email is then fetched by that id, and new Guid throws if
		/// the stored id is not a GUID.
		/// </summary>
		public string GetInstallerEmail(Facility facility)
		{
			var localFacility = new RalviTo.Model.Facility()
				    {
					    Address = new FacilityAddress()
				    };
			localFacility.Address.InjectFrom(facility.Address);
			string facilityId = _localData.GetFacilityIdByAddress(localFacility);
			BackUpApiResult<StringResult> result = _backUpApi.GetInstallerEmailByFacility(new Guid(facilityId));
			return result.Result.Value;
		}

		/// <summary>
		/// Images must be synced first, so the rewritten paths point at the files just downloaded.
		/// </summary>
		public void ImportImages(string token, Facility facility)
		{
			_backUpApi.SyncImages(token, facility.FacilityGuid, _imageRelPath);
			FixPicturePaths(facility.DatabasePath);
		}

		/// <summary>
		/// Uses a separate LocalData built from config rather than the injected store. After the
		/// cloud sync, facilities with a database file get their picture paths fixed, and
		/// facilities without one lose their local record. The count from the cloud sync is
		/// returned as is.
		/// </summary>
		public int SyncMdbs(string token, string config)
		{
			var localData = new LocalData(config);
			List<BrimeMex.Models.Facility> userFacilities = localData.GetFacilities().Select(f => f.ToBackupFacility()).ToList();
			int returnValue = _backUpApi.SyncMdbs(token, userFacilities, _imageRelPath);
			foreach (BrimeMex.Models.Facility f in userFacilities)
			{
				if (File.Exists(f.DatabasePath))
				{
					FixPicturePaths(f.DatabasePath);
				}
				else
				{
					localData.DeleteFacility(f.FacilityId);
				}	
			}
			return returnValue;
		}

		/// <summary>
		/// Does nothing if the database file is missing. Otherwise, each tenant the repository
		/// reports for the Images folder that has a non-empty path is pointed at the same file name
		/// inside that folder. For example, C:\pics\t12.jpg becomes
		/// &lt;_imageRelPath&gt;\Images\t12.jpg. Only the database rows change; no files are moved
		/// here.
		/// </summary>
		private void FixPicturePaths(string dbPath)
		{
			if (File.Exists(dbPath))
			{
				string connectionString = DatabaseHelper.JetConnectionString(dbPath);
				using (var repo = new TenantRepository(connectionString))
				{
					string destDir = Path.Combine(_imageRelPath, "Images");
					if (!Directory.Exists(destDir))
					{
						Directory.CreateDirectory(destDir);
					}
					ICollection<Tenant> tenantsToUpdate = repo.GetBadPicturePaths(destDir);
					foreach (Tenant t in tenantsToUpdate.Where(t => !string.IsNullOrEmpty(t.PicturePath)))
					{
						string oldPath = t.PicturePath;
						var oldPathInfo = new FileInfo(oldPath);
						string newPath = Path.Combine(destDir, oldPathInfo.Name);
						repo.UpdatePicturePath(newPath, t.TenantID);
					}
				}
			}
		}

		public void DeleteInstaller(string token)
		{
			_backUpApi.DeleteInstaller(token);
		}

		/// <summary>
		/// Disposes the injected local store, so neither this service nor that store should be used
		/// afterwards.
		/// </summary>
		public void Dispose()
		{
			_localData.Dispose();
		}
	}
}
