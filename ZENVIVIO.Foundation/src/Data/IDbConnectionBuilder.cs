/*
 * Declares what a database connection source offers: database type, connection string and prefix,
 * new connections, a disposable impersonation scope, SQL string formatting, and debug and error
 * logging.
 */
using System;
using ZENVIVIO.Foundation.Enums;
using System.Data;

namespace ZENVIVIO.Foundation.Data
{
    public interface IDbConnectionBuilder
    {
        DatabaseTypeEnum GetDatabaseType { get; }
        /// <summary>
        /// The result is IDisposable, so a caller can hold the impersonation in a using block.
        /// </summary>
        IDisposable CreateImpersonator();
        IDbConnection BuildConnection();
        string ConnectionString { get; }
        string DatabasePrefix { get; }
        void ResetConnectionString(string fullPathToDB);
        void Init(bool isIntegratedSecurity, string userID, string passwordClearText, string dataSource, string initialCatalog, string fullPathToDB);
        string FormatSQLString(string sqlString);
        void DebugLog(string text, params Object[] args);
        void ErrorLog(Exception exception, String text, params Object[] args);
    }
}
