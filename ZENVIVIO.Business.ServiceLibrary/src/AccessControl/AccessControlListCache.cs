/*
 * Builds a list of account names in upper-case DOMAIN\NAME form. Local accounts come from WMI, and
 * when the machine is joined to a domain, domain accounts come from LDAP. Initialize starts a
 * background thread that rebuilds the list every fifteen minutes until Shutdown signals it, and
 * UpdateUsersNow and UpdateUsersAsync trigger a rebuild on demand. Each rebuild runs under one
 * lock and fills a new list before replacing UserList. The class also holds the shared
 * IAccessControlList instance.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.AccessControl;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Management;
using System.Threading;

namespace ZENVIVIO.Business.ServiceLibrary.AccessControl
{
    public static class AccessControlListCache
    {
        /// <summary>
        /// Null until the first rebuild finishes; each rebuild replaces the whole list rather than
        /// changing it in place.
        /// </summary>
        public static List<string> UserList { get; private set; }

        /// <summary>
        /// WaitAny returns this index when the shutdown event is signalled; the array holds only
        /// that one event.
        /// </summary>
        private const int SHUTDOWN_REQUEST_EVENT_ID = 0;
        private static object syncObj = new object();
        private static AutoResetEvent[] events = { new AutoResetEvent(false), };
        public static IAccessControlList Instance { get; set; }

        static AccessControlListCache()
        {
            // Created in the static constructor so Instance is set before any member of the class
            // is first used; the public setter lets it be replaced.
            Instance = new AccessControlList();
        }

        public static void Initialize()
        {
            // Thread Init
            Thread thread = new Thread(new ThreadStart(AccessControlListCache.UpdateUsers));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Name = "ACCESLST";

            // Explicitly set culture codes for each thread
            try
            {
                // If the culture lookup or the CultureInfo constructor throws, the error is logged
                // and the thread starts with its default culture.
                System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(Enterprise.Arsenal.Utility.GetCultureCodeFromVSSConfig(Configuration.VssConfigCache.Config.InstalledLanguage));
                thread.CurrentCulture = cultureInfo;
                thread.CurrentUICulture = cultureInfo;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Error setting culture code on {0} thread: {1}", (new object[] { thread.Name, Enterprise.Arsenal.Utility.GetExMessage(ex) }));
            }

            thread.Start();
            Logger.Instance.Verbose(String.Format("Thread Started: {0}", thread.Name));
        }

        public static void Shutdown()
        {
            // An AutoResetEvent stays signalled until a wait consumes it, so a Shutdown made
            // before the thread reaches WaitAny still ends the loop.
            events[SHUTDOWN_REQUEST_EVENT_ID].Set();
        }

        public static List<string> UpdateUsersAsync()
        {
            Action action = updateUserList;
            // The callback only logs, and the caller does not wait for the rebuild, so the
            // returned list is the one present before this call, or null if none has finished yet.
            action.BeginInvoke(
                ar =>
                {
                    Logger.Instance.Verbose("Updated users async.");
                }
                , null);
            // Because a refresh fills a separate list and sets UserList only when done, a caller
            // during a refresh gets the previous complete list.
            return UserList;
        }

        public static List<string> UpdateUsersNow()
        {
            // Runs on the caller's thread and blocks on the lock while another rebuild is in
            // progress.
            updateUserList();
            return UserList;
        }

        private static void UpdateUsers()
        {
            TimeSpan ts = new TimeSpan(0, 0, 15, 0, 0);

            try
            {
                // On timeout WaitAny returns WaitHandle.WaitTimeout, not 0, so each fifteen-minute
                // timeout runs a rebuild. The first rebuild comes only after the first timeout,
                // and the loop ends only when index 0 is returned. An exception leaving the loop
                // ends the thread.
                while (WaitHandle.WaitAny(events, ts) != SHUTDOWN_REQUEST_EVENT_ID)
                {
                    updateUserList();
                }
            }
            catch
            {
            }
        }

        private static void updateUserList()
        {
            try
            {
                lock (syncObj)
                {
                    Logger.Instance.Verbose("Updating UserList.");
                    List<string> userList = new List<string>();

                    #region Get Local Users

                    try
                    {
                        // Filtering on Domain equal to the machine name keeps only local accounts;
                        // on machine HOST1 an account named alice becomes HOST1\ALICE.
                        SelectQuery queryLocal = new SelectQuery("Win32_UserAccount", String.Format("Domain='{0}'", Environment.MachineName));
                        using (ManagementObjectSearcher localSearcher = new ManagementObjectSearcher(queryLocal))
                        {
                            foreach (ManagementObject localSysAcct in localSearcher.Get())
                            {
                                userList.Add(String.Format("{0}\\{1}", Environment.MachineName, ((string)localSysAcct["Name"]).ToUpper()));
                            }
                        }

                    }
                    catch (System.Runtime.InteropServices.COMException cex)
                    {
                        // A failure here skips only the local accounts, and the domain lookup
                        // still runs.
                        Logger.Instance.Error("Local User List: Error accessing WMI: {0}", Utility.GetExMessage(cex));
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to obtain local list of users.");
                    }

                    #endregion

                    #region Get Domain Users

                    try
                    {
                        bool isAtDomain = false;
                        SelectQuery queryAtDomain = new SelectQuery("Win32_ComputerSystem", String.Format("Name='{0}'", Environment.MachineName));
                        using (ManagementObjectSearcher domainSearcher = new ManagementObjectSearcher(queryAtDomain))
                        {
                            foreach (ManagementObject domainComputer in domainSearcher.Get())
                            {
                                // If several objects match, the last one decides; if none match,
                                // isAtDomain stays false and the directory is not queried.
                                isAtDomain = (Boolean)domainComputer["PartOfDomain"];
                            }
                        }
                        if (isAtDomain)
                        {
                            // Get the NetBIOS name of the domain
                            string domain = string.Empty;
                            using (DirectoryEntry rootDse = new DirectoryEntry("LDAP://rootDSE"))
                            {
                                using (DirectoryEntry entry = new DirectoryEntry("LDAP://" + rootDse.Properties["configurationNamingContext"].Value.ToString()))
                                {
                                    using (DirectorySearcher searcher = new DirectorySearcher(entry))
                                    {
                                        searcher.Filter = "(NETBIOSName=*)";
                                        searcher.PropertiesToLoad.Add("NETBIOSName");
                                        using (SearchResultCollection results = searcher.FindAll())
                                        {
                                            foreach (SearchResult result in results)
                                            {
                                                // The last NETBIOSName result found wins. If none is
                                                // found, domain stays empty and entries take the
                                                // form \NAME.
                                                domain = result.Properties["netbiosname"][0].ToString();
                                            }
                                        }
                                    }
                                }
                            }

                            // Get all the user accounts in the current LDC domain
                            using (DirectorySearcher searcher = new DirectorySearcher(new DirectoryEntry(""), "objectCategory=user"))
                            {
                                // A nonzero PageSize makes the search paged, so results beyond the
                                // server's per-query size limit are still returned.
                                searcher.PageSize = 1000;
                                searcher.PropertiesToLoad.Add("samaccountname");
                                searcher.PropertiesToLoad.Add("name");

                                using (SearchResultCollection results = searcher.FindAll())
                                {
                                    foreach (SearchResult result in results)
                                    {
                                        // Every samaccountname value of each result is added,
                                        // prefixed with the NetBIOS domain found above.
                                        foreach (String ln in result.Properties["samaccountname"])
                                        {
                                            userList.Add(String.Format("{0}\\{1}", domain.ToUpper(), ln.ToUpper()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException cex)
                    {
                        Logger.Instance.Error("Domain User List: Error accessing WMI: {0}", Utility.GetExMessage(cex));
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to obtain list of users from domain server.");
                    }

                    #endregion

                    // Assigned even when both sections failed, so UserList can become an empty
                    // list rather than keeping the previous one.
                    UserList = userList;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to initialize UserList.");
            }
        }
    }
}
