/*
 * Code-behind for the facility manager tab that shows an add-manager dialog. On save it asks
 * FacilityManagerViewModel.AddExecute to add the entry and reports the result back through the
 * event arguments.
 */
using System.Windows;
using GarveVik.Helpers;
using MileNo.Messages;
using MileNo.ViewModels.Tabs;
using MileNo.Views.Dialogs;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for FacilityManagerView.xaml
    /// </summary>
    public partial class FacilityManagerView
    {
        public FacilityManagerView()
        {
            InitializeComponent();
            AddManagerModal.SetParent(Managers);
        }

        private void AddManager_OnClick(object sender, RoutedEventArgs e)
        {
            AddManagerModal.ShowHandlerDialog();
        }

        private void AddManagerModal_OnSaveClicked(object sender, SaveManagerClickedEventArgs e)
        {
            var vm = DataContext as FacilityManagerViewModel;
            if (vm != null)
            {
                // A failed add reopens the dialog without clearing its values so they can be
                // corrected, and a successful one clears them for the next entry. Without a
                // FacilityManagerViewModel, SaveSucceeded is left unchanged.
                e.SaveSucceeded = vm.AddExecute();
                if (!e.SaveSucceeded)
                    AddManagerModal.ShowHandlerDialog();
                else
                    AddManagerModal.ClearValues();
            }
        }
    }
}
