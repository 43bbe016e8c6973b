/*
 * Takes settings for a batch of residents and saves that many tenants, each with its own numbered
 * credentials. Setters validate input and set DataEntered. CanSave and ErrorMsg read the errors
 * gathered from this view model, CurrentTenant and the credentials. Save builds a credential
 * provider from the facility's database path and checks that each credential's number block is
 * free and that the two blocks do not overlap. It then loops once per resident, copying
 * CurrentTenant and offsetting names and credential numbers by the loop index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileNo.ServiceModels;
using MileNo.Providers;
using MileNo.Attributes;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GarveVik.Enums;
using System.Collections;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using Xceed.Wpf.Toolkit;
using System.Resources;
using RalviTo.Model;
using System.Windows.Forms;
using GarveVik.Helpers;
using Omu.ValueInjecter;

namespace MileNo.ViewModels.Controls
{
  public class MultipleResidentEditorControlViewModel : BaseResidentEditorControlViewModel
  {
    /// <summary>
    /// Key name handed to AddPassed in the constructor; it matches the EntryCodeStart property
    /// name.
    /// </summary>
    private const string START_INDEX = "EntryCodeStart";
    /// <summary>
    /// Created anew by each Save call, because the database path comes only from the facility
    /// passed in; CheckCredNumRange and TrySaveCredential both need it, so neither may run before
    /// Save sets it.
    /// </summary>
    private MileNo.Providers.CredentialBankProvider _credProvider;
    private string _numberOfResidents;
    private string _entryCodeStart;
    private TenantGroupViewModel _selectedGroup;
    /// <summary>
    /// First suffix and loop index used by Save; credential numbers are offset by the loop index
    /// minus this value.
    /// </summary>
    private short _startIndex;
    private bool _accessStatus;



    public MultipleResidentEditorControlViewModel()
    {
      DoNotSendViewModelPropertyChanged = true;

      AddPassed(START_INDEX);
      CurrentTenant.IsFocused = true;
      SelectedAccessStatus = true;

      DoNotSendViewModelPropertyChanged = false;
    }

    public override bool CanSave
    {
      get
      {
        // Raised every time CanSave is read, so a bound error display refreshes whenever the save
        // state is re-evaluated.
        RaisePropertyChanged("ErrorMsg", false);
        // A credential whose type is None is not validated, so one or both may be left unset.
        return  ValidateCheck() &&
                CurrentTenant.ValidateCheck() &&
                DataEntered &&
                (Credential1.CredentialType == CredentialType.None || Credential1.ValidateCheck()) &&
                (Credential2.CredentialType == CredentialType.None || Credential2.ValidateCheck());
      }
    }

    public override string ErrorMsg
    {
      get
      {
        // Each error source maps a key to a list of messages; all lists are flattened and joined
        // with line breaks, and Credential1's errors join only when it is not null.
        var combinedErrorsAndMsgs = Errors.Concat(CurrentTenant.Errors);

        if (Credential1 != null)
        {
            combinedErrorsAndMsgs = combinedErrorsAndMsgs.Concat(Credential1.Errors);
        }

        return string.Join(Environment.NewLine, combinedErrorsAndMsgs.SelectMany(e => e.Value).ToArray());
      }
    }

    public short StartIndex
    {
      get
      {
        return _startIndex;
      }
      set
      {
        if (_startIndex == value)
          return;

        _startIndex = value;
        RaisePropertyChanged("StartIndex");
      }
    }

    [Validate()]
    public string NumberOfResidents
    {
      get
      {
        return _numberOfResidents;
      }
      set
      {
        if (string.Equals(_numberOfResidents, value))
          return;

        // The result of the check is not used to reject the value, so an invalid entry is still
        // stored and shown while its error stays recorded under this property name.
        IsStringNumericValid(value, "NumberOfResidents", Properties.Resources.MultiResNumToAddError);
        _numberOfResidents = value;
        DataEntered = true;
        RaisePropertyChanged("NumberOfResidents");
      }
    }

    [Validate()]
    public string EntryCodeStart
    {
      get
      {
        return _entryCodeStart;
      }
      set
      {
        if (string.Equals(_entryCodeStart, value))
          return;

        IsStringNumericValid(value, "EntryCodeStart", Properties.Resources.EntryCodeNumError, true);
        _entryCodeStart = value;
        RaisePropertyChanged("EntryCodeStart");
      }
    }

    [Validate()]
    public TenantGroupViewModel SelectedTenantGroup
    {
        get
        {
           return _selectedGroup;
        }
        set
        {
            if (_selectedGroup == value)
                return;

            DataEntered = true;
            // Null is still accepted and stored; only its error is recorded, and DataEntered is
            // set either way.
            IsNotNull(value, 
                     "SelectedTenantGroup", 
                     Properties.Resources.MultiResSelectedGroup);

            _selectedGroup = value;

            // When the selection is cleared, CurrentTenant keeps its previous group.
            if (_selectedGroup != null)
            {
                CurrentTenant.SelectedTenantGroup = _selectedGroup;
            }
            RaisePropertyChanged("SelectedTenantGroup");
        }
    }

    public bool SelectedAccessStatus
    {
      get
      {
        return _accessStatus;
      }
      set
      {
      
        if (_accessStatus == value)
          return;

        _accessStatus = value;
        RaisePropertyChanged("SelectedAccessStatus");
      }
    }

    /// <summary>
    /// A new dictionary is built on every read; its labels map to the bool held in
    /// SelectedAccessStatus.
    /// </summary>
    public Dictionary<string, bool> AccessStatuses
    {
      get
      {
         return new Dictionary<string, bool>() { {"Active", true}, {"Inactive", false}};
      }
    }

    /// <summary>
    /// Returns an empty string when the block from cred.Number to that number plus numToAdd is free
    /// for the unit, otherwise the overlap message with placeholders filled; Number "200" with
    /// numToAdd 10 gives min 200 and max 210.
    /// </summary>
    private string CheckCredNumRange(ResidentCredentialViewModel cred, int numToAdd, string unitKey)
    {
        string return_msg = string.Empty;
        int credMinInt = Convert.ToInt32(cred.Number);
        int credMaxInt = credMinInt + numToAdd;

        if (_credProvider.CheckCredNumRange(credMaxInt, credMinInt, unitKey)) 
        {
            return_msg = Properties.Resources.CredNumOverlap.Replace("##MIN##", credMinInt.ToString())
                                                         .Replace("##MAX##", credMaxInt.ToString());
        }

        return return_msg;
    }


    public IEnumerable<string> Save(FacilityViewModel facility)
    {
        // Errors from an earlier attempt are cleared so this run reports only its own.
        Errors.Clear();
        
        List<string> msgs = new List<string>();

        //hacky way to check that credential numbers are not in range of min->max of current tenant.
        short credMinInt = Convert.ToInt16(NumberOfResidents);
        AccessSystemViewModel accSystem = facility.SelectedAccessSystem;
        string databasePath = facility.DatabasePath;
           
        //setup cred provider here once that we can set the local database path.
        _credProvider = new MileNo.Providers.CredentialBankProvider() 
        { 
            DatabasePath = databasePath
        };

        // Each check stops the save before any resident is written, returning the one message and
        // storing it under "BulkAddMax".
        string msg1 = CheckCredNumRange(Credential1, credMinInt, accSystem.Unitkey);
        if (Credential1.CredentialType != CredentialType.None && !string.IsNullOrEmpty(msg1))
        {
            var errors = new List<string>() { msg1 };
            Errors.Add("BulkAddMax", errors);
            return errors;
        }

        string msg2 = CheckCredNumRange(Credential2, credMinInt, accSystem.Unitkey);
        if (Credential2.CredentialType != CredentialType.None && !string.IsNullOrEmpty(msg2))
        {
            var errors = new List<string>() { msg2 };
            Errors.Add("BulkAddMax", errors);
            return errors;
        }

        //add overlap check if credentials both set
        if (Credential1.CredentialType != CredentialType.None && Credential2.CredentialType != CredentialType.None)
        {
            int cred1Min = Convert.ToInt32(Credential1.Number);
            int cred1Max = cred1Min + credMinInt;

            int cred2Min = Convert.ToInt32(Credential2.Number);
            int cred2Max = cred2Min + credMinInt;

            // Blocks are treated as start up to start plus count: with 5 residents, numbers 100
            // and 103 give 100..105 and 103..108 and are rejected, while 100 and 105 only touch at
            // 105 and pass.
            if (cred1Min < cred2Max && cred1Max > cred2Min)
            {
                var errors = new List<string>() { Properties.Resources.MultiResCredOverlapError };
                Errors.Add("BulkAddMax", errors);
                return errors;
            }
        }

        var _residentProvider = new ResidentProvider() 
        { 
            DatabasePath = databasePath,
            UnitKey = accSystem.Unitkey,
        };

        for (short i = StartIndex; i < StartIndex + Convert.ToInt16(NumberOfResidents); i++)
        {
            TenantViewModel newTenant = new TenantViewModel();
            // The default group is set first, then InjectFrom copies CurrentTenant's same-named
            // properties onto the new tenant and may overwrite it.
            newTenant.GroupID = newTenant.GetDefaultGroup().RID;
            newTenant.InjectFrom(CurrentTenant); // don't need to clone since not binding

            // save credentials
            if (!this.TrySaveCredential(this.Credential1, i, cred => newTenant.CredentialID1 = cred) ||
                !this.TrySaveCredential(this.Credential2, i, cred => newTenant.CredentialID2 = cred))
            {
                return new List<string>() { "error saving cred." };
            }

            // resident info
            newTenant.FirstName += i;
            newTenant.LastName += i;
            newTenant.NameAtUnit = DirectoryCodeViewModel.AddCommaIfNeeded(newTenant.FirstName, newTenant.LastName);

            msgs.AddRange(_residentProvider.Save(newTenant));
        }

        return msgs;

    }

      /// <summary>
      /// Works on a copy so the template keeps its base number: base "100" with StartIndex 1 gives
      /// number 102 at index 3. The saved result goes to saveCredentialAction before errors are
      /// checked, and on failure the copy's errors replace this view model's Errors.
      /// </summary>
      private bool TrySaveCredential(ResidentCredentialViewModel credential, int tenantIndex, Action<string> saveCredentialAction)
      {
          if (credential.CredentialType != CredentialType.None)
          {
              ResidentCredentialViewModel newCredential = new ResidentCredentialViewModel();
              newCredential.InjectFrom(credential);
              int number = Convert.ToInt32(newCredential.Number) + (tenantIndex - StartIndex);
              newCredential.Number = number.ToString();

              saveCredentialAction(_credProvider.SaveCredential(newCredential).ToString());

              // error saving cred
              if (newCredential.Errors.Any())
              {
                  Errors = newCredential.Errors;
                  return false;
              }
          }
          return true;
      }


  }
}
