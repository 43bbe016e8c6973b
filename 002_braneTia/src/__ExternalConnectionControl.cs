using System.Runtime.InteropServices;

namespace braneTia
{
    /// <summary>
    /// Outgoing event interface of ExternalConnectionControl. Its IID is the one the event provider's Init
    /// looks up, and its members are those the sink helper implements; the type library's DispIds
    /// are not known from the code, so none are given.
    /// </summary>
    [ComImport, Guid("CDCC4E1F-6E3B-417E-AAAA-C18B2098DF7D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __ExternalConnectionControl
    {
        void ErrorMessage(int errorNumber, string message);
        void ProgressMessage(string message);
        void DebugMessage(string message);
        void StatusMessage(string message);
        void ClearProgress();
        void GetUserResponse(string message, ref short response);
    }

    /// <summary>
    /// Signatures as the sink helper invokes them.
    /// </summary>
    public delegate void __ExternalConnectionControl_ErrorMessageEventHandler(int errorNumber, string message);
    public delegate void __ExternalConnectionControl_ProgressMessageEventHandler(string message);
    public delegate void __ExternalConnectionControl_DebugMessageEventHandler(string message);
    public delegate void __ExternalConnectionControl_StatusMessageEventHandler(string message);
    public delegate void __ExternalConnectionControl_ClearProgressEventHandler();
    public delegate void __ExternalConnectionControl_GetUserResponseEventHandler(string message, ref short response);

    /// <summary>
    /// Events of ExternalConnectionControl as .NET events; the runtime routes them through
    /// __ExternalConnectionControl_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(__ExternalConnectionControl), typeof(__ExternalConnectionControl_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __ExternalConnectionControl_Event
    {
        event __ExternalConnectionControl_ErrorMessageEventHandler ErrorMessage;
        event __ExternalConnectionControl_ProgressMessageEventHandler ProgressMessage;
        event __ExternalConnectionControl_DebugMessageEventHandler DebugMessage;
        event __ExternalConnectionControl_StatusMessageEventHandler StatusMessage;
        event __ExternalConnectionControl_ClearProgressEventHandler ClearProgress;
        event __ExternalConnectionControl_GetUserResponseEventHandler GetUserResponse;
    }

    /// <summary>
    /// Event accessors of the provider; they hand each handler to its add_/remove_ method.
    /// </summary>
    internal sealed partial class __ExternalConnectionControl_EventProvider
    {
        event __ExternalConnectionControl_ErrorMessageEventHandler __ExternalConnectionControl_Event.ErrorMessage
        {
            add { add_ErrorMessage(value); }
            remove { remove_ErrorMessage(value); }
        }

        event __ExternalConnectionControl_ProgressMessageEventHandler __ExternalConnectionControl_Event.ProgressMessage
        {
            add { add_ProgressMessage(value); }
            remove { remove_ProgressMessage(value); }
        }

        event __ExternalConnectionControl_DebugMessageEventHandler __ExternalConnectionControl_Event.DebugMessage
        {
            add { add_DebugMessage(value); }
            remove { remove_DebugMessage(value); }
        }

        event __ExternalConnectionControl_StatusMessageEventHandler __ExternalConnectionControl_Event.StatusMessage
        {
            add { add_StatusMessage(value); }
            remove { remove_StatusMessage(value); }
        }

        event __ExternalConnectionControl_ClearProgressEventHandler __ExternalConnectionControl_Event.ClearProgress
        {
            add { add_ClearProgress(value); }
            remove { remove_ClearProgress(value); }
        }

        event __ExternalConnectionControl_GetUserResponseEventHandler __ExternalConnectionControl_Event.GetUserResponse
        {
            add { add_GetUserResponse(value); }
            remove { remove_GetUserResponse(value); }
        }
    }
}
