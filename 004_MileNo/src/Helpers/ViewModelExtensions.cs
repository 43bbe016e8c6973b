using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Omu.ValueInjecter;
using GarveVik.Helpers;
using GarveVik.Models;
using MileNo.ViewModels;
using MileNoCom.Models;
using RalviTo.Model;
using RalviTo.Repo.Access;
using RalviTo.Utilities;
using System.Windows.Controls;
using Facility = GarveVik.Models.Facility;

namespace MileNo.Helpers
{
    /// <summary>
    /// Extension methods that convert between screen view models and storage models. Most rely on
    /// ValueInjecter, which copies only properties whose name and type match; anything else stays
    /// at the target's default.
    /// </summary>
    public static class ViewModelExtensions
    {
        /// <summary>
        /// Recursive method to get the inner exception  message for an exception.
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string GetInnerException(this Exception ex)
        {
            // Only inner exceptions are listed, never the top-level message, and with no inner
            // exception the result is empty. A null ex throws NullReferenceException, since an
            // extension call on null still runs the body. Example: A wrapping B wrapping C gives "
            // Inner Exception: B >  Inner Exception: C >   ".
            if (ex.InnerException != null)
            {
                return string.Format(" Inner Exception: {0} > {1} ", ex.InnerException.Message, ex.InnerException.GetInnerException());
            }

            return string.Empty;
        }

        /// <summary>
        /// Load resource dictionaries for xaml reference per name
        /// </summary>
        /// <param name="dictionaryName"></param>
        /// <returns></returns>
        public static ResourceDictionary LoadResourceDictionary(string dictionaryName)
        {
            // dictionaryName is the file name without extension under Resources in the MileNo
            // assembly; "Styles" loads "/MileNo;component/Resources/Styles.xaml". The result is
            // null when that file's root is not a ResourceDictionary.
            var dictionaryUrl = string.Format("/MileNo;component/Resources/{0}.xaml", dictionaryName);
            var dictionaryUri = new Uri(dictionaryUrl, UriKind.RelativeOrAbsolute);
            return Application.LoadComponent(dictionaryUri) as ResourceDictionary;
        }

        /// <summary>
        /// Converts a TenantGroup view model to a TenantGroup database model
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static TenantGroup ToTenantGroup(this TenantGroupViewModel vm)
        {
            var mod = new TenantGroup();
            mod.InjectFrom(vm);
            return mod;
        }

        /// <summary>
        /// Converts a Door view model to a Door database model
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static UnitDoor ToUnitDoor(this DoorViewModel vm)
        {
            var mod = new UnitDoor();
            mod.InjectFrom(vm);
            return mod;
        }

        #region Facility related methods

        /// <summary>
        /// Converts a Facility view model to a Facility database model
        /// </summary>
        /// <param name="facilityVm"></param>
        /// <returns></returns>
        public static Facility ToFacility(this FacilityViewModel facilityVm)
        {
            var facility = new Facility();

            facility.InjectFrom(facilityVm);
            // Address and Phone are copied into the model's own objects one level down, so
            // Facility must construct both or these lines throw.
            facility.Address.InjectFrom(facilityVm.Address);
            facility.Phone.InjectFrom(facilityVm.Phone);
            facility.Managers = facilityVm.ManagersList;

            return facility;
        }

        /// <summary>
        /// Converts a Facility database model to view model
        /// </summary>
        /// <param name="facility"></param>
        /// <returns></returns>
        public static FacilityViewModel ToViewModel(this Facility facility)
        {
            // Reads the unit list from the facility's own Jet database; the repository is disposed
            // when this method returns.
            var connString = DatabaseHelper.JetConnectionString(facility.DatabasePath);
            using (var unitRepo = new UnitRepository(connString))
            {
                //Get access systems
                var systems = unitRepo.GetUnits().Select(f => f.ToViewModel());
                var viewModel = new FacilityViewModel(systems);
                var address = new FacilityAddressViewModel();
                var phone = new FacilityPhoneViewModel();

                viewModel.InjectFrom(facility);
                // Fresh address and phone view models replace whatever the top-level injection
                // left. The casts hold because InjectFrom returns its target.
                viewModel.Address = (FacilityAddressViewModel)address.InjectFrom(facility.Address);
                viewModel.Phone = (FacilityPhoneViewModel)phone.InjectFrom(facility.Phone);
                // Managers must not be null here: the ObservableCollection constructor throws
                // ArgumentNullException, whereas the cloud path checks for it.
                viewModel.ManagersList = new ObservableCollection<FacilityManager>(facility.Managers);

                return viewModel;
            }
        }

        /// <summary>
        /// Reloads a viewModel based on its db equivalent
        /// </summary>
        /// <param name="facilityVm"></param>
        /// <param name="facility"></param>
        public static void ReloadFrom(this FacilityViewModel facilityVm, Facility facility)
        {
            var connString = DatabaseHelper.JetConnectionString(facility.DatabasePath);
            using (var unitRepo = new UnitRepository(connString))
            {
                //Get access systems
                var systems = unitRepo.GetUnits().Select(f => f.ToViewModel()).ToList();
                facilityVm.AccessSystems = new ObservableCollection<AccessSystemViewModel>(systems);
                facilityVm.EnsureAccessSystemDropdownHasValue();
                facilityVm.SetAccessSystem(facilityVm.AccessSystems.First());
            }
        }

        /// <summary>
        /// Converts a Facility to a view model for displaying stuff gotten from the cloud
        /// </summary>
        /// <param name="facility"></param>
        /// <returns></returns>
        public static FacilityViewModel ToViewModelFromCloud(this Facility facility)
        {
            // No database is opened, so this view model gets no access systems from here.
            var viewModel = new FacilityViewModel();
            var address = new FacilityAddressViewModel();
            var phone = new FacilityPhoneViewModel();

            viewModel.InjectFrom(facility);
            viewModel.Address = (FacilityAddressViewModel)address.InjectFrom(facility.Address);
            viewModel.Phone = (FacilityPhoneViewModel)phone.InjectFrom(facility.Phone);

            // Cloud data may lack managers; then ManagersList keeps whatever the constructor gave
            // it.
            if (facility.Managers != null)
            {
                var managerList = new List<FacilityManager>();

                foreach (var manager in facility.Managers)
                {
                    // Each manager is injected into a new object, so setting IsChecked leaves the
                    // facility's own managers untouched. Every cloud manager starts checked.
                    var newManager = new FacilityManager();
                    newManager.InjectFrom(manager);

                    newManager.IsChecked = true;

                    managerList.Add(newManager);
                }

                viewModel.ManagersList = new ObservableCollection<FacilityManager>(managerList);
            }

            return viewModel;
        }

        #endregion Facility related methods

        #region AccessSystem related methods

        /// <summary>
        /// Convert a Unit database model to access system view model.
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static AccessSystemViewModel ToViewModel(this Unit unit)
        {
            // Only the name and key are carried over.
            return new AccessSystemViewModel
            {
                AccessSystemName = unit.UnitName,
                Unitkey = unit.UnitKey
            };
        }

        #endregion AccessSystem related methods

        #region GroupSchedule(AccessDuration) related methods

        /// <summary>
        /// Converts a GroupSchedule(AccessDuration) to a GroupSchedule(AccessDuration) database model
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static Schedule ToSchedule(this AccessDurationViewModel vm)
        {
            var mod = new Schedule();
            mod.InjectFrom(vm);
            return mod;
        }
        #endregion

        #region UnitType related methods

        /// <summary>
        /// Converts a UnitType database model to UnitType view model
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static UnitTypeViewModel ToViewModel(this UnitType m)
        {
            var vm = new UnitTypeViewModel();
            vm.InjectFrom(m);
            // Description and Total are stored Base64-encoded. This decode and the encode in
            // ToModel must stay paired so a round trip returns the same text.
            vm.Description = m.Description.Base64Decode();
            vm.Total = m.Total.Base64Decode();
            return vm;
        }

        /// <summary>
        /// Converts a UnitType view model to UnitType database model
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static UnitType ToModel(this UnitTypeViewModel vm)
        {
            var mod = new UnitType();
            mod.InjectFrom(vm);
            mod.Description = vm.Description.Base64Encode();
            mod.Total = vm.Total.Base64Encode();
            return mod;
        }

        #endregion UnitType related methods

        #region ConnectSet related methods

        /// <summary>
        /// Converts a ConnectSetViewModel to a UnitConnectSet database model
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static UnitConnectSet ToModel(this ConnectSetViewModel vm)
        {
            // Mapped by hand because the names differ, such as ConnectSetName to ConnectSet. A
            // null RID is stored as 0.
            return new UnitConnectSet
            {
                ConnectSet = vm.ConnectSetName,
                ConnectSetType = vm.ConnectSetType,
                ConnectType = vm.ConnectType,
                LastModifiedDate = vm.LastModifiedDate,
                ModemInit = vm.ModemInit,
                ModemModelName = vm.ModemModelName,
                ModemPostInit = vm.ModemPostInit,
                ModemSpeakerVolume = vm.ModemSpeakerVolume,
                ModemSpeed = vm.ModemSpeed,
                PortNumber = vm.PortNumber,
                RID = vm.RID.HasValue ? vm.RID.Value : 0
            };
        }

        /// <summary>
        /// Converts a ConnectionSet to Connection Set View model (viewable view)
        /// </summary>
        /// <param name="connectionSet"></param>
        /// <returns></returns>
        public static ConnectSetViewModel ToViewModel(this ConnectionSet connectionSet)
        {
            // Case-sensitive match: any name containing "Direct" gets an empty modem init string,
            // others get "&F". A null Name throws here.
            bool isDirectType = connectionSet.Name.Contains("Direct");
            var connectType = connectionSet.ConnectType.ToNullableShort();
            // PortName "COM1" and Name "Direct" give "COM1 Direct"; with no port name the display
            // is just "Direct".
            var display = (string.IsNullOrEmpty(connectionSet.PortName) ? string.Empty : connectionSet.PortName + " ") + connectionSet.Name;
                                    

            return new ConnectSetViewModel()
            {
                ConnectSetDisplay = display,
                ConnectSetName = connectionSet.Name,
                ConnectSetType = connectionSet.ConnectSetType ?? string.Empty,
                ConnectType = connectType,
                LastModifiedDate = DateTime.Now,
                ModemInit = isDirectType ? string.Empty : "&F",
                ModemModelName = connectionSet.ModelName,
                ModemPostInit = string.Empty,
                ModemSpeakerVolume = 2,
                ModemSpeed = connectionSet.Speed.ToValueOrDefault<int>(),
                PortNumber = connectionSet.PortNumber.ToValueOrDefault<short>(),
                RID = null
            };
        }

        #endregion ConnectSet related methods

        #region DirectoryCodes related methods

        /// <summary>
        /// Converts a DirectoryCodeViewModel to a DirectoryCodes (Database model)
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static DirectoryCodes ToModel(this DirectoryCodeViewModel vm)
        {
            var mod = new DirectoryCodes();
            mod.InjectFrom(vm);
            return mod;
        }
        #endregion DirectoryCodes related methods
    }
}
