/*
 * Runs IxvadorService and BackUpApi end to end against a cloud server that one CloudFixture starts
 * on a free loopback port and shares with every test in the class. Each test builds its own
 * service on a fresh local store through NewService and registers a new administrator with a
 * unique e-mail through SignUp. It then adds facilities whose names and street addresses carry
 * random suffixes, so tests on the one shared server do not collide. Each test that adds a
 * facility ends by deleting it, so later tests do not find it in the shared cloud. FailingCloud
 * plays a cloud that refuses every request or cannot be reached, to check how BackUpApi turns such
 * failures into results with messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Data.SQLite;
using BrimeMex;
using BrimeMex.Models;
using CloudApi;
using GarveVik.Services;
using RalviTo.LocalData;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using Xunit;
using Facility = GarveVik.Models.Facility;
using FacilityManager = GarveVik.Models.FacilityManager;

namespace MileNo.Tests
{
    /// <summary>
    /// The cloud stand-in, started once for the class on a free loopback port.
    /// </summary>
    public sealed class CloudFixture : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance for the whole test class through IClassFixture and hands it to
        /// each test's constructor.
        /// </summary>
        public CloudFixture()
        {
            Server = new CloudServer(FreePrefix());
            Server.Start();
        }

        /// <summary>An address on a loopback port that nothing listens on.</summary>
        public static string FreePrefix()
        {
            // Port 0 lets the operating system choose a port that is free at this moment.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            // The probe is stopped so that the port is released and the caller can bind its own
            // listener to it.
            probe.Stop();
            // The trailing slash is needed because HttpListener accepts only prefixes that end in
            // '/'.
            return "http://127.0.0.1:" + port + "/";
        }

        public CloudServer Server { get; }

        /// <summary>
        /// xUnit disposes the fixture once, after the last test of the class, which stops the
        /// shared server.
        /// </summary>
        public void Dispose() => Server.Stop();
    }

    /// <summary>
    /// A cloud that answers every request with one error status and body, or, when no status is
    /// given, a free port where nothing listens.
    /// </summary>
    public sealed class FailingCloud : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public FailingCloud(int status = 0, string body = "")
        {
            // A prefix is chosen even when no listener will start, so callers always get an
            // address to point BackUpApi at.
            Prefix = CloudFixture.FreePrefix();
            // Status 0 returns before the listener starts, so every connection to the prefix is
            // refused and no HTTP status ever comes back.
            if (status == 0)
            {
                return;
            }
            _listener.Prefixes.Add(Prefix);
            _listener.Start();
            // The thread is a background thread, so a test run can end while it still waits for
            // requests.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until a request arrives; once Dispose closes the
                        // listener it throws, and the catch below ends the loop.
                        var context = _listener.GetContext();
                        // The body is sent as UTF-8; with the default empty body the response
                        // carries only the status, with zero body bytes.
                        var bytes = Encoding.UTF8.GetBytes(body);
                        context.Response.StatusCode = status;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // Stopped.
                }
            }) { IsBackground = true }.Start();
        }

        public string Prefix { get; }

        public void Dispose() => _listener.Close();
    }

    public class IxvadorServiceTests : IClassFixture<CloudFixture>
    {
        /// <summary>
        /// Every account the tests create uses this password; "Wrong1a" and "Changed1a" below are
        /// chosen to differ from it.
        /// </summary>
        private const string Password = "Secret1a";
        private readonly CloudFixture _cloud;

        public IxvadorServiceTests(CloudFixture cloud)
        {
            _cloud = cloud;
        }

        /// <summary>The service as ViewModelLocator builds it, on a fresh local store.</summary>
        private IxvadorService NewService(string webApiPath = null)
        {
            // With no path given the service talks to the shared fixture server; one test passes
            // an address where nothing answers instead.
            return new IxvadorService(new LocalData(TestDatabases.NewLocalStore()), new BackUpApi(webApiPath ?? _cloud.Server.Prefix));
        }

        /// <summary>Registers a new administrator and signs it in; returns its e-mail and token.</summary>
        private (string Email, string Token, Guid Code) SignUp(IxvadorService service)
        {
            // The '+' must reach the cloud as sent, in a form body or in a query.
            var email = "admin+" + Guid.NewGuid().ToString("N") + "@example.com";
            // The installer code is returned to the caller so that the forgot-email test can later
            // reset the account with it.
            var code = Guid.NewGuid();
            // RegisterInstaller returns a list of errors, so an empty list means the registration
            // succeeded.
            Assert.Empty(service.RegisterInstaller(email, Password, Password, code));
            return (email, service.GetToken(email, Password).Token, code);
        }

        private static Facility NewFacility(params FacilityManager[] managers)
        {
            // '#' and '&' have meaning in URLs and form bodies, so the name checks they survive
            // the trip; the eight random hex characters keep names unique on the shared server.
            var facility = new Facility { FacilityName = "Site #1 & Co " + Guid.NewGuid().ToString("N").Substring(0, 8), Managers = managers.ToList() };
            // The street address also gets a random suffix, so two facilities never share one.
            facility.Address.Address = "1 Main St " + Guid.NewGuid().ToString("N");
            facility.Address.City = "Springfield";
            facility.Address.State = "IL";
            facility.Address.PostalCode = "62701";
            facility.Phone.PhoneNumber = "5551234";
            return facility;
        }

        private static Facility Add(IxvadorService service, string token, bool offline, params FacilityManager[] managers)
        {
            // Every new facility starts from the template database; offline is passed through
            // unchanged.
            return service.AddNewFacility(NewFacility(managers), token, DatabaseHelper.TemplateDatabasePath(), offline);
        }

        [Fact]
        public void RegisterAndSignIn_GivesTokenRolesAndFacilityIds_AndRejectsWrongPasswordOrTakenEmail()
        {
            using (var service = NewService())
            {
                var admin = SignUp(service);
                var facility = Add(service, admin.Token, false);

                var info = service.GetUserInfo(admin.Token);

                // A newly registered account carries only the Installer role.
                Assert.Equal(new[] { "Installer" }, info.Roles);
                // The administrator's facility list holds the facility GUID as a string.
                Assert.Equal(new[] { facility.FacilityGuid.ToString() }, info.Facilities);
                // Registering an e-mail that is already taken returns errors rather than throwing.
                Assert.NotEmpty(service.RegisterInstaller(admin.Email, Password, Password, Guid.NewGuid()));
                // A wrong password throws, and the message must contain "incorrect".
                var wrong = Assert.ThrowsAny<Exception>(() => service.GetToken(admin.Email, "Wrong1a"));
                Assert.Contains("incorrect", wrong.Message);
                service.DeleteFacility(true, facility, admin.Token);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Facility_IsAddedUpdatedAndDeleted_LocallyAndInTheCloudWhenOnline(bool offline)
        {
            using (var service = NewService())
            {
                var token = SignUp(service).Token;
                var facility = Add(service, token, offline);
                // In both modes the facility gets its own database file on disk.
                Assert.True(File.Exists(facility.DatabasePath));

                facility.FacilityName += " Renamed";
                service.UpdateFacility(facility, token, offline);

                Assert.Equal(facility.FacilityName, service.GetFacilities().Single(f => f.FacilityId == facility.FacilityId).FacilityName);
                var cloud = service.GetCloudFacilities(new List<string>(), token).ToList();
                // An offline facility never reaches the cloud; an online one appears there under
                // its new name, which shows UpdateFacility reached the cloud.
                Assert.Equal(offline ? new string[0] : new[] { facility.FacilityName }, cloud.Select(f => f.FacilityName));
                Assert.Equal(!offline, service.FacilityNameInUse(facility.FacilityName, token, false));
                // The overload that takes a GUID leaves that facility out, so a facility's own
                // name never counts as taken by itself.
                Assert.False(service.FacilityNameInUse(facility.FacilityName, facility.FacilityGuid, token, false));
                // Under any other GUID the name counts as taken, but only when the facility is in
                // the cloud.
                Assert.Equal(!offline, service.FacilityNameInUse(facility.FacilityName, Guid.NewGuid(), token, false));

                // The first argument is true only for the online case, the only case where the
                // facility exists in the cloud.
                service.DeleteFacility(!offline, facility, token);

                Assert.DoesNotContain(service.GetFacilities(), f => f.FacilityId == facility.FacilityId);
                Assert.Empty(service.GetCloudFacilities(new List<string>(), token));
                // Deleting the facility removes its database file as well.
                Assert.False(File.Exists(facility.DatabasePath));
            }
        }

        [Fact]
        public void AddFacility_WithATakenNameOrAnUnreachableService_Fails_AndLeavesNothingLocally()
        {
            using (var service = NewService())
            {
                var token = SignUp(service).Token;
                var facility = Add(service, token, false);
                var clash = NewFacility();
                clash.FacilityName = facility.FacilityName;

                // A name that is already in use makes AddNewFacility throw
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => service.AddNewFacility(clash, token, DatabaseHelper.TemplateDatabasePath(), false));

                // The failed add leaves only the first facility in the local store.
                Assert.Single(service.GetFacilities());
                service.DeleteFacility(true, facility, token);
            }
            // Port 1 is not expected to have a listener, so every cloud call from this service
            // fails to connect.
            using (var service = NewService("http://127.0.0.1:1/"))
            {
                Assert.ThrowsAny<Exception>(() => service.GetToken("someone@example.com", Password));
                // When the cloud cannot be reached, the add throws and, as the next assertion
                // checks, no facility is left in the local store.
                Assert.ThrowsAny<Exception>(() => service.AddNewFacility(NewFacility(), "token", DatabaseHelper.TemplateDatabasePath(), false));
                Assert.Empty(service.GetFacilities());
            }
        }

        [Fact]
        public void Backup_IsSavedListedAndDownloaded()
        {
            using (var service = NewService())
            {
                var token = SignUp(service).Token;
                var facility = Add(service, token, false);

                // The returned blob carries the name under which the cloud stored the backup.
                var blob = service.SaveBackUp(token, facility.FacilityGuid, facility.DatabasePath);

                Assert.Equal(blob.BlobName, service.GetBackUpBlobses(token).Single().BlobName);
                // GetBlob returns a task; .Result blocks until it finishes, and the downloaded
                // bytes must equal the database file.
                Assert.Equal(File.ReadAllBytes(facility.DatabasePath), service.GetBlob(token, blob.BlobName, facility.FacilityGuid).Result.BackUp);
                service.DeleteFacility(true, facility, token);
            }
        }

        [Fact]
        public void ImportFacility_RestoresTheNewestCloudBackup_IntoAnotherLocalStore()
        {
            Facility facility;
            string token;
            byte[] newest;
            using (var service = NewService())
            {
                token = SignUp(service).Token;
                facility = Add(service, token, false);
                service.SaveBackUp(token, facility.FacilityGuid, facility.DatabasePath);
                // Setting user_version to 7 changes the file's bytes, so the second backup differs
                // from the first and the test can tell which one gets restored.
                using (var db = new SQLiteConnection("Data Source=" + facility.DatabasePath))
                {
                    db.Open();
                    new SQLiteCommand("PRAGMA user_version = 7", db).ExecuteNonQuery();
                }
                newest = File.ReadAllBytes(facility.DatabasePath);
                service.SaveBackUp(token, facility.FacilityGuid, facility.DatabasePath);
                // Passing false deletes only the local copy, so the cloud facility and both of its
                // backups remain for the second service.
                service.DeleteFacility(false, facility, token);
            }
            using (var other = NewService())
            {
                // The second service sits on a different local store, so it learns of the facility
                // only from the cloud.
                var cloudFacility = other.GetCloudFacilities(new List<string>(), token).Single();
                // With the facility's blob list cleared, the import must still find and restore
                // the newest backup, as the next assertions check.
                cloudFacility.BackUpBlobs = null;

                Assert.True(other.ImportFacility(cloudFacility, token));

                // The restored file must match the bytes taken after the user_version change, not
                // those of the first backup.
                Assert.Equal(newest, File.ReadAllBytes(other.GetFacilities().Single().DatabasePath));
                other.DeleteFacility(true, other.GetFacilities().Single(), token);
            }
        }

        [Fact]
        public void SyncMdbs_SavesEachResidentPhoto_AtThePathTheResidentHolds()
        {
            // The store is kept in a variable because SyncMdbs takes it again as an argument.
            var store = TestDatabases.NewLocalStore();
            using (var service = new IxvadorService(new LocalData(store), new BackUpApi(_cloud.Server.Prefix)))
            {
                var token = SignUp(service).Token;
                var facility = Add(service, token, false);
                // The space and '&' in the file name check that such names pass through the upload
                // and the sync.
                var photo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + " & 1.jpg");
                File.WriteAllBytes(photo, new byte[] { 1, 2, 3 });
                // Tenants are written straight into the facility database through the Jet
                // connection string of its file.
                var tenants = new TenantRepository(DatabaseHelper.JetConnectionString(facility.DatabasePath));
                var tenantId = tenants.SaveTenant(new Tenant { UnitKey = "U1", LastName = "Doe", FirstName = "Jane", PicturePath = photo, Resident = "0", LastModifiedDate = DateTime.Now.ToString() }).TenantID;
                // The photo is uploaded with a separate BackUpApi that points at the same server,
                // outside the service.
                new BackUpApi(_cloud.Server.Prefix).AddImage(new FileInfo(photo), facility.FacilityGuid, token);

                service.SyncMdbs(token, store);

                var picturePath = tenants.GetAllTenants().Single(t => t.TenantID == tenantId).PicturePath;
                // After the sync the tenant points at a new path, not at the original file, yet
                // the bytes there match the upload.
                Assert.NotEqual(photo, picturePath);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(picturePath));
                service.DeleteFacility(true, facility, token);
            }
        }

        [Fact]
        public void SyncMdbs_RestoresANewerBackup_WithNoPhotosStored_AndPassesOverAnEmptyPhoto()
        {
            var store = TestDatabases.NewLocalStore();
            using (var service = new IxvadorService(new LocalData(store), new BackUpApi(_cloud.Server.Prefix)))
            {
                var token = SignUp(service).Token;
                var facility = Add(service, token, false);
                var saved = File.ReadAllBytes(facility.DatabasePath);
                service.SaveBackUp(token, facility.FacilityGuid, facility.DatabasePath);
                // Removing the local database leaves the cloud backup as the newer copy.
                File.Delete(facility.DatabasePath);

                // One sync finds the backup newer than the missing local file and restores it, so
                // it returns 1.
                Assert.Equal(1, service.SyncMdbs(token, store));

                Assert.Equal(saved, File.ReadAllBytes(facility.DatabasePath));
                var photo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
                // A zero-byte photo is uploaded to check that the sync passes over an empty image.
                File.WriteAllBytes(photo, new byte[0]);
                new BackUpApi(_cloud.Server.Prefix).AddImage(new FileInfo(photo), facility.FacilityGuid, token);
                // The second sync returns 0: the database is up to date again, and the empty photo
                // does not break the sync.
                Assert.Equal(0, service.SyncMdbs(token, store));
                service.DeleteFacility(true, facility, token);
            }
        }

        [Fact]
        public void CloudFailures_ComeBackAsFailedResults_WithTheirMessages()
        {
            var registration = new RegistrationModel { Email = "ann@example.com", Password = Password, ConfirmPassword = Password, InstallerCode = Guid.NewGuid() };
            // With no status given nothing listens, so each call meets a refused connection.
            using (var down = new FailingCloud())
            {
                var api = new BackUpApi(down.Prefix);
                // A connection failure comes back as exactly one error in the result, not as an
                // exception.
                Assert.Single(api.RegisterInstaller(registration).Result.ErrorList);
                Assert.Single(api.PasswordReset(new ResetPasswordBindingModel()).Result.ErrorList);
                Assert.False(api.RequestPasswordReset("ann@example.com").Success);
                Assert.False(string.IsNullOrEmpty(api.GetCloudFacilities(new string[0], "token").error_description));
            }
            // The JSON body carries the error and error_description fields that the next assertion
            // expects on the result.
            using (var refusing = new FailingCloud(400, "{\"error\":\"invalid_grant\",\"error_description\":\"No account uses this address.\"}"))
            {
                var reset = new BackUpApi(refusing.Prefix).RequestPasswordReset("ann@example.com");
                // Both fields are copied from the response body into the failed result.
                Assert.Equal((false, "invalid_grant", "No account uses this address."), (reset.Success, reset.error, reset.error_description));
            }
            using (var empty = new FailingCloud(400))
            {
                var api = new BackUpApi(empty.Prefix);
                Assert.False(api.RequestPasswordReset("ann@example.com").Success);
                // With an empty 400 body, GetToken reports the literal text "error_description" as
                // its description.
                Assert.Equal("error_description", api.GetToken("ann@example.com", Password).error_description);
            }
        }

        [Fact]
        public void Managers_AreAddedListedAndDeleted_AndSignInToTheirFacilities()
        {
            using (var service = NewService())
            {
                var token = SignUp(service).Token;
                var email = "manager" + Guid.NewGuid().ToString("N") + "@example.com";
                Assert.True(service.AddNewManager(new FacilityManager { EmailAddress = email, Password = Password, ConfirmPassword = Password }, token).Success);
                // Listing the administrator's managers returns the one just added, which is then
                // assigned to the new facility.
                var manager = service.GetInstallerManagers(token).Single();
                var facility = Add(service, token, false, manager);

                // The manager signs in with its own credentials, not with the administrator's
                // token.
                var info = service.GetUserInfo(service.GetToken(email, Password).Token);
                Assert.Equal(new[] { "Manager" }, info.Roles);
                // A manager's facility list is compared with FacilityId here, while the
                // administrator's list in the first test is compared with the GUID string.
                Assert.Equal(new[] { facility.FacilityId }, info.Facilities);
                Assert.Equal(email, manager.EmailAddress);

                Assert.True(service.DeleteManager(manager, token).Success);
                Assert.Empty(service.GetInstallerManagers(token));
                service.DeleteFacility(true, facility, token);
            }
        }

        [Fact]
        public void PasswordReset_WithTheMailedCode_SetsTheNewPassword_AndUnknownAddressesFail()
        {
            using (var service = NewService())
            {
                var email = SignUp(service).Email;
                Assert.True(service.RequestPasswordReset(email).Success);
                // The test reads the reset code from the server's record, since the code would
                // otherwise reach the user only by mail.
                var model = new ResetPasswordBindingModel { ResetGuid = new Guid(_cloud.Server.GetResetToken(email)), NewPassword = "Changed1a", ConfirmPassword = "Changed1a" };

                Assert.True(service.ResetPassword(model).Success);

                Assert.NotNull(service.GetToken(email, "Changed1a").Token);
                // After the reset the old password no longer signs in.
                Assert.ThrowsAny<Exception>(() => service.GetToken(email, Password));
                // The same reset model fails a second time, so a reset code works only once.
                Assert.False(service.ResetPassword(model).Success);
                // Asking for a reset for an address with no account fails.
                Assert.False(service.RequestPasswordReset("nobody@example.com").Success);
            }
        }

        [Fact]
        public void ForgotEmail_AdministratorResetsItWithItsCode_AndAManagerLearnsTheAdministratorsEmail()
        {
            using (var service = NewService())
            {
                var admin = SignUp(service);
                var facility = Add(service, admin.Token, false);

                // Given a facility, the service looks up the administrator's e-mail.
                Assert.Equal(admin.Email, service.GetInstallerEmail(facility));

                var newEmail = "renamed" + Guid.NewGuid().ToString("N") + "@example.com";
                // With the code it registered with, the administrator can move its account to a
                // new e-mail; any other code returns errors.
                Assert.Empty(service.ResetInstaller(newEmail, Password, Password, admin.Code));
                Assert.NotEmpty(service.ResetInstaller(newEmail, Password, Password, Guid.NewGuid()));
                // The account under its new e-mail still carries the original installer code.
                Assert.Equal(admin.Code.ToString(), service.GetInstallerCode(service.GetToken(newEmail, Password).Token).Result.Value);
                service.DeleteFacility(true, facility, admin.Token);
            }
        }

        [Fact]
        public void ServiceMode_LocksTheFacility_AndTheLocalLoginChecksThePassword()
        {
            using (var service = NewService())
            {
                var admin = SignUp(service);
                var facility = Add(service, admin.Token, false);
                // The local login is stored before service mode starts, so it can be checked while
                // the facility is locked.
                service.SetLocalLogin(admin.Email, Password);

                // Service mode is switched on for the facility in the cloud and recorded in the
                // local system settings.
                Assert.True(service.SetFacilityServiceMode(admin.Token, true, facility.FacilityGuid));

                Assert.Equal("Service", service.GetSystemSetting(IxvadorService.SystemModeKey));
                Assert.Equal("True", service.GetSystemSetting(IxvadorService.ServiceModeKey));
                // The facility is marked offline both in the local store and in the cloud.
                Assert.True(service.GetFacilities().Single().Offline);
                Assert.True(service.GetCloudFacilities(new List<string>(), admin.Token).Single().Offline);
                var login = service.CheckLocalLogin(admin.Email, Password);
                Assert.True(login.Success);
                // A successful local login returns the service mode key in place of a cloud token.
                Assert.Equal(IxvadorService.ServiceModeKey, login.Token);
                Assert.False(service.CheckLocalLogin(admin.Email, "Wrong1a").Success);
                // A password with an accented letter comes back as it was protected.
                service.SetLocalLogin(admin.Email, "Pässwort1");
                Assert.True(service.CheckLocalLogin(admin.Email, "Pässwort1").Success);
                service.DeleteFacility(true, facility, admin.Token);
            }
        }
    }
}
