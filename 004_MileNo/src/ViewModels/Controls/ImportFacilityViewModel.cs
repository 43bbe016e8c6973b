/*
 * Holds the state for importing a facility from a local file. This is the chosen ImportPath, a
 * focus flag and an import command that is always enabled. A file is picked with the WPF
 * OpenFileDialog, and the path is stored only when the user confirms the dialog.
 */
using CommonServiceLocator;
using Microsoft.Win32;
using GarveVik.Helpers;
using GarveVik.Models;
using GarveVik.Services.Interfaces;
using MileNo.Properties;
using RalviTo.Utilities;

namespace MileNo.ViewModels.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Forms;
    using GalaSoft.MvvmLight.CommandWpf;
    using GalaSoft.MvvmLight.Messaging;
    using Helpers;
    using MessageBox = System.Windows.MessageBox;
    using OpenFileDialog = Microsoft.Win32.OpenFileDialog;

    public class ImportFacilityViewModel : BaseViewModel
    {
        /// <summary>
        /// Facilities known locally, resolved from the service locator when the view model is
        /// created.
        /// </summary>
        private readonly ObservableCollection<FacilityViewModel> _facilities;
        private ObservableCollection<FacilityViewModel> _cloudFacilities;
        private string _importPath;
        #region Public Properties
        private bool _isFocused;
        public bool IsFocused
        {
            get { return _isFocused; }
            set {
                // Returns early when the value is unchanged, so the change notice is raised only
                // on a real change.
                if (_isFocused == value) return;
                else
                {
                    _isFocused = value;
                    RaisePropertyChanged("IsFocused");
                }
             }
        }
        
        public string ImportPath
        {
            get
            {
                return this._importPath;
            }

            set
            {
                // An ordinal comparison is used, so a path that differs only in letter case still
                // counts as a change and raises a notice.
                if (string.Equals(this._importPath, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._importPath = value;
                this.RaisePropertyChanged("ImportPath");
            }
        }

        #endregion

        #region Public Commands

        public RelayCommand ImportFromFileCommand { get; set; }

        #endregion Public Commands

        public Dictionary<string, string> States { get; set; }

        public ImportFacilityViewModel(IIxvadorService ixvadorService) : base(ixvadorService)
        {
            this._facilities = ServiceLocator.Current.GetInstance<ObservableCollection<FacilityViewModel>>();
            this.ImportFromFileCommand = new RelayCommand(ImportFromFileCommand_Execute, ImportFromFileCommand_CanExecute);
        }

        private void SelectFileCommant_Execute()
        {
            var dialog = new OpenFileDialog();
            
            // ShowDialog returns a nullable bool. Only true, meaning the user confirmed a file,
            // updates ImportPath. Cancel or closing the dialog keeps the previous path.
            var result = dialog.ShowDialog();

            if (result == true)
                this.ImportPath = dialog.FileName; 
        }

        private bool ImportFromFileCommand_CanExecute()
        {
            // Always true, so the command never disables its bound control.
            return true;
        }

        private void ImportFromFileCommand_Execute()
        {
            
        }
    }
}
