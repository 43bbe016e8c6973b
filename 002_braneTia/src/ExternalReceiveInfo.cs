/*
 * Declares a COM-imported interface adding no members, so it exposes only what
 * _ExternalReceiveInfo declares.
 */
namespace braneTia
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("029A7646-DA78-45A4-9030-8E7A30D19F16")]
    public interface ExternalReceiveInfo : _ExternalReceiveInfo
    {
    }
}
