/*
 * Logs a user in and records the result in the shared SessionValues instance taken from the
 * service locator. The instance GetToken picks a path from serviceMode and goOnline. With
 * serviceMode on and goOnline off, the user is checked only locally. Otherwise the user gets a
 * token and user info from the remote service. Both paths end in SaveSession, which also reads
 * per-user display flags from the local SQLite database. SaveOfflineSettings stores offline
 * password settings, then builds a "Local" session through SetOfflineSession.
 */
using System;
using System.Linq;
using System.Windows;
using CommonServiceLocator;
using GarveVik.Models;
using GarveVik.Services.Interfaces;
using MileNo.Enums;
using MileNo.Properties;
using RalviTo.LocalData;
using RalviTo.Model;
using RalviTo.Utilities;
using Facility = RalviTo.Model.Facility;

namespace MileNo.Helpers
{
    public class OAuth
    {
        /// <summary>
        /// Used by the instance GetToken; the parameterless constructor resolves it from the
        /// service locator.
        /// </summary>
        private readonly IIxvadorService _ixvadorService;

        public OAuth() : this(ServiceLocator.Current.GetInstance<IIxvadorService>())
        {
        }

        public OAuth(IIxvadorService ixvadorService)
        {
            _ixvadorService = ixvadorService;
        }

        public static string GetToken()
        {
            var sessionValues = ServiceLocator.Current.GetInstance<SessionValues>();
            var token = sessionValues.Token;
            // Callers get an empty string rather than null when no session token has been stored.
            return token ?? string.Empty;
        }

        public static bool Ping()
        {
            try
            {
                IIxvadorService service = ServiceLocator.Current.GetInstance<IIxvadorService>();
                // Any reply other than "ok", or any exception, including one from resolving the
                // service, reports false.
                if (service.Ping() == "ok")
                    return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void GetToken(string userName, string password, bool serviceMode, bool goOnline)
        {

            //only checks local login if in serviceMode, and not going online
            if (serviceMode && goOnline == false)
            {
                // Offline-only path: no remote call is made. A successful check builds the user
                // info locally.
                TokenResult localTokenResult = _ixvadorService.CheckLocalLogin(userName, password);
                if(localTokenResult.Success)
                {
                    //populate the facilities, roles, etc.
                    var userInfo = new UserInfo();
                    // Only facilities flagged Offline are kept, stored as their GUID strings, and
                    // the role is fixed to Installer.
                    userInfo.Facilities = _ixvadorService.GetFacilities().Where(f => f.Offline).Select(f => f.FacilityGuid.ToString()).ToList();
                    userInfo.Roles = new[] {"Installer"};

                    //provide the facilities, roles, tokens, etc.
                    SaveSession(localTokenResult.Token, userName, localTokenResult.StartDate, localTokenResult.EndDate, userInfo);
                }
                else
                {
                    // On a failed local check nothing is written to the session.
                    throw new Exception(Resources.OfflineLoginError);
                }
            }
            else
            {
                //tries to get a token with the wcf web service only
                if (serviceMode)
                {
                    // In service mode the local credentials must also pass before the service is
                    // contacted.
                    TokenResult localTokenResult = _ixvadorService.CheckLocalLogin(userName, password);

                    if (localTokenResult.Success == false)
                    {
                        throw new Exception(Resources.OfflineLoginError);
                    }
                }
                // Its return value is not checked here.
                _ixvadorService.Ping();
                var tokenResult = _ixvadorService.GetToken(userName, password);
                var userInfo = _ixvadorService.GetUserInfo(tokenResult.Token);

                //this is for someone who logged in with a local login, but is now going online
                if (goOnline)
                {
                    // Clears the application-wide SERVICEMODE flag. First throws
                    // InvalidOperationException if no facility is flagged Offline, and only that
                    // first offline facility is switched back on the server.
                    Application.Current.Properties["SERVICEMODE"] = false;
                    //turns the offline facilities back to online on the server
                    //so they corespond correctly in WCF calls
                    var offlineGuid = _ixvadorService.GetFacilities().First(f => f.Offline).FacilityGuid;
                    _ixvadorService.SetFacilityServiceMode(tokenResult.Token, false, offlineGuid);
                }
                SaveSession(tokenResult.Token, userName, tokenResult.StartDate, tokenResult.EndDate, userInfo);
            }
        }

        public static void SaveSession(string token, string userName, DateTime startDate, DateTime endDate, UserInfo info)
        {

            var sessionValues = ServiceLocator.Current.GetInstance<SessionValues>();

            sessionValues.Token = token;
            sessionValues.StartDate = startDate;
            sessionValues.UserName = userName;
            sessionValues.EndDate = endDate;
            sessionValues.FacilityIds = info.Facilities;
            // Spaces are stripped before parsing, so a role name must match a Roles member once
            // its spaces are removed. Otherwise Enum.Parse throws ArgumentException after the
            // token and dates are already assigned.
            sessionValues.Roles = info.Roles.Select(r => (Roles)Enum.Parse(typeof(Roles), r.Replace(" ", "")));

            // The local database is opened for this read only and disposed afterwards.
            using (var localData = new LocalData(DatabaseHelper.LocalSqlLitePath()))
            {
                sessionValues.ShowSplashScreen = localData.CheckSplashScreen(userName);
                sessionValues.ShowAdvancedViewModalConfirmation = localData.CheckAdvancedViewModal(userName);
            }
        }

        public static void SaveOfflineSettings(bool passwordRequired, string hashedPassword = "")
        {
            using (var localData = new LocalData(DatabaseHelper.LocalSqlLitePath()))
            {
                // The flag is stored as its bool text, "True" or "False".
                localData.SetSystemSetting(new SystemSetting() { Key = "OfflinePasswordRequired", Value = passwordRequired.ToString() });
                localData.SetSystemSetting(new SystemSetting() { Key = "OfflinePassword", Value = hashedPassword });                
            }
            // The new password is passed straight through, so the session does not need to read it
            // back from the database.
            SetOfflineSession(hashedPassword);
        }

        public static void SetOfflineSession(string hashedPassword = "")
        {
            using (var localData = new LocalData(DatabaseHelper.LocalSqlLitePath()))
            {
                //allow for setting just the offline session
                if (string.IsNullOrEmpty(hashedPassword))
                {
                    // When no password is given, the one last stored under OfflinePassword is
                    // used.
                    hashedPassword = localData.GetSystemSetting("OfflinePassword");
                }

                var facilities = localData.GetFacilities();
                var roles = new[] { Roles.Installer.ToString() };
                var userInfo = new UserInfo() { Facilities = facilities.Select(f => f.FacilityId), Roles = roles };
                // The hashed password doubles as the session token. The session uses user name
                // "Local", covers all locally stored facility ids with the Installer role, and is
                // valid for two days from now.
                SaveSession(hashedPassword, "Local", DateTime.Now, DateTime.Now.AddDays(2), userInfo);
            }
        }

        public static void LogoutAction()
        {
        }
    }
}
