/*
 * Serves as the COM sink object passed to Advise: the source calls its event methods, and each one
 * calls its own delegate field when that field is set and otherwise returns without doing
 * anything. The provider fills one delegate field per helper and stores the Advise cookie in
 * m_dwCookie, so the helper can later be unadvised.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace braneTia
{
    /// <summary>
    /// With ClassInterfaceType.None, COM gets no generated class interface and reaches the object
    /// only through the interfaces it implements; FHidden marks the type as hidden in a type
    /// library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __ExternalConnectionControl_SinkHelper : __ExternalConnectionControl
    {
        public __ExternalConnectionControl_ErrorMessageEventHandler m_ErrorMessageDelegate;

        public __ExternalConnectionControl_ProgressMessageEventHandler m_ProgressMessageDelegate;

        public __ExternalConnectionControl_DebugMessageEventHandler m_DebugMessageDelegate;

        public __ExternalConnectionControl_StatusMessageEventHandler m_StatusMessageDelegate;

        public __ExternalConnectionControl_ClearProgressEventHandler m_ClearProgressDelegate;

        public __ExternalConnectionControl_GetUserResponseEventHandler m_GetUserResponseDelegate;

        /// <summary>
        /// Cookie from Advise; zero until the provider sets it, and needed by Unadvise.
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

        public void DebugMessage(string message)
        {
            if (m_DebugMessageDelegate != null)
            {
                m_DebugMessageDelegate(message);
            }
        }

        public void StatusMessage(string message)
        {
            if (m_StatusMessageDelegate != null)
            {
                m_StatusMessageDelegate(message);
            }
        }

        public void ClearProgress()
        {
            if (m_ClearProgressDelegate != null)
            {
                m_ClearProgressDelegate();
            }
        }

        /// <summary>
        /// Because response is passed by ref, the handler's answer flows back to the COM caller;
        /// with no handler, the caller's value stays as it was.
        /// </summary>
        public void GetUserResponse(string message, ref short response)
        {
            if (m_GetUserResponseDelegate != null)
            {
                m_GetUserResponseDelegate(message, ref response);
            }
        }

        /// <summary>
        /// Internal constructor, so only code in this assembly creates helpers.
        /// </summary>
        internal __ExternalConnectionControl_SinkHelper()
        {
            m_dwCookie = 0;
            m_ErrorMessageDelegate = null;
            m_ProgressMessageDelegate = null;
            m_DebugMessageDelegate = null;
            m_StatusMessageDelegate = null;
            m_ClearProgressDelegate = null;
            m_GetUserResponseDelegate = null;
        }
    }
}
