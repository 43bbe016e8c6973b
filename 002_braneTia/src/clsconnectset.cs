namespace braneTia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Same GUID as _clsConnectSet; new clsConnectSet() creates clsConnectSetClass through
    /// CoClass.
    /// </summary>
    [CoClass(typeof(clsConnectSetClass)), Guid("5EC55776-1DE6-4133-B559-A745358046C7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface clsConnectSet : _clsConnectSet
    {
    }
}
