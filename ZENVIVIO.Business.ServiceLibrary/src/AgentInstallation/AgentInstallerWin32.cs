/*
 * Pushes an installer package to a remote Windows machine and runs it there through a temporary
 * service. Push opens an authenticated connection to the machine's C$ administrative share with
 * WNetAddConnection2, copies the bootstrapper executable and the package into a fixed folder, then
 * uses the remote Service Control Manager to recreate the bootstrapper as a service and start it
 * with the package path as its argument. It polls until that service stops or a configured number
 * of seconds passes. Once the connection exists, it then reads the bootstrapper's runtime log,
 * stops and deletes the service, removes the folder and drops the connection, whether or not a
 * step failed. The outcome is returned as a LastAgentDeployStatusEnum value plus a text status
 * naming the last step attempted, and the log text stays readable through RunTimeLog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceProcess;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace ZENVIVIO.Business.ServiceLibrary.AgentInstallation
{
    /// <summary>
    /// Push overwrites remoteInstallFolder and runTimeLog on each call, and its cleanup reads them
    /// back, so overlapping pushes on one instance would share that state.
    /// </summary>
    public class AgentInstallerWin32
    {
        /// <summary>
        /// Filled only in Push's cleanup, from the runtime log in the remote folder. It keeps the
        /// previous push's text if that file is absent, and gets an exception message appended if
        /// the cleanup throws.
        /// </summary>
        protected internal string runTimeLog = string.Empty;

        protected internal string status = string.Empty;

        public delegate void AgentProgressEventHandler(string status, int percentComplete);

        /// <summary>
        /// These names are shared by the remote folder, the service and the log. Push builds both
        /// the share view (\\host\C$\GaldeRelSecurityInstall) and the remote machine's local view
        /// (C:\GaldeRelSecurityInstall) from them, so the two must stay consistent.
        /// </summary>
        protected internal const string defaultAdminShare = "C$";
        protected internal const string elvetoSoftwareInstall = "GaldeRelSecurityInstall";
        /// <summary>
        /// Copied from sourcePath and registered as the service binary. Its folder is also where
        /// the package is placed, which is how the service argument is formed.
        /// </summary>
        protected internal const string bootStrapper = "PackageInstallService.exe";
        /// <summary>
        /// Service name used to create, start, poll, stop and delete the service. Any existing
        /// service with this name is stopped and deleted before creation, so a leftover from an
        /// earlier push is replaced.
        /// </summary>
        protected internal const string bootStrapperService = "PackageInstallService";
        /// <summary>
        /// Read from the remote install folder after the service has run, and before that folder is
        /// deleted.
        /// </summary>
        protected internal const string runTimeLogFileName = "PackageRuntime.log";

        /// <summary>
        /// Win32 and network API return codes. Push compares the WNetAddConnection2 result with
        /// four of them to choose between an access-denied status and an install-failed status.
        /// </summary>
        protected internal const int ERROR_SUCCESS = 0;
        protected internal const int NERR_SUCCESS = 0;
        /// <summary>
        /// Value 5. An unqualified ERROR_ACCESS_DENIED in Push resolves to this constant, not to
        /// the WNetErrorsEnum member of the same name, which is 58.
        /// </summary>
        protected internal const int ERROR_ACCESS_DENIED = 5;
        protected internal const int ERROR_NOT_ENOUGH_MEMORY = 8;
        protected internal const int ERROR_BAD_NETPATH = 53;
        protected internal const int ERROR_NETWORK_ACCESS_DENIED = 65;
        protected internal const int ERROR_INVALID_PASSWORD = 86;
        protected internal const int ERROR_INVALID_PARAMETER = 87;
        protected internal const int ERROR_INVALID_NAME = 123;
        protected internal const int ERROR_INVALID_LEVEL = 124;
        protected internal const int ERROR_MORE_DATA = 234;

        /// <summary>
        /// Same value as WNetErrorsEnum.ERROR_LOGIN_FAILURE, so that connection result is treated
        /// as access denied.
        /// </summary>
        protected internal const int ERROR_UNKNOWN_USER = 1326;

        // Define all the NERR return codes.
        protected internal const int NERR_BASE = 2100;
        protected internal const int NERR_NET_NOT_STARTED = 2102;
        protected internal const int NERR_REMOTE_ONLY = 2106;
        protected internal const int NERR_SERVER_NOT_STARTED = 2114;
        protected internal const int NERR_MULTIPLE_CONNECTIONS = 2119;
        protected internal const int NERR_BUFFER_TOO_SMALL = 2123;
        protected internal const int NERR_REMOTE_ERROR = 2127;
        protected internal const int NERR_WORKSTATION_NOT_STARTED = 2138;
        protected internal const int NERR_BAD_TRANSACTION_CONFIG = 2141;
        protected internal const int NERR_NET_NAME_NOT_FOUND = 2310;
        protected internal const int NERR_INVALID_COMPUTER = 2351;

        /// <summary>
        /// Share-side path of the remote install folder. Push sets it before connecting and uses it
        /// again in its cleanup to find the log and delete the folder.
        /// </summary>
        protected internal string remoteInstallFolder;
        protected internal string remotePackagePath;

        protected internal int percentComplete;

        /// <summary>
        /// Holds the GetLastError value captured when a Service Control Manager step fails in
        /// InstallAndStartService, and is reset to 0 at the start of each call.
        /// </summary>
        private int _lastError;

        #region Enums

        /// <summary>
        /// Flag bits for the flags argument of WNetAddConnection2. The values are powers of two so
        /// they can be ORed, and Push passes 0, meaning none of them.
        /// </summary>
        private enum WNET_CONNECT
        {
            CONNECT_UPDATE_PROFILE = 0x00000001,
            CONNECT_UPDATE_RECENT = 0x00000002,
            CONNECT_TEMPORARY = 0x00000004,
            CONNECT_INTERACTIVE = 0x00000008,
            CONNECT_PROMPT = 0x00000010,
            CONNECT_NEED_DRIVE = 0x00000020,
            CONNECT_REFCOUNT = 0x00000040,
            CONNECT_REDIRECT = 0x00000080,
            CONNECT_LOCALDRIVE = 0x00000100,
            CONNECT_CURRENT_MEDIA = 0x00000200,
            CONNECT_DEFERRED = 0x00000400,
            CONNECT_COMMANDLINE = 0x00000800,
            CONNECT_CMD_SAVECRED = 0x00001000,
        }

        /// <summary>
        /// Result codes that WNetAddConnection2 can return. Connect and Push cast the raw int to
        /// this enum to log or report the text in each member's Description attribute through
        /// Utility.GetEnumDescription. A code with no matching member is cast all the same.
        /// </summary>
        protected enum WNetErrorsEnum
        {

            [Description("Enum_WNetErrorsEnum_Success")]
            WNET_CONNECT_SUCCESS = 0,

            [Description("Enum_WNetErrorsEnum_LoginFailure")]
            WNET_CONNECT_LOGIN_FAILURE = 5, //0X5


            [Description("Enum_WnetErrorsEnum_DeviceNotFunctioning")]
            ERROR_GEN_FAILURE = 31, //0X1F


            [Description("Enum_WNetErrorsEnum_NetworkPathNotFoundCNotAccessible")]
            ERROR_NETWORK_PATH_NOT_FOUND = ERROR_BAD_NETPATH,//53

            [Description("Enum_WNetErrorsEnum_DeviceNotExist")]
            ERROR_DEV_NOT_EXIST = 55, //0X37

            [Description("Enum_WNetErrorsEnum_AccessDenied")]
            ERROR_ACCESS_DENIED = 58, //0X3A

            [Description("Enum_WNetErrorsEnum_NameIsNoLongerAvailable")]
            ERROR_NETNAME_DELETED = 64, //0X40


            [Description("Enum_WNetErrorsEnum_BadDeviceType")]
            ERROR_BAD_DEV_TYPE = 66, //0X42


            [Description("Enum_WNetErrorsEnum_BadNetName")]
            ERROR_BAD_NET_NAME = 67, //0X43


            [Description("Enum_WNetErrorsEnum_AlreadyAssigned")]
            ERROR_ALREADY_ASSIGNED = 85, //0X55

            [Description("Enum_WNetErrorsEnum_InvalidPassword")]
            ERROR_INVALID_PASSWORD = 86, //0X56

            [Description("Enum_WNetErrorsEnum_Busy")]
            ERROR_BUSY = 170, //0XAA

            [Description("Enum_WNetErrorsEnum_BadDevice")]
            ERROR_BAD_DEVICE = 1200, //0X4B0

            [Description("Enum_WNetErrorsEnum_DeviceAlreadyRemembered")]
            ERROR_DEVICE_ALREADY_REMEMBERED = 1202, //0X4B2

            [Description("Enum_WNetErrorsEnum_NoNetorBadPath")]
            ERROR_NO_NET_OR_BAD_PATH = 1203,

            [Description("Enum_WNetErrorsEnum_BadProvider")]
            ERROR_BAD_PROVIDER = 1204,

            [Description("Enum_WNetErrorsEnum_CannotOpenProfile")]
            ERROR_CANNOT_OPEN_PROFILE = 1205,

            [Description("Enum_WNetErrorsEnum_BadProfile")]
            ERROR_BAD_PROFILE = 1206,

            [Description("Enum_WNetErrorsEnum_ExtendedErrorPossibleTrustIssue")]
            ERROR_EXTENDED_ERROR = 1208,

            /// <summary>
            /// Connect looks for this code, 1219, and retries once after cancelling the existing
            /// connection to the same share.
            /// </summary>
            [Description("Enum_WNetErrorsEnum_SessionCredentialConflict")]
            ERROR_SESSION_CREDENTIAL_CONFLICT = 1219,

            [Description("Enum_WNetErrorsEnum_Cancelled")]
            ERROR_CANCELLED = 1223,

            [Description("Enum_WNetErrorsEnum_NetworkUnreachable")]
            ERROR_NETWORK_UNREACHABLE = 1231,

            [Description("Enum_WNetErrorsEnum_LoginFailure")]
            ERROR_LOGIN_FAILURE = 1326,

            // The specified logon session does not exist.  It may already have been terminated.
            [Description("Enum_WNetErrorsEnum_NoSuchLogSession")]
            ERROR_NO_SUCH_LOGON_SESSION = 1312,

            //The target name is incorrect.
            [Description("Enum_WnetErrorsEnum_DNS_Issue")]
            ERROR_WRONG_TARGET_NAME = 1396,

            // The user name could not be found.
            [Description("Enum_WnetErrorsEnum_Bad_Username")]
            ERROR_BAD_USERNAME = 2202,
        }


        /// <summary>
        /// Value sets for the NETRESOURCE fields. Connect sets only dwType, to RESOURCETYPE_DISK,
        /// and leaves scope, display type and usage at 0.
        /// </summary>
        private enum ResourceScope
        {
            RESOURCE_CONNECTED = 0x00000001,
            RESOURCE_GLOBALNET = 0X00000002,
            RESOURCE_REMEMBERED = 0X00000003,
            RESOURCE_RECENT = 0X00000004,
            RESOURCE_CONTEXT = 0X00000005
        }

        private enum ResourceType
        {
            RESOURCETYPE_ANY = 0,
            RESOURCETYPE_DISK = 1,
            RESOURCETYPE_PRINT = 2,
            RESOURCETYPE_RESERVED = 3
        }

        private enum ResourceDisplayType
        {
            RESOURCEDISPLAYTYPE_GENERIC = 0X0,
            RESOURCEDISPLAYTYPE_DOMAIN = 0X1,
            RESOURCEDISPLAYTYPE_SERVER = 0X2,
            RESOURCEDISPLAYTYPE_SHARE = 0X3,
            RESOURCEDISPLAYTYPE_FILE = 0X4,
            RESOURCEDISPLAYTYPE_GROUP = 0X5,
            RESOURCEDISPLAYTYPE_NETWORK = 0X6,
            RESOURCEDISPLAYTYPE_ROOT = 0X7,
            RESOURCEDISPLAYTYPE_SHAREADMIN = 0X8,
            RESOURCEDISPLAYTYPE_DIRECTORY = 0X9,
            RESOURCEDISPLAYTYPE_TREE = 0XA,
            RESOURCEDISPLAYTYPE_NDSCONTAINER = 0XB
        }

        private enum ResourceUsage
        {
            RESOURCEUSAGE_CONNECTABLE = 0X00000001,
            RESOURCEUSAGE_CONTAINER = 0X00000002,
            RESOURCEUSAGE_NOLOCALDEVICE = 0X00000004,
            RESOURCEUSAGE_SIBLING = 0X00000008,
            RESOURCEUSAGE_ATTACHED = 0X00000010,
            /// <summary>
            /// Works out to 0x1 | 0x2 | 0x10 = 0x13, which leaves out SIBLING and NOLOCALDEVICE.
            /// </summary>
            RESOURCEUSAGE_ALL = (RESOURCEUSAGE_CONNECTABLE | RESOURCEUSAGE_CONTAINER | RESOURCEUSAGE_ATTACHED),
        }


        /// <summary>
        /// Several Service Control Manager constant families share one enum, so many members have
        /// equal values; for example, SERVICE_KERNEL_DRIVER, SERVICE_SYSTEM_START and
        /// SC_MANAGER_CONNECT are all 1. Call sites only cast members to int and never compare them
        /// as enum values.
        /// </summary>
        private enum ServiceEnums
        {
            STANDARD_RIGHTS_REQUIRED = 0xF0000,
            SERVICE_KERNEL_DRIVER = 0x00000001,
            SERVICE_FILE_SYSTEM_DRIVER = 0x00000002,
            SERVICE_ADAPTER = 0x00000004,
            SERVICE_RECOGNIZER_DRIVER = 0x00000008,
            SERVICE_DRIVER = (SERVICE_KERNEL_DRIVER | SERVICE_FILE_SYSTEM_DRIVER | SERVICE_RECOGNIZER_DRIVER),
            SERVICE_WIN32_OWN_PROCESS = 0x00000010,
            SERVICE_WIN32_SHARE_PROCESS = 0X00000020,
            SERVICE_WIN32 = (SERVICE_WIN32_OWN_PROCESS | SERVICE_WIN32_SHARE_PROCESS),
            SERVICE_INTERACTIVE_PROCESS = 0X00000100,
            SERVICE_TYPE_ALL = (SERVICE_WIN32 | SERVICE_ADAPTER | SERVICE_DRIVER | SERVICE_INTERACTIVE_PROCESS),
            SERVICE_BOOT_START = 0x00000000,
            SERVICE_SYSTEM_START = 0x00000001,
            SERVICE_AUTO_START = 0x00000002,
            SERVICE_DEMAND_START = 0x00000003,
            SERVICE_DISABLED = 0x00000004,
            SERVICE_ERROR_IGNORE = 0X00000000,
            SERVICE_ERROR_NORMAL = 0X00000001,
            SERVICE_ERROR_SEVERE = 0X00000002,
            SERVICE_ERROR_CRITICAL = 0X00000003,
            SERVICE_CONTROL_STOP = 0X00000001,
            SERVICE_CONTROL_PAUSE = 0X00000002,
            SERVICE_CONTROL_CONTINUE = 0X00000003,
            SERVICE_CONTROL_INTERROGATE = 0X00000004,
            SERVICE_CONTROL_SHUTDOWN = 0X00000005,
            SERVICE_CONTROL_PARAMCHANGE = 0X00000006,
            SERVICE_CONTROL_NETBINDADD = 0X00000007,
            SERVICE_CONTROL_NETBINDREMOVE = 0X00000008,
            SERVICE_CONTROL_NETBINDENABLE = 0X00000009,
            SERVICE_CONTROL_NETBINDDISABLE = 0X0000000A,
            SERVICE_CONTROL_DEVICEEVENT = 0X0000000B,
            SERVICE_CONTROL_HARDWAREPROFILECHANGE = 0X0000000C,
            SERVICE_CONTROL_POWEREVENT = 0X0000000D,
            SERVICE_CONTROL_SESSIONCHANGE = 0X0000000E,
            SC_MANAGER_CONNECT = 0X00000001,
            SC_MANAGER_CREATE_SERVICE = 0X00000002,
            SC_MANAGER_ENUMERATE_SERVICE = 0X00000004,
            SC_MANAGER_LOCK = 0X00000008,
            SC_MANAGER_QUERY_LOCK_STATUS = 0X00000010,
            SC_MANAGER_MODIFY_BOOT_CONFIG = 0X00000020,
            SC_MANAGER_ALL_ACCESS = 0xF003F,
            SERVICE_QUERY_CONFIG = 0X00000001,
            SERVICE_CHANGE_CONFIG = 0X00000002,
            SERVICE_QUERY_STATUS = 0X00000004,
            SERVICE_ENUMERATE_DEPENDENTS = 0X00000008,
            SERVICE_START = 0X00000010,
            SERVICE_STOP = 0X00000020,
            SERVICE_PAUSE_CONTINUE = 0X00000040,
            SERVICE_INTERROGATE = 0X00000080,
            SERVICE_USER_DEFINED_CONTROL = 0X00000100,
            /// <summary>
            /// Works out to 0xF0000 | 0x1FF = 0xF01FF.
            /// </summary>
            SERVICE_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG |
                                  SERVICE_QUERY_STATUS | SERVICE_ENUMERATE_DEPENDENTS | SERVICE_START | SERVICE_STOP |
                                  SERVICE_PAUSE_CONTINUE | SERVICE_INTERROGATE | SERVICE_USER_DEFINED_CONTROL),
            LAST_SERVICE_ENUM
        }


        #endregion

        #region Structs

        /// <summary>
        /// Declared as a class with sequential layout so Marshal.StructureToPtr can copy it field
        /// by field into unmanaged memory for WNetAddConnection2. Its string fields use the default
        /// ANSI character set, as do the string arguments of the Mpr.dll imports.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NETRESOURCE
        {
            public ResourceScope dwScope = 0;
            public ResourceType dwType = 0;
            public ResourceDisplayType dwDisplayType = 0;
            public ResourceUsage dwUsage = 0;
            public string lpLocalName = "";
            public string lpRemoteName = "";
            public string lpComment = "";
            public string lpProvider = "";
        }

        [StructLayout(LayoutKind.Sequential)]
        private class SERVICE_STATUS
        {
            public int dwServiceType;
            public int dwCurrentState;
            public int dwControlsAccepted;
            public int dwWin32ExitCode;
            public int dwServiceSpecificExitCode;
            public int dwCheckPoint;
            public int dwWaitHint;
        };

        /// <summary>
        /// Level 502 share description laid out for NetShareAdd. The three string fields are
        /// marshaled as wide-character pointers, to match the Unicode Netapi32 calls.
        /// </summary>
        public struct SHARE_INFO_502
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi502_netname;

            public uint shi502_type;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi502_remark;

            public int shi502_permissions;
            public int shi502_max_uses;
            public int shi502_current_uses;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi502_path;

            public IntPtr shi502_passwd;
            public int shi502_reserved;
            public IntPtr shi502_security_descriptor;
        }

        public enum SHARE_TYPE : ulong
        {
            STYPE_DISKTREE = 0,
            STYPE_PRINTQ = 1,
            STYPE_DEVICE = 2,
            STYPE_IPC = 3,

            /// <summary>
            /// A flag bit ORed onto one of the base types, so 0x80000000 | STYPE_DISKTREE marks an
            /// administrative disk share such as C$.
            /// </summary>
            STYPE_SPECIAL = 0x80000000,
        } ;

        #endregion

        #region DllImports

        /// <summary>
        /// Takes the NETRESOURCE as a raw pointer built by Connect. It returns 0 or an error code
        /// directly, rather than through the last-error value.
        /// </summary>
        [DllImport("Mpr.dll")]
        private static extern int WNetAddConnection2(IntPtr NetResource, string password, string username, int flags);

        [DllImport("Mpr.dll")]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);

        [DllImport("advapi32.dll")]
        private static extern IntPtr OpenSCManager(string lpMachineName, string lpSCDB, int scParameter);

        [DllImport("Advapi32.dll")]
        private static extern IntPtr CreateService(IntPtr SC_HANDLE, string lpSvcName, string lpDisplayName,
            int dwDesiredAccess, int dwServiceType, int dwStartType, int dwErrorControl, string lpPathName,
            string lpLoadOrderGroup, int lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword);

        [DllImport("advapi32.dll")]
        private static extern void CloseServiceHandle(IntPtr SCHANDLE);

        [DllImport("advapi32.dll")]
        private static extern bool ControlService(IntPtr SCHANDLE, int dwControl, IntPtr svcStatus);

        /// <summary>
        /// Callers pass an access mask as the third argument: SERVICE_START or a raw mask.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern IntPtr OpenService(IntPtr SCHANDLE, string lpSvcName, int dwNumServiceArgs);

        [DllImport("advapi32.dll")]
        private static extern int DeleteService(IntPtr SVHANDLE);

        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int NetWkstaGetInfo(
            string serverName,
            int level,
            ref int ptrWKSTA_INFO_100);

        [DllImport("Netapi32.dll", ExactSpelling = true)]
        private static extern int NetApiBufferFree(int ptrWKSTA_INFO_100);

        [DllImport("kernel32.dll")]
        private static extern int GetLastError();

        [DllImport("Netapi32.dll")]
        public static extern int NetShareAdd(
            [MarshalAs(UnmanagedType.LPWStr)] string strServer,
            int dwLevel,
            IntPtr buf,
            IntPtr parm_err);

        [DllImport("Netapi32.dll")]
        public static extern int NetShareDel(
            [MarshalAs(UnmanagedType.LPWStr)] string strServer,
            [MarshalAs(UnmanagedType.LPWStr)] string strShare,
            int reserved);

        #endregion

        /// <summary>
        /// Text of the remote runtime log from the most recent Push that found one; empty before
        /// any push.
        /// </summary>
        public string RunTimeLog
        {
            get { return runTimeLog; }
        }

        protected int Connect(string remoteConnectionPoint, string username, string password, string domain, int flags)
        {
            if (!string.IsNullOrEmpty(domain))
                username = $"{domain}\\{username}";
            int ret = 0;

            var netResource = new NETRESOURCE {dwType = ResourceType.RESOURCETYPE_DISK, lpRemoteName = remoteConnectionPoint};
            var size = Marshal.SizeOf(netResource);

            var ptr1 = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(netResource, ptr1, false);

            ret = WNetAddConnection2(ptr1, password, username, flags);
            // 1219 means the machine already holds a connection to this share under other
            // credentials. Cancelling it without force and retrying once with the same buffer lets
            // the new user name and password apply, and whatever the retry returns is final.
            if (ret == (int) WNetErrorsEnum.ERROR_SESSION_CREDENTIAL_CONFLICT)
            {
                WNetCancelConnection2(netResource.lpRemoteName, 0, false);
                ret = WNetAddConnection2(ptr1, password, username, flags);
                Logger.Instance.Debug("WNetAddConnection2 (after Disconnect) result: {0} {1}.", ret,
                    Utility.GetEnumDescription((WNetErrorsEnum) ret));
            }
            // Logged on every path, so after a retry the final code appears twice.
            Logger.Instance.Debug("WNetAddConnection2 result: {0} - {1}.", ret,
                Utility.GetEnumDescription((WNetErrorsEnum) ret));
            Marshal.FreeHGlobal(ptr1);

            return ret;
        }
        /// <summary>
        /// File.Copy throws on any failure, so the existence check in the log line only confirms
        /// the copy. Push relies on the exception to report which copy failed.
        /// </summary>
        public void CopyFile(string sourceFileName, string destFileName, bool overwrite)
        {
            File.Copy(sourceFileName, destFileName, overwrite);

            Logger.Instance.Debug("CopyFile: Source={0}, Destination={1}, overwrite={2}. File copied? : {3}", sourceFileName, destFileName, overwrite, File.Exists(destFileName));
        }

        /// <summary>
        /// Returns 0 when DeleteService succeeds. Otherwise it returns the last-error code from
        /// whichever step failed first: opening the manager, opening the service, or deleting it.
        /// Exceptions are swallowed and leave the code as last set. Neither caller in this class
        /// reads the result.
        /// </summary>
        private int UnInstallService(string machine, string svcName)
        {
            int defineCode = 0;
            try
            {
                int readWriteExecuteMode = 0x40000000; //READ|WRITE|EXECUTE Mode
                IntPtr sc_handle = IntPtr.Zero;
                IntPtr scm_handle = OpenSCManager(machine, null, readWriteExecuteMode);
                if (scm_handle != IntPtr.Zero)
                {
                    // Access mask for the OpenService call before the delete. If no service with
                    // that name exists, the open fails and its last-error code is returned.
                    int serviceBits = 0x00010000;
                    sc_handle = OpenService(scm_handle, svcName, serviceBits);
                    if (sc_handle != IntPtr.Zero)
                    {
                        // DeleteService returns nonzero on success.
                        int return_value = DeleteService(sc_handle);
                        if (return_value != 0)
                        {
                            // success
                            defineCode = 0;
                        }
                        else
                        {
                            defineCode = GetLastError();
                        }
                    }
                    else
                    {
                        defineCode = GetLastError();
                    }
                }
                else
                {
                    defineCode = GetLastError();
                }

                // Close service and scm handles
                CloseServiceHandlePair(sc_handle, scm_handle);
            }
            catch
            {
            }

            return defineCode;
        }

        /// <summary>
        /// Starts the service with the given arguments and waits up to 30 seconds for Running.
        /// ServiceController raises an exception on a timeout, a missing service or a refused
        /// start; it is logged and turned into false, so true means Running was seen.
        /// </summary>
        private bool StartService(string machine, string svcName, string[] serviceParameters)
        {
            bool ret = true;

            try
            {
                TimeSpan timeout = TimeSpan.FromSeconds(30);

                ServiceController sc = new ServiceController(svcName, machine);
                sc.Start(serviceParameters);
                sc.WaitForStatus(ServiceControllerStatus.Running, timeout);

                if (sc.Status != ServiceControllerStatus.Running)
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("Failed to start service {0}. Exception: {1}", svcName, ex.Message);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Sends a stop request only if the service is neither stopped nor stopping, and does not
        /// wait for it to stop. Reading Status throws for a service that does not exist; that is
        /// logged and returned as false, and both callers ignore the result.
        /// </summary>
        private bool StopService(string machine, string svcName)
        {
            bool ret = true;

            try
            {
                ServiceController sc = new ServiceController(svcName, machine);
                if (sc.Status != ServiceControllerStatus.Stopped && sc.Status != ServiceControllerStatus.StopPending)
                {
                    sc.Stop();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug(string.Format("Failed to stop {0}. Exception: {1}", svcName, ex.Message));
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Taking the handle by ref and zeroing it after closing makes a second call on the same
        /// variable a no-op. Handles that were never opened are skipped.
        /// </summary>
        private void CloseAServiceHandle(ref IntPtr svc_handle)
        {
            if (svc_handle != IntPtr.Zero)
            {
                CloseServiceHandle(svc_handle);
                svc_handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Closes the first handle and then the second, skipping zero handles; UnInstallService
        /// passes the service handle first and the manager handle second. Unlike
        /// CloseAServiceHandle, the caller's variables keep their values.
        /// </summary>
        private void CloseServiceHandlePair(IntPtr sc_handle, IntPtr sv_handle)
        {
            // Close service and scm handles
            if (sc_handle != IntPtr.Zero)
            {
                CloseServiceHandle(sc_handle);
            }

            if (sv_handle != IntPtr.Zero)
            {
                CloseServiceHandle(sv_handle);
            }
        }


        /// <summary>
        /// Recreates the service on the machine from servicePath and starts it with the package
        /// argument. It returns true only when StartService sees Running, and every failure throws
        /// instead. It throws UnauthorizedAccessException if the manager cannot be opened or the
        /// service cannot be created, and Exception if the service cannot be opened for start or
        /// does not reach Running. Push ignores the bool and relies on these exceptions.
        /// </summary>
        private bool InstallAndStartService(string machine, string servicePath, string serviceName, bool install,
            string packageName)
        {
            bool ret = false;
            _lastError = 0;

            IntPtr scm = IntPtr.Zero;
            IntPtr service = IntPtr.Zero;
            IntPtr sc_handle = IntPtr.Zero;

            try
            {
                // Best effort attempt at stopping and removing service first to make sure there is no conflict any old old service and to make sure we are using the service executable in this package.
                StopService(machine, serviceName);
                UnInstallService(machine, serviceName);

                // Full manager access is requested because CreateService needs create rights on
                // this handle.
                scm = OpenSCManager(machine, null, (int) ServiceEnums.SC_MANAGER_ALL_ACCESS);

                if (scm != IntPtr.Zero)
                {
                    Logger.Instance.Debug("Creating service {0}", serviceName);
                    // Registered to run in its own process with demand start, so it runs only when
                    // started below. The null account name makes the service run as LocalSystem.
                    sc_handle = CreateService(scm, serviceName, string.Empty,
                        (int) ServiceEnums.SC_MANAGER_ALL_ACCESS, (int) ServiceEnums.SERVICE_WIN32_OWN_PROCESS,
                        (int) ServiceEnums.SERVICE_DEMAND_START, 0, servicePath, null, 0, null, null, string.Empty);
                    if (sc_handle != IntPtr.Zero)
                    {

                        Logger.Instance.Debug("Opening service {0}", serviceName);
                        // A separate handle with start rights is opened by name, and the create
                        // handle stays open until the finally block.
                        service = OpenService(scm, serviceName, (int) ServiceEnums.SERVICE_START);
                        if (service != IntPtr.Zero)
                        {
                            Logger.Instance.Debug("Starting service {0}", serviceName);
                            // With servicePath
                            // "C:\GaldeRelSecurityInstall\PackageInstallService.exe" and
                            // packageName "agent.msi", the argument is
                            // "/C:\GaldeRelSecurityInstall\agent.msi".
                            string[] serviceParameters =
                                new string[1] {"/" + Path.GetDirectoryName(servicePath) + "\\" + packageName};
                            // Path.GetDirectoryName strips the executable name, so the package
                            // path in the argument always points into the folder that holds the
                            // service binary.
                            ret = StartService(machine, serviceName, serviceParameters);
                            if (!ret)
                            {
                                Logger.Instance.Error("Failed to start service: " + serviceName);
                                // Thrown inside the try block, so the finally block still closes
                                // all three handles.
                                throw new Exception(StringResources.RES_PushServiceStartFailure);
                            }
                        }
                        else
                        {
                            // Failed to regisiter & open service
                            _lastError = GetLastError();
                            // The error code is logged in decimal but written into the exception
                            // text in hexadecimal with no 0x prefix: 1073 logs as "1073" and reads
                            // "431" in the message.
                            Logger.Instance.Debug("Failed to open service: " + Convert.ToString(_lastError));
                                // Debug
                            throw new Exception(StringResources.RES_PushServiceStartFailure + "Error code: " +
                                                Convert.ToString(_lastError, 16));
                        }
                    }
                    else
                    {
                        // Failed to create service
                        _lastError = GetLastError();
                        Logger.Instance.Debug("Failed to create service: " + Convert.ToString(_lastError)); // Debug
                        // A create failure is reported with the login-failure text. Push's catch
                        // treats every exception from here the same way, as a communication error.
                        throw new UnauthorizedAccessException(StringResources.RES_PushLoginFailure + "Error code: " +
                                                              Convert.ToString(_lastError, 16));
                    }
                }
                else
                {
                    // Failed to open service control manager
                    _lastError = GetLastError();
                    Logger.Instance.Debug("Failed to open service control manager: " +
                                          Convert.ToString(_lastError)); // Debug
                    throw new UnauthorizedAccessException(StringResources.RES_PushLoginFailure + "Error code: " +
                                                          Convert.ToString(_lastError, 16));
                }
            }
            finally
            {
                // Handles are closed in reverse order of opening. Each call does nothing for a
                // handle that is still zero because an earlier step failed.
                CloseAServiceHandle(ref service);
                CloseAServiceHandle(ref sc_handle);
                CloseAServiceHandle(ref scm);
            }
            return ret;
        }

        /// <summary>
        /// Returns false only when Status is read and is not Running. If reading Status throws, ret
        /// stays true and the error is only logged, so Push's loop keeps polling until its timeout.
        /// </summary>
        private bool IsServiceRunning(string machine, string service)
        {
            bool ret = true;

            try
            {
                ServiceController sc = new ServiceController(service, machine);
                if (sc.Status != ServiceControllerStatus.Running)
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug(string.Format("Failed to stop {0}. Exception: {1}", service, ex.Message));
            }

            return ret;
        }

        /// <summary>
        /// Cancels the connection with force set, so it is dropped even if files on the share are
        /// still open. The result is only logged, never returned.
        /// </summary>
        protected void Disconnect(string remoteConnectionPoint)
        {
            Logger.Instance.Debug("Disconnecting ... ");

            int result = WNetCancelConnection2(remoteConnectionPoint, 0, true);
            Logger.Instance.Debug("Disconnecting: disconnect status = <{0}>", result);
        }

        /// <summary>
        /// Returns PUSH4_ACCESSDENIED or PUSH1_INSTALLFAILED when the connection fails,
        /// PUSH6_COMMUNICATIONERROR when any later step throws, and PUSH3_INSTALLED otherwise. On
        /// success, deploystatus ends as "Micro-Installer Deployed".
        /// </summary>
        public LastAgentDeployStatusEnum Push(ServersXmlData servers, AgentDeployStatusDAO agentDeployStatusData, DeploymentCredential credentials, string sourcePath, string packageFilePath, out string deploystatus)
        {
            // The connection targets the share root, while the copies go to a subfolder of it.
            // With AGENTNAMEORIP "host01", the share is \\host01\C$.
            var adminShare = string.Format(@"\\{0}\{1}", agentDeployStatusData.AGENTNAMEORIP, defaultAdminShare);
            var ret = LastAgentDeployStatusEnum.PUSH4_ACCESSDENIED;

            // "\\host01\C$\GaldeRelSecurityInstall" is the share view of the same folder that the
            // remote machine sees as C:\GaldeRelSecurityInstall.
            remoteInstallFolder = string.Format(@"\\{0}\{1}\{2}", agentDeployStatusData.AGENTNAMEORIP, defaultAdminShare, elvetoSoftwareInstall);
            //Force local folder to be C:
            var remoteBootStrapperPath = string.Format(@"{0}\{1}\{2}", "C:", elvetoSoftwareInstall, bootStrapper);

            // Overwritten whenever Connect returns. If Connect throws, the catch returns
            // PUSH4_ACCESSDENIED along with the exception text.
            int retValue = -1;
            try
            {
                retValue = Connect(adminShare, credentials.Username, credentials.PasswordClearText, credentials.Domain, 0);
            }
            catch (Exception ex)
            {
                deploystatus = "Login failed: " + (ex.InnerException == null ? ex.Message : ex.InnerException.Message);
                Logger.Instance.Trace("Failed to make connection. EX: {0}",  deploystatus );
                return ret;
            }

            // Only four codes count as bad credentials. Others, such as 53 (ERROR_BAD_NETPATH),
            // give PUSH1_INSTALLFAILED. This early return comes before the try block, so the
            // cleanup below does not run on this path.
            if (retValue != 0)
            {
                deploystatus = "Login failed: " + Utility.GetEnumDescription((WNetErrorsEnum)retValue);
                Logger.Instance.Trace("Failed to make connection. {0}", deploystatus);
                if (retValue == ERROR_INVALID_PASSWORD || retValue == ERROR_INVALID_NAME ||
                    retValue == ERROR_UNKNOWN_USER || retValue == ERROR_ACCESS_DENIED)
                {
                    ret = LastAgentDeployStatusEnum.PUSH4_ACCESSDENIED;
                }
                else
                {
                    ret = LastAgentDeployStatusEnum.PUSH1_INSTALLFAILED;
                }
                return ret;
            }

            // deploystatus is rewritten before each step so that, if the step throws, the catch
            // puts the failed step in front of the exception text, as in "Failed to copy a to b.
            // Exception: ...".
            deploystatus = string.Format("Failed to create {0}.", remoteInstallFolder);
            try
            {
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory(remoteInstallFolder);

                var sourceExe = Path.Combine(sourcePath, bootStrapper);
                var destExe = Path.Combine(remoteInstallFolder, bootStrapper);
                deploystatus = string.Format("Failed to copy {0} to {1}.", sourceExe, destExe);
                CopyFile(sourceExe, destExe, true);
                
                // The package keeps its file name in the remote folder, and that same name is
                // handed to the service below, so the two match.
                sourceExe = packageFilePath;
                destExe = Path.Combine(remoteInstallFolder, Path.GetFileName(packageFilePath));
                deploystatus = string.Format("Failed to copy {0} to {1}.", sourceExe, destExe);
                CopyFile(sourceExe, destExe, true);


                deploystatus = string.Format("Failed to start {0}.", remoteBootStrapperPath);
                InstallAndStartService(agentDeployStatusData.AGENTNAMEORIP, remoteBootStrapperPath, bootStrapperService, true, Path.GetFileName(packageFilePath));
                deploystatus = string.Format("Failed to wait for {0} to stop.", remoteBootStrapperPath);
                // Polls once a second. With DeployTimeoutInSeconds of 300, the loop ends after at
                // most about 300 polls plus the time each status query takes. A value of 0 or less
                // still allows one sleep before the break, and a service already stopped at the
                // first check ends the loop at once.
                int timeoutSeconds = VssConfigCache.Config.DeployTimeoutInSeconds;
                while (IsServiceRunning(agentDeployStatusData.AGENTNAMEORIP, bootStrapperService))
                {
                    System.Threading.Thread.Sleep(1000);
                    timeoutSeconds--;
                    if (timeoutSeconds <= 0)
                    {
                        break;
                    }
                }

                // Reached after the loop ends either way, so a timeout and a normal stop both
                // report installed.
                deploystatus = "Micro-Installer Deployed";
                ret = LastAgentDeployStatusEnum.PUSH3_INSTALLED;
            }
            catch (Exception ex)
            {
                // The inner exception's message is used when present. Any failure after
                // connecting, including the service-start exceptions, maps to a communication
                // error.
                deploystatus = string.Format("{0} Exception: {1}", deploystatus, ex.InnerException == null ? ex.Message : ex.InnerException.Message);
                Logger.Instance.Error("Win32 push deploy failed: {0}", deploystatus);
                ret = LastAgentDeployStatusEnum.PUSH6_COMMUNICATIONERROR;
            }
            finally
            {
                // Cleanup runs after both success and failure once the connection exists. The log
                // is read before the folder is deleted, and the service is stopped and deleted
                // before the folder that holds its executable is removed.
                try
                {
                    var runtimeLogPath = Path.Combine(remoteInstallFolder, runTimeLogFileName);
                    if (File.Exists(runtimeLogPath))
                    {
                        using (StreamReader runtimeReader = new StreamReader(runtimeLogPath))
                        {
                            runTimeLog = runtimeReader.ReadToEnd();
                        }
                    }
                    StopService(agentDeployStatusData.AGENTNAMEORIP, bootStrapperService);
                    UnInstallService(agentDeployStatusData.AGENTNAMEORIP, bootStrapperService);

                    Logger.Instance.Debug("Push Install Remove Install Folder: {0}", remoteInstallFolder);
                    if (Directory.Exists(remoteInstallFolder))
                    {
                        try
                        {
                            // A failed delete is only logged, so it does not change the push
                            // result.
                            Directory.Delete(remoteInstallFolder, true);
                        }
                        catch
                        {
                            Logger.Instance.Debug("Error attempting to remove InstallDir from " + agentDeployStatusData.AGENTNAMEORIP);
                        }
                    }
                    Disconnect(adminShare);
                }
                catch (Exception ex)
                {
                    // Reached if a cleanup step before it throws. The steps after that one, the
                    // disconnect included, are skipped, and the message is appended to runTimeLog
                    // after a space.
                    runTimeLog = runTimeLog + " " + ex.Message;
                    Logger.Instance.DebugError(ex, "Failed to get package runtime log.");
                }
            }
            return ret;
        }

    }
}
