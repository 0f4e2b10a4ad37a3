using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace PrinoVex.Gadgets
{
    #region Class Impersonator
    /// <summary>
    /// Logs on with the given credentials and impersonates that user until Dispose. With an empty
    /// user name nothing changes and the current user's rights stand.
    /// </summary>
    public class Impersonator : IDisposable
    {
        #region Native

        // A logon for outgoing network access, as the administrative shares need.
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_WINNT50 = 3;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string p_strUserName, string p_strDomain, string p_strPassword,
            int p_intLogonType, int p_intLogonProvider, out IntPtr p_ptrToken);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr p_ptrHandle);

        #endregion

        #region Data Members

        private IntPtr m_ptrToken = IntPtr.Zero;
        private WindowsImpersonationContext m_objContext;

        #endregion

        #region Constructor
        /// <summary>
        /// Starts the impersonation; throws when the logon fails.
        /// </summary>
        public Impersonator(string p_strUserName, string p_strDomain, string p_strPassword)
        {
            if (string.IsNullOrEmpty(p_strUserName))
            {
                return;
            }
            if (!LogonUser(p_strUserName, p_strDomain, p_strPassword, LOGON32_LOGON_NEW_CREDENTIALS,
                LOGON32_PROVIDER_WINNT50, out m_ptrToken))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            m_objContext = WindowsIdentity.Impersonate(m_ptrToken);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Ends the impersonation.
        /// </summary>
        public void Dispose()
        {
            if (m_objContext != null)
            {
                m_objContext.Undo();
                m_objContext = null;
            }
            if (m_ptrToken != IntPtr.Zero)
            {
                CloseHandle(m_ptrToken);
                m_ptrToken = IntPtr.Zero;
            }
        }
        #endregion
    }
    #endregion
}
