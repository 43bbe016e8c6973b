/*
 * Sink object given to Advise: each of its five event methods calls the matching delegate field
 * when that field is set and does nothing otherwise. The provider fills one delegate per helper
 * and keeps the Advise cookie in m_dwCookie for Unadvise.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace braneTia
{
    /// <summary>
    /// COM sees no generated class interface, only the implemented interfaces; FHidden hides the
    /// type in a type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __ExternalConnection_SinkHelper : __ExternalConnection
    {
        public __ExternalConnection_ErrorMessageEventHandler m_ErrorMessageDelegate;

        public __ExternalConnection_ProgressMessageEventHandler m_ProgressMessageDelegate;

        public __ExternalConnection_StatusMessageEventHandler m_StatusMessageDelegate;

        public __ExternalConnection_DebugMessageEventHandler m_DebugMessageDelegate;

        public __ExternalConnection_GetUserResponseEventHandler m_GetUserResponseDelegate;

        /// <summary>
        /// Set by the provider from Advise; Unadvise uses it to drop this helper.
        /// </summary>
        public int m_dwCookie;

        public void ErrorMessage(int errorNumber, string message)
        {
            if (m_ErrorMessageDelegate != null)
            {
                m_ErrorMessageDelegate(errorNumber, message);
            }
        }

        public void ProgressMessage(string message)
        {
            if (m_ProgressMessageDelegate != null)
            {
                m_ProgressMessageDelegate(message);
            }
        }

        public void StatusMessage(string message)
        {
            if (m_StatusMessageDelegate != null)
            {
                m_StatusMessageDelegate(message);
            }
        }

        public void DebugMessage(string message)
        {
            if (m_DebugMessageDelegate != null)
            {
                m_DebugMessageDelegate(message);
            }
        }

        /// <summary>
        /// response is by ref so the handler's value reaches the COM caller; with no handler it is
        /// left unchanged.
        /// </summary>
        public void GetUserResponse(string message, ref short response)
        {
            if (m_GetUserResponseDelegate != null)
            {
                m_GetUserResponseDelegate(message, ref response);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates helpers; every delegate slot starts null and the
        /// cookie starts at zero.
        /// </summary>
        internal __ExternalConnection_SinkHelper()
        {
            m_dwCookie = 0;
            m_ErrorMessageDelegate = null;
            m_ProgressMessageDelegate = null;
            m_StatusMessageDelegate = null;
            m_DebugMessageDelegate = null;
            m_GetUserResponseDelegate = null;
        }
    }
}
