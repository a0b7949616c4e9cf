/*
 * Switches the current thread's Windows identity to a given account for the life of a using block,
 * so integrated-security SQL connections opened inside it authenticate as that account. The
 * constructor calls LogonUser for an interactive logon and impersonates the returned token.
 * Dispose undoes the impersonation and closes the token handle. When the impersonate flag is false
 * nothing happens and Dispose has nothing to release. A static switch lets failed logons pass
 * without impersonating instead of throwing, until two such failures turn it off.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Logging;

namespace Enterprise.MSSQL
{
    public class MSSQLThreadImpersonator : IDisposable
    {
        /// <summary>
        /// Keeps the public Dispose from releasing anything twice.
        /// </summary>
        private bool _disposed = false;
        private WindowsImpersonationContext _impersonationContext;
        /// <summary>
        /// Stays zero until LogonUser fills it, and Dispose closes only a nonzero handle.
        /// </summary>
        private IntPtr _newUserHandle = IntPtr.Zero;

        public static bool SkipFailureForTesting = false;        //For setup testing purposes
        /// <summary>
        /// Static and never reset, so it counts skipped failures across all instances; when it
        /// reaches 0 the skip switch turns itself off.
        /// </summary>
        private static int skipFailureCount = 2;                 //For setup testing, how many instances to use the impersonator

        [DllImport("Advapi32.dll", SetLastError = true)]
        private static extern bool LogonUser(string userName, string domain, string password, uint logonType,
                                             uint logonProvider, out IntPtr phToken);

        [DllImport("Kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);


        /// <summary>
        /// Uses the same backslash split as MSSQLDbConnectionBuilder.Init; impersonation happens
        /// only for integrated-security data, so SQL login data never triggers a Windows logon.
        /// </summary>
        public MSSQLThreadImpersonator(DBConnectionXmlData connectionData)
        {
            bool isIntegratedSecurity = connectionData.IsIntegratedSecurity;
            string[] impersonationInfo = connectionData.UserID.Split('\\');
            string user = impersonationInfo.Length > 1 ? impersonationInfo[1] : impersonationInfo[0];
            string domain = impersonationInfo.Length > 1 ? impersonationInfo[0] : string.Empty;
            string password = connectionData.PasswordClearText;

            Logon(user, domain, password, isIntegratedSecurity);
        }

        public MSSQLThreadImpersonator(string User, string Domain, string Password, bool Impersonate)
        {
            Logon(User, Domain, Password, Impersonate);
        }

        private void Logon(string User, string Domain, string Password, bool Impersonate)
        {
            if (Impersonate)
            {
                bool loggedOn = LogonUser(
                    User,
                    Domain,
                    Password,
                    (uint)
                    NativeConstants.LogonType.LOGON32_LOGON_INTERACTIVE,
                    (uint) NativeConstants.LogonProvider.LOGON32_PROVIDER_DEFAULT,
                    out _newUserHandle);

                if (!loggedOn)
                {
                    // The placeholders are out of order on purpose: {1} is the Win32 error code
                    // and {2} the domain; the password is never logged.
                    Logger.Instance.Verbose("Failed to impersonate MSSQL thread. User: {0} Domain: {2} Win32 Error Code: {1}",
                        User, Marshal.GetLastWin32Error().ToString(), Domain);
                    if (!SkipFailureForTesting)
                    {
                        // TestSQLDatabaseConnection and CreateSQLDatabase turn this into
                        // UnSpecifiedFailure, while DetachExistingSqlDB only logs it.
                        throw new System.ApplicationException("LogonUser() failed");
                    }
                    else
                    {
                        skipFailureCount--;
                        if (skipFailureCount == 0)
                        {
                            SkipFailureForTesting = false;
                        }
                        // Leaves _impersonationContext null, so code in the using block runs under
                        // the original identity and Dispose has nothing to undo.
                        return;
                    }
                }
                // The thread keeps this identity until Undo is called in Dispose.
                _impersonationContext = WindowsIdentity.Impersonate(_newUserHandle);
            }
        }

        /// <summary>
        /// Undoes the impersonation before closing the token it was created from.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_impersonationContext != null)
                {
                    _impersonationContext.Undo();
                }
                if (_newUserHandle != IntPtr.Zero)
                {
                    CloseHandle(_newUserHandle);
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (!this._disposed)
            {
                Dispose(true);
                _disposed = true;
                GC.SuppressFinalize(this);
            }
        }

        #endregion
    }
}
