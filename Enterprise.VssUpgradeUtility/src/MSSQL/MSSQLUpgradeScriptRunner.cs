using System.Data.SqlClient;
using Enterprise.Arsenal.Configuration;
using Enterprise.MSSQL;

namespace Enterprise.VssUpgradeUtility.MSSQL
{
    /// <summary>
    /// Runs an upgrade script on the site's SQL Server database.
    /// </summary>
    public static class MSSQLUpgradeScriptRunner
    {
        public static void Run(DBConnectionXmlData connectionData, string scriptsFolderPath, string scriptFileName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = connectionData.DataSource;
            builder.InitialCatalog = connectionData.InitialCatalog;
            builder.IntegratedSecurity = connectionData.IsIntegratedSecurity;
            // The user name and password are set only for SQL authentication. Integrated security
            // connects as the current Windows identity.
            if (!connectionData.IsIntegratedSecurity)
            {
                builder.UserID = connectionData.UserID;
                builder.Password = connectionData.PasswordClearText;
            }

            // The script runs inside the impersonation scope, which is disposed even if the script
            // fails.
            using (new MSSQLThreadImpersonator(connectionData))
            {
                new MSSQLManagerTools().RunSqlScript(builder, scriptsFolderPath, scriptFileName);
            }
        }
    }
}
