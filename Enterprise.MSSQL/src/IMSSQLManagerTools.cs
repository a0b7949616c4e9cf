/*
 * Declares SQL Server administration operations, each taking its connection details as a
 * SqlConnectionStringBuilder rather than a raw string.
 */
using System.Data.SqlClient;

namespace Enterprise.MSSQL
{
  public interface IMSSQLManagerTools
  {
    void RunSqlScript(SqlConnectionStringBuilder connectionData, string scriptsFolderPath, string scriptFileName);
    string GetDatabaseDataPath(SqlConnectionStringBuilder MasterDBConnection);
    /// <summary>
    /// Returns a builder rather than a string, so its result can be passed straight to the other
    /// members here, such as GetDatabaseDataPath.
    /// </summary>
    SqlConnectionStringBuilder GetMasterConnectionString(SqlConnectionStringBuilder sqlConnectionStringBuilder);
    bool ValidateSQLVersion(SqlConnectionStringBuilder sqlSB);
    bool IsMixedModeEnabled(SqlConnectionStringBuilder saConnectionInfo);
    string GetSchemaVersion(SqlConnectionStringBuilder configurationConnection);
    bool SchemaExists(SqlConnectionStringBuilder configConnection);
    bool TestConnection(SqlConnectionStringBuilder sqlConnectionStringBuilder);
    void CreateDatabase(SqlConnectionStringBuilder sqlConnectionStringBuilder);
  }
}
