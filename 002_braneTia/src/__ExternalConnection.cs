using System.Runtime.InteropServices;

namespace braneTia
{
    /// <summary>
    /// Outgoing event interface of ExternalConnection. Its IID is the one the event provider's Init
    /// looks up, and its members are those the sink helper implements; the type library's DispIds
    /// are not known from the code, so none are given.
    /// </summary>
    [ComImport, Guid("5767A6AC-4A5B-45D1-BFA4-556360FF17FA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __ExternalConnection
    {
        void ErrorMessage(int errorNumber, string message);
        void ProgressMessage(string message);
        void StatusMessage(string message);
        void DebugMessage(string message);
        void GetUserResponse(string message, ref short response);
    }

    /// <summary>
    /// Signatures as the sink helper invokes them.
    /// </summary>
    public delegate void __ExternalConnection_ErrorMessageEventHandler(int errorNumber, string message);
    public delegate void __ExternalConnection_ProgressMessageEventHandler(string message);
    public delegate void __ExternalConnection_StatusMessageEventHandler(string message);
    public delegate void __ExternalConnection_DebugMessageEventHandler(string message);
    public delegate void __ExternalConnection_GetUserResponseEventHandler(string message, ref short response);

    /// <summary>
    /// Events of ExternalConnection as .NET events; the runtime routes them through
    /// __ExternalConnection_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(__ExternalConnection), typeof(__ExternalConnection_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __ExternalConnection_Event
    {
        event __ExternalConnection_ErrorMessageEventHandler ErrorMessage;
        event __ExternalConnection_ProgressMessageEventHandler ProgressMessage;
        event __ExternalConnection_StatusMessageEventHandler StatusMessage;
        event __ExternalConnection_DebugMessageEventHandler DebugMessage;
        event __ExternalConnection_GetUserResponseEventHandler GetUserResponse;
    }

    /// <summary>
    /// Event accessors of the provider; they hand each handler to its add_/remove_ method.
    /// </summary>
    internal sealed partial class __ExternalConnection_EventProvider
    {
        event __ExternalConnection_ErrorMessageEventHandler __ExternalConnection_Event.ErrorMessage
        {
            add { add_ErrorMessage(value); }
            remove { remove_ErrorMessage(value); }
        }

        event __ExternalConnection_ProgressMessageEventHandler __ExternalConnection_Event.ProgressMessage
        {
            add { add_ProgressMessage(value); }
            remove { remove_ProgressMessage(value); }
        }

        event __ExternalConnection_StatusMessageEventHandler __ExternalConnection_Event.StatusMessage
        {
            add { add_StatusMessage(value); }
            remove { remove_StatusMessage(value); }
        }

        event __ExternalConnection_DebugMessageEventHandler __ExternalConnection_Event.DebugMessage
        {
            add { add_DebugMessage(value); }
            remove { remove_DebugMessage(value); }
        }

        event __ExternalConnection_GetUserResponseEventHandler __ExternalConnection_Event.GetUserResponse
        {
            add { add_GetUserResponse(value); }
            remove { remove_GetUserResponse(value); }
        }
    }
}
