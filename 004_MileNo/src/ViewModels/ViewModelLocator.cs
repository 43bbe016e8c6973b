/*
 * Builds the application's dependency container and exposes view models resolved from it. The
 * static constructor points the common ServiceLocator at SimpleIoc.Default. It then registers the
 * view model types, plus factories for the facility collection, backup API, local data store,
 * facility service and facility repository. Each instance property resolves from that container,
 * so it returns the instance SimpleIoc created and cached on first request. The data services are
 * built on the SQLite path from DatabaseHelper and the web API address from the application's
 * connection strings.
 */
using CommonServiceLocator;
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using GarveVik.Models;
using GarveVik.Services;
using GarveVik.Services.Interfaces;
using MileNo.ViewModels.Dialogs;
using MileNo.ViewModels.Tabs;
using BrimeMex;
using RalviTo.LocalData;
using RalviTo.LocalData.Interfaces;
using RalviTo.Repo;
using RalviTo.Repo.Interfaces;
using RalviTo.Utilities;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight;
using MileNo.Helpers;

namespace MileNo.ViewModels
{
    public class ViewModelLocator : ViewModelBase
    {
        private static ServiceLocatorProvider _locator = new ServiceLocatorProvider(() => SimpleIoc.Default);
        private static Func<Facility, FacilityViewModel> WrapToFacilityViewModelFunction;

        /// <summary>
        /// Runs once, before the first use of any member of the class. The provider is set before
        /// Register, so any factory that SimpleIoc runs later, such as FacilityViewModels, can call
        /// ServiceLocator.Current and reach the same container the registrations went into.
        /// </summary>
        static ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(_locator);

            Register();
        }

        private static void Register()
        {
            // This is registered as a factory, so FacilityViewModels runs only when the collection
            // is first requested. That is why it can depend on SessionValues, which is registered
            // further down.
            SimpleIoc.Default.Register(FacilityViewModels);
            SimpleIoc.Default.Register<SystemSchedulingViewModel>();
            SimpleIoc.Default.Register<AddNewSystemModalViewModel>();
            SimpleIoc.Default.Register<FacilitiesViewModel>();
            SimpleIoc.Default.Register<FacilityManagerViewModel>();
            SimpleIoc.Default.Register<SystemsViewModel>();
            SimpleIoc.Default.Register<AccessGroupsViewModel>();
            SimpleIoc.Default.Register<ResidentsViewModel>();
            SimpleIoc.Default.Register<ReportsViewModel>();
            SimpleIoc.Default.Register<BackUpViewModel>();
            SimpleIoc.Default.Register<MainWindowViewModel>();
            SimpleIoc.Default.Register<LoginWindowViewModel>();
            SimpleIoc.Default.Register<AdvancedViewViewModel>();
            SimpleIoc.Default.Register<SessionValues>();
            SimpleIoc.Default.Register<ServiceModeViewModel>();
            SimpleIoc.Default.Register<FirstRunWindowViewModel>();
            SimpleIoc.Default.Register<OfflineModeWindowViewModel>();
            SimpleIoc.Default.Register<ResetPasswordViewModel>();
            SimpleIoc.Default.Register<ForgotEmailViewModel>();
            SimpleIoc.Default.Register<ManageAccountViewModel>();
            SimpleIoc.Default.Register<LargeMessageModalModel>();
            SimpleIoc.Default.Register<HelpWindowViewModel>();
            SimpleIoc.Default.Register<SendDataViewModel>();
            SimpleIoc.Default.Register<RemoveDirectoryCodeModalViewModel>();
            SimpleIoc.Default.Register<DeleteConfirmationModalViewModel>();
            SimpleIoc.Default.Register<SendChangesConfirmationModalViewModel>();
            SimpleIoc.Default.Register<SaveChangesConfirmationModalViewModel>();
            SimpleIoc.Default.Register<BulkDeleteCredentialsModalViewModel>();
            SimpleIoc.Default.Register<QuestionConfirmationModalViewModel>();
            SimpleIoc.Default.Register<DashboardViewModel>();
            // Factory registrations. SimpleIoc calls each method the first time its return type is
            // resolved and keeps the result.
            SimpleIoc.Default.Register(CreateBackUpApi);
            SimpleIoc.Default.Register(CreateRepo);
            SimpleIoc.Default.Register(FacilityService);
            SimpleIoc.Default.Register(CreateFacilityRepository);
        }

        /// <summary>
        /// Builds the facility list for the current session. The service returns all facilities,
        /// and the filter keeps those whose FacilityGuid in string form appears in
        /// SessionValues.FacilityIds, so those ids must be stored in that same text form. The
        /// ObservableCollection constructor enumerates the lazy Where and Select inside the using
        /// block, so every view model exists before the service is disposed. The filter runs once,
        /// when the container first resolves the collection.
        /// </summary>
        private static ObservableCollection<FacilityViewModel> FacilityViewModels()
        {
            using (IIxvadorService service = new IxvadorService(CreateRepo(), CreateBackUpApi()))
            {
                var session = ServiceLocator.Current.GetInstance<SessionValues>();
                var facilities = service.GetFacilities();
                // For example, if FacilityIds holds one guid string, only the facility whose
                // FacilityGuid.ToString() equals it survives. An empty FacilityIds yields an empty
                // collection.
                var filteredFarcilites = facilities.Where(f=>session.FacilityIds.Contains(f.FacilityGuid.ToString()));
                return new ObservableCollection<FacilityViewModel>(filteredFarcilites.Select(f => f.ToViewModel()));
            }
        }

        /// <summary>
        /// Unlike the service in FacilityViewModels, this one is not disposed here. The container
        /// keeps the instance this factory returns.
        /// </summary>
        private static IIxvadorService FacilityService()
        {
                return new IxvadorService(CreateRepo(), CreateBackUpApi());
        }

        /// <summary>
        /// Instance getters resolve through ServiceLocator.Current, which the static constructor
        /// has already pointed at SimpleIoc.Default. A view can read these properties without any
        /// further setup.
        /// </summary>
        public AddNewSystemModalViewModel AddNewSystemModalViewModel
        {
            get { return ServiceLocator.Current.GetInstance<AddNewSystemModalViewModel>(); }
        }

        /// <summary>
        /// Reads the WebAPIPath entry from the connection strings section. If that entry is
        /// missing, the indexer returns null and the next line throws NullReferenceException.
        /// </summary>
        private static IBackUpApi CreateBackUpApi()
        {
            var connection = ConfigurationManager.ConnectionStrings["WebAPIPath"];

            return new BackUpApi(connection.ConnectionString);
        }
        /// <summary>
        /// This store and the facility repository both open the same local SQLite path. Each call
        /// creates a new object.
        /// </summary>
        private static ILocalData CreateRepo()
        {
            return new LocalData(DatabaseHelper.LocalSqlLitePath());
        }
        private static IFacilityRepository CreateFacilityRepository()
        {
            return new FacilityRepository(DatabaseHelper.LocalSqlLitePath());
        }

        public SendDataViewModel SendDataViewModel
        {
            get { return ServiceLocator.Current.GetInstance<SendDataViewModel>(); }
        }

        public RemoveDirectoryCodeModalViewModel RemoveDirectoryCodeModalViewModel
        {
            get { return ServiceLocator.Current.GetInstance<RemoveDirectoryCodeModalViewModel>(); }
        }

        public DeleteConfirmationModalViewModel DeleteConfirmationModalViewModel
        {
            get { return ServiceLocator.Current.GetInstance<DeleteConfirmationModalViewModel>(); }
        }

        public SaveChangesConfirmationModalViewModel SaveChangesConfirmationModalViewModel
        {
            get { return ServiceLocator.Current.GetInstance<SaveChangesConfirmationModalViewModel>(); }
        }

        public SendChangesConfirmationModalViewModel SendChangesConfirmationModalViewModel
        {
            get { return ServiceLocator.Current.GetInstance<SendChangesConfirmationModalViewModel>(); }
        }

        public BulkDeleteCredentialsModalViewModel BulkDeleteCredentialsModalViewModel
        {
            get { return ServiceLocator.Current.GetInstance<BulkDeleteCredentialsModalViewModel>(); }
        }

        public QuestionConfirmationModalViewModel QuestionConfirmationModalViewModel
        {
            get { return ServiceLocator.Current.GetInstance<QuestionConfirmationModalViewModel>(); }
        }

        public OfflineModeWindowViewModel OfflineModeViewModel
        {
            get { return ServiceLocator.Current.GetInstance<OfflineModeWindowViewModel>(); }
        }

        public ResetPasswordViewModel ResetPassword
        {
            get { return ServiceLocator.Current.GetInstance<ResetPasswordViewModel>(); }
        }


        public ForgotEmailViewModel ForgotEmail
        {
            get { return ServiceLocator.Current.GetInstance<ForgotEmailViewModel>(); }
        }

        public FirstRunWindowViewModel FirstRun
        {
            get { return ServiceLocator.Current.GetInstance<FirstRunWindowViewModel>(); }
        }

        public ServiceModeViewModel ServiceModeViewModel
        {
            get { return ServiceLocator.Current.GetInstance<ServiceModeViewModel>(); }
        }

        /// <summary>
        /// Returns the container's cached LargeMessageModalModel. The extra braces have no effect.
        /// </summary>
        public LargeMessageModalModel LargeMessageModalModel
        {
            get
            {
                {
                    return ServiceLocator.Current.GetInstance<LargeMessageModalModel>();
                }
            }
        }
        public HelpWindowViewModel HelpWindowViewModel
        {
            get
            {
                {
                    return ServiceLocator.Current.GetInstance<HelpWindowViewModel>();
                }
            }
        }

        public ReportsViewModel Reports
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ReportsViewModel>();
            }
        }

        public ResidentsViewModel Residents
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ResidentsViewModel>();
            }
        }
        public AccessGroupsViewModel AccessGroups
        {
            get
            {
                return ServiceLocator.Current.GetInstance<AccessGroupsViewModel>();
            }
        }

        public SystemsViewModel Systems
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SystemsViewModel>();
            }
        }

        public FacilitiesViewModel Facilities
        {
            get
            {
                return ServiceLocator.Current.GetInstance<FacilitiesViewModel>();
            }
        }

        public FacilityManagerViewModel FacilityManager
        {
            get
            {
                return ServiceLocator.Current.GetInstance<FacilityManagerViewModel>();
            }
        }

        public LoginWindowViewModel Login
        {
            get
            {
                return ServiceLocator.Current.GetInstance<LoginWindowViewModel>();
            }
        }

        /// <summary>
        /// Unlike the other getters, this one calls SetTabs on every read. The view model is the
        /// container's single cached instance, so each read reruns SetTabs on the same object.
        /// </summary>
        public MainWindowViewModel Main
        {
            get
            {
                var vm = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
                vm.SetTabs();
                return vm;
            }
        }

        public ManageAccountViewModel ManageAccount
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ManageAccountViewModel>();
            }
        }


        public static void Cleanup()
        {
        }
    }
}
