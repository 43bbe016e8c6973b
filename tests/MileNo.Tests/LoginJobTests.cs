using System;
using System.IO;
using System.Linq;
using BrimeMex;
using ResetUsernamePasswordBindingModel = BrimeMex.Models.ResetUsernamePasswordBindingModel;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GarveVik.Helpers;
using GarveVik.Services;
using GarveVik.Services.Interfaces;
using MileNo.Enums;
using MileNo.Helpers;
using RalviTo.LocalData;
using RalviTo.Model;
using RalviTo.Utilities;
using Xunit;

namespace MileNo.Tests
{
    /// <summary>
    /// What the program sets up before any view model is built: the locator with the session
    /// (ViewModelLocator), and the local store copied from the seed (App.OnStartup), here under a
    /// temporary local application data folder.
    /// </summary>
    internal static class JobSession
    {
        static JobSession()
        {
            var seed = TestDatabases.NewLocalStore();
            Directory.CreateDirectory(Path.GetDirectoryName(DatabaseHelper.LocalSqlLitePath()));
            File.Move(seed, DatabaseHelper.LocalSqlLitePath());
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Register<SessionValues>();
        }

        public static SessionValues Start() => ServiceLocator.Current.GetInstance<SessionValues>();
    }

    /// <summary>
    /// Login, stand-alone password and the password rule. The login windows' view models are
    /// Window-bound, so their steps run here through OAuth, LocalData and the hashing helper.
    /// </summary>
    public class LoginJobTests : IClassFixture<CloudFixture>
    {
        private const string Password = "Secret1a";
        private readonly CloudFixture _cloud;

        public LoginJobTests(CloudFixture cloud)
        {
            _cloud = cloud;
        }

        [Fact]
        public void PasswordStrength_OnlyLongMixedCasePasswordsWithADigitAreStrong()
        {
            Assert.Equal(new[] { PasswordScore.Blank, PasswordScore.VeryWeak, PasswordScore.Weak, PasswordScore.Medium, PasswordScore.Strong },
                new[] { "", "Ab1", "abcdef", "abcDef", "Abcde1" }.Select(PasswordStrengthHelper.CheckStrength).ToArray());
        }

        [Fact]
        public void StandAlonePassword_IsSet_ThenLogsInWithItsHash()
        {
            var session = JobSession.Start();
            var id = Guid.NewGuid().ToString();
            using (var local = new LocalData(DatabaseHelper.LocalSqlLitePath()))
            {
                local.AddFacility(new Facility { FacilityId = id, FacilityName = "North Gate", DatabasePath = "north.mdb", ManagerIds = new string[0],
                    Address = new FacilityAddress { FacilityId = id, Address = "1 Main St" }, Phone = new FacilityPhone { FacilityId = id, PhoneNumber = "5550100" } });
            }

            OAuth.SaveOfflineSettings(true, HashingHelper.GetSHA1Hash(Password));
            session.Token = null;
            // Login: the typed password's hash must equal the stored one, then the offline session starts.
            string stored;
            using (var local = new LocalData(DatabaseHelper.LocalSqlLitePath()))
                stored = local.GetSystemSetting("OfflinePassword");
            Assert.Equal(HashingHelper.GetSHA1Hash(Password), stored);
            OAuth.SetOfflineSession();

            Assert.Equal((stored, "Local", true), (session.Token, session.UserName, session.EndDate > DateTime.Now.AddDays(1)));
            Assert.Equal(new[] { Roles.Installer }, session.Roles.ToArray());
            Assert.Contains(id, session.FacilityIds);
        }

        [Fact]
        public void OnlineLogin_ThroughTheCloudStandIn_FillsTheSession_ThenTheAccountIsChangedAndDeleted()
        {
            var session = JobSession.Start();
            var service = new IxvadorService(new LocalData(DatabaseHelper.LocalSqlLitePath()), new BackUpApi(_cloud.Server.Prefix));
            SimpleIoc.Default.Register<IIxvadorService>(() => service);
            var email = "admin" + Guid.NewGuid().ToString("N") + "@example.com";
            Assert.Empty(service.RegisterInstaller(email, Password, Password, Guid.NewGuid()));
            Assert.True(OAuth.Ping());

            // OAuth.GetToken also names Application.Current (WPF) for "go online", so its server
            // branch runs here step by step: Ping, GetToken, GetUserInfo, SaveSession.
            var token = service.GetToken(email, Password);
            OAuth.SaveSession(token.Token, email, token.StartDate, token.EndDate, service.GetUserInfo(token.Token));
            Assert.Equal((email, token.Token, true), (session.UserName, OAuth.GetToken(), session.ShowSplashScreen));
            Assert.NotEmpty(token.Token);
            Assert.Equal(new[] { Roles.Installer }, session.Roles.ToArray());

            // Manage account (online): new e-mail and password, then delete the account.
            var newEmail = "new" + email;
            Assert.True(service.ResetUsernamePassword(new ResetUsernamePasswordBindingModel { NewUsername = newEmail, NewPassword = "Secret2b", ConfirmPassword = "Secret2b" }, token.Token).Success);
            Assert.ThrowsAny<Exception>(() => service.GetToken(email, Password));
            service.DeleteInstaller(service.GetToken(newEmail, "Secret2b").Token);
            Assert.ThrowsAny<Exception>(() => service.GetToken(newEmail, "Secret2b"));
        }
    }
}
