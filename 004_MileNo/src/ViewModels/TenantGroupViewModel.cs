/*
 * Holds one tenant group's fields as bindable properties and builds instances from a TenantGroup
 * model. Every setter returns early on an unchanged value and otherwise raises a change
 * notification under the property's own name. Map copies the model's fields while
 * DoNotSendViewModelPropertyChanged is set.
 */
using System;
using MileNo.ServiceModels;
using MileNo.Enums;
using RalviTo.Model;

namespace MileNo.ViewModels
{
  public class TenantGroupViewModel : ViewModelBaseOverride
  {
    /// <summary>
    /// Fixed text a caller can show when there are no groups.
    /// </summary>
    public const string NO_GROUPS = "[no groups]";
    private string _unitkey;
    public string UnitKey
    {
      get
      {
        return _unitkey;
      }
      set
      {
        // The static string.Equals treats two nulls as equal, so assigning null over null raises
        // nothing; the comparison is ordinal and case-sensitive.
        if (string.Equals(_unitkey, value))
          return;

        _unitkey = value;
        RaisePropertyChanged("UnitKey");
      }
    }

    private string _rid;
    public string RID
    {
      get
      {
        return _rid;
      }
      set
      {
        if (string.Equals(_rid, value))
          return;

        _rid = value;
        RaisePropertyChanged("RID");
      }
    }
    private string _name;
    public string GroupName
    {
      get
      {
        return _name;
      }
      set
      {
        if (string.Equals(_name, value))
          return;

        _name = value;
        RaisePropertyChanged("GroupName");
      }
    }

    private string _description;
    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        if (string.Equals(_description, value))
          return;

        _description = value;
        RaisePropertyChanged("Description");
      }
    }

    /// <summary>
    /// The four door schedule IDs are separate string slots, each copied one to one by Map.
    /// </summary>
    private string _scheduleId1;
    public string DoorScheduleID1
    {
      get
      {
        return _scheduleId1;
      }
      set
      {
        if (string.Equals(_scheduleId1, value))
          return;

        _scheduleId1 = value;
        RaisePropertyChanged("DoorScheduleID1");
      }
    }

    private string _scheduleId2;
    public string DoorScheduleID2
    {
      get
      {
        return _scheduleId2;
      }
      set
      {
        if (string.Equals(_scheduleId2, value))
          return;

        _scheduleId2 = value;
        RaisePropertyChanged("DoorScheduleID2");
      }
    }

    private string _scheduleId3;
    public string DoorScheduleID3
    {
      get
      {
        return _scheduleId3;
      }
      set
      {
        if (string.Equals(_scheduleId3, value))
          return;

        _scheduleId3 = value;
        RaisePropertyChanged("DoorScheduleID3");
      }
    }


    private string _scheduleId4;
    public string DoorScheduleID4
    {
      get
      {
        return _scheduleId4;
      }
      set
      {
        if (string.Equals(_scheduleId4, value))
          return;

        _scheduleId4 = value;
        RaisePropertyChanged("DoorScheduleID4");
      }
    }

    /// <summary>
    /// Kept as a string exactly as the model supplies it; nothing in this class converts it to a
    /// bool.
    /// </summary>
    private string _isGroupZero;
    public string IsGroupZero
    {
      get
      {
        return _isGroupZero;
      }
      set
      {
        if (string.Equals(_isGroupZero, value))
          return;

        _isGroupZero = value;
        RaisePropertyChanged("IsGroupZero");
      }
    }

    /// <summary>
    /// Kept as text; no date parsing happens in this class.
    /// </summary>
    private string _lastModifiedDate;
    public string LastModifiedDate
    {
      get
      {
        return _lastModifiedDate;
      }
      set
      {
        if (string.Equals(_lastModifiedDate, value))
          return;

        _lastModifiedDate = value;
        RaisePropertyChanged("LastModifiedDate");
      }
    }

    private string _modified;
    public string Modified
    {
      get
      {
        return _modified;
      }
      set
      {
        if (string.Equals(_modified, value))
          return;

        _modified = value;
        RaisePropertyChanged("Modified");
      }
    }

    private string _groupID;
    public string GroupID
    {
      get
      {
        return _groupID;
      }
      set
      {
        if (string.Equals(_groupID, value))
          return;

        _groupID = value;
        RaisePropertyChanged("GroupID");
      }
    }

    /// <summary>
    /// Not filled by Map, so a mapped group holds the enum's default value here until a caller sets
    /// it.
    /// </summary>
    private AccessDurationType _accessDuration;
    public AccessDurationType AccessDuration
    {
      get
      {
        return _accessDuration;
      }
      set
      {
        if (_accessDuration == value)
          return;

        _accessDuration = value;
        RaisePropertyChanged("AccessDuration");
      }
    }

    /// <summary>
    /// Also not filled by Map; a mapped group has null here until a schedule is assigned.
    /// </summary>
    private AccessDurationViewModel _sharedSchedule;
    public AccessDurationViewModel SharedSchedule
    {
      get
      {
        return _sharedSchedule;
      }
      set
      {
        if (_sharedSchedule == value)
          return;

        _sharedSchedule = value;
        RaisePropertyChanged("SharedSchedule");
      }
    }
    /// <summary>
    /// Returns null for a null model instead of throwing, so callers mapping many groups can
    /// receive null entries.
    /// </summary>
    public static TenantGroupViewModel Map(TenantGroup group)
    {
      if (group == null)
        return null;

      TenantGroupViewModel groupViewModel = new TenantGroupViewModel();
      // The flag is on for all twelve assignments and cleared before the instance is returned, so
      // the caller gets it with notifications enabled.
      groupViewModel.DoNotSendViewModelPropertyChanged = true;

      groupViewModel.UnitKey = group.UnitKey;
      groupViewModel.RID = group.RID;
      groupViewModel.GroupName = group.GroupName;
      groupViewModel.Description = group.Description;
      groupViewModel.DoorScheduleID1 = group.DoorScheduleID1;
      groupViewModel.DoorScheduleID2 = group.DoorScheduleID2;
      groupViewModel.DoorScheduleID3 = group.DoorScheduleID3;
      groupViewModel.DoorScheduleID4 = group.DoorScheduleID4;
      groupViewModel.IsGroupZero = group.IsGroupZero;
      groupViewModel.LastModifiedDate = group.LastModifiedDate;
      groupViewModel.Modified = group.Modified;
      groupViewModel.GroupID = group.GroupID;

      // The result keeps no reference to the model, so later edits to it do not flow back into the
      // TenantGroup.
      groupViewModel.DoNotSendViewModelPropertyChanged = false;

      return groupViewModel;
    }
  }
}
