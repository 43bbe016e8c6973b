/*
 * Contract for the app's local store: session and offline login, system settings, facility records
 * and per-user splash-screen flags. As an IDisposable it is released through Dispose.
 */
using System;
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.LocalData.Interfaces
{
    public interface ILocalData: IDisposable
    {
        void Logout();
        string GetUserName();
        bool CheckLocalLogin(string username, string password);
        void SetLocalLogin(OfflineLogin login);
        string GetSystemSetting(string setting);
        void SetSystemSetting(SystemSetting setting);
        void RemoveLocalLogin();
        IEnumerable<Facility> GetFacilities();
        void AddFacility(Facility facility);
        void UpdateFacility(Facility facility);
        void DeleteFacility(string facilityId);
        void SetFacilityOfflineMode(Guid facilityId, bool offlineMode);
        /// <summary>
        /// Must come before CommitTransaction or RollbackTransaction; either of those ends the unit
        /// of work and releases the store.
        /// </summary>
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        string GetFacilityIdByAddress(Facility facility);
        bool CheckSplashScreen(string userId);
        void AddToSplashScreen(string userId);
    }
}
