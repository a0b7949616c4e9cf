using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Deployment;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Enums;
using ZENVIVIO.Business.ServiceLibrary.AgentInstallation;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace ZENVIVIO.Business.ServiceLibrary.Deployment
{
    /// <summary>
    /// Login to remote computer through the windows API
    /// </summary>
    public class LoginThroughWin32 : AgentInstallerWin32, ILoginMethodology
    {
        /// <summary>
        /// Undoes any impersonation on this thread. Login calls it in a finally block whether or
        /// not impersonation succeeded.
        /// </summary>
        [DllImport("Advapi32.DLL")]
        public static extern bool RevertToSelf();

        /// <summary>
        /// Access to System Service Library of Windows for Login Service.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="domain"></param>
        /// <param name="password"></param>
        /// <param name="logonType"></param>
        /// <param name="logonProvider"></param>
        /// <param name="phToken"></param>
        /// <returns></returns>
        [DllImport("Advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool LogonUser(String userName, String domain, String password, UInt32 logonType, UInt32 logonProvider, out IntPtr phToken);

        /// <summary>
        /// Closes the given handle.
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        [DllImport("Kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Impersonation of credential to Remote Computer.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="domain"></param>
        /// <param name="userHandle"></param>
        /// <returns></returns>
        public static bool ImpersonateUser(String userName, String password, String domain, ref IntPtr userHandle)
        {
            // Only true once LogonUser succeeds and the token has been applied to the current
            // thread. The caller must still call RevertToSelf and close userHandle either way.
            bool success = false;
            Logger.Instance.Trace("Impersonating user: {0} ", (object)userName);
            //LOGON32_LOGON_NEW_CREDENTIALS = 9, LOGON32_PROVIDER_WINNT50 = 3
            bool loggedOnUser = LogonUser(userName, domain, password, 9, 3, out userHandle);

            // On failure userHandle is still passed back by ref. Login closes it only when it is
            // non-zero.
            if (!loggedOnUser)
            {
                // Read straight after the failing call because SetLastError is set on the import.
                // A later P/Invoke could overwrite the code.
                int error = Marshal.GetLastWin32Error();
                Logger.Instance.Verbose("Failed to impersonate user: {0} Win32 Error Code: {1}", userName, error.ToString());
            }
            else
            {
                // The WindowsImpersonationContext this returns is dropped. The thread goes back to
                // its own identity only through the RevertToSelf call in Login.
                System.Security.Principal.WindowsIdentity.Impersonate(userHandle);
                success = true;
            }
            return success;
        }

        /// <summary>
        /// Maps the result of connecting to the admin share onto a status. AccessFailed means the
        /// credentials were rejected; NotAvailable means any other failure, so another method may
        /// still be tried.
        /// </summary>
        public LoginResult Win32Login(string agentNameOrIP, string userName, string password, string domain)
        {
            // Example: host "PC01" with an admin share named "ADMIN$" gives \\PC01\ADMIN$.
            string shareConnectionString = String.Format(@"\\{0}\{1}", agentNameOrIP, defaultAdminShare);
            LoginResult ret = new LoginResult(LastAgentDeployStatusEnum.AccessFailed);
            int retval = -1;
            try
            {
                retval = Connect(shareConnectionString, userName, password, domain, 0);
            }
            catch (Exception e)
            {
                // An exception here leaves the status at AccessFailed. Login then skips its
                // impersonated retry because it treats that status as final.
                Logger.Instance.Debug("Failed to make connection. EX: Login failed: {0}", e.InnerException == null ? e.Message : e.InnerException.Message);
                return ret;
            }
            if (retval != 0)
            {
                Logger.Instance.Debug("Failed to make connection. Login failed: {0}", ((WNetErrorsEnum)retval).GetEnumDescription());

                // Only these four codes point at the credentials themselves. Any other non-zero
                // code, such as a network or path error, falls to NotAvailable.
                switch (retval)
                {
                    case (int)WNetErrorsEnum.ERROR_BAD_USERNAME:	//The specified user name is invalid. 
                    case (int)WNetErrorsEnum.ERROR_INVALID_PASSWORD://The specified network password is not correct.
                    case (int)WNetErrorsEnum.ERROR_LOGIN_FAILURE:	//The attempted logon is invalid. This is either due to a bad username or authentication information.
                    case (int)WNetErrorsEnum.ERROR_ACCESS_DENIED:	//Access denied.
                        // Something wrong with the credential, do not try WMI as it will not work either
                        ret.Status = LastAgentDeployStatusEnum.AccessFailed;
                        break;
                    default:
                        ret.Status = LastAgentDeployStatusEnum.NotAvailable;
                        break;
                }
            }
            else
            {
                // The connection was only opened to prove the credentials work, so it is closed
                // again right away.
                ret.Status = LastAgentDeployStatusEnum.LoginSuccessful;
                Disconnect(shareConnectionString);
            }

            Logger.Instance.Debug("Return: {0}", ret.Status);
            return ret;
        }


        /// <summary>
        /// By default attemptImpersonation is TRUE
        /// </summary>
        /// <param name="agentNameOrIP"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        /// <remarks>Impersonation is needed for UAC on Windows Vista/Win7/Win8.
        /// Refer to http://support.microsoft.com/kb/947232 for more details.
        /// </remarks>
        public LoginResult Login(String agentNameOrIP, String userName, String password, String domain)
        {

            // Same as calling the five-argument overload with attemptImpersonation set to true.
            return Login(agentNameOrIP, userName, password, domain, true);
        }

        /// <summary>
        /// The login function using Win32 Services.
        /// </summary>
        /// <param name="agentNameOrIP"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="domain"></param>
        /// <param name="attemptImpersonation"></param>
        /// <returns></returns>
        public LoginResult Login(String agentNameOrIP, String userName, String password, String domain, bool attemptImpersonation)
        {
            // Must start at zero so the finally block closes only a handle that LogonUser actually
            // filled in.
            IntPtr userHandle = IntPtr.Zero;
            string shareConnectionString = String.Format(@"\\{0}\{1}", agentNameOrIP, defaultAdminShare);
            LoginResult ret = new LoginResult(LastAgentDeployStatusEnum.AccessFailed);
            Logger.Instance.Debug("Login to {0} through Win32", agentNameOrIP);
            // The host counts as local when it matches the service IP, the machine name or
            // "localhost", compared without regard to case. Only a local host gets the plain
            // attempt without impersonation.
            bool isLocal = agentNameOrIP == VssConfigCache.Config.ServiceIp || agentNameOrIP.ToUpper() == Environment.MachineName.ToUpper() || agentNameOrIP.ToUpper() == "LOCALHOST";

            try
            {
                // For a remote host, ret is still AccessFailed at this point. The check below
                // goes straight on to the impersonated attempt for a remote host.
                if (isLocal)
                {
                    // Connecting to Local PC
                    Logger.Instance.Verbose("Try to login to {0} through Win32 without impersonation", agentNameOrIP);
                    ret = Win32Login(agentNameOrIP, userName, password, domain);
                }

                // Done if the login is successful or the credential is wrong.
                if (!isLocal || (ret.Status != LastAgentDeployStatusEnum.LoginSuccessful && ret.Status != LastAgentDeployStatusEnum.AccessFailed))
                {
                    // The finally block reverts and closes the handle even when ImpersonateUser or
                    // Win32Login throws. Otherwise the thread could keep the impersonated
                    // identity.
                    try
                    {
                        if (attemptImpersonation)
                        {
                            Logger.Instance.Verbose("Try to login to {0} through Win32 - impersonate user {1}", agentNameOrIP, userName);
                            // Logon type 9 (new credentials) makes the token apply only to
                            // outbound network access. This is why the share connect afterwards is
                            // made with the given user.
                            if (ImpersonateUser(userName, password, domain, ref userHandle))
                            {
                                ret = Win32Login(agentNameOrIP, userName, password, domain);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Impersonation of user {0} failed.", userName);
                    }
                    finally
                    {
                        // revert to self no matter what
                        // clean up
                        RevertToSelf();
                        if (userHandle != IntPtr.Zero)
                            CloseHandle(userHandle);
                    }
                }
            }
            catch (Exception ex)
            {

                // Only exceptions from the local attempt reach here. Exceptions from the
                // impersonated attempt are logged by the inner catch.
                Logger.Instance.Debug("Failed to make connection. EX: Login failed: {0}", ex.InnerException == null ? ex.Message : ex.InnerException.Message);
            }

            // AccessFailed is returned both for rejected credentials and when no attempt
            // succeeded.
            return ret;
        }
    }
}
