/*
 * Tests and creates SQL databases from connection data, returning a DBTestCreateEnum outcome and
 * error text through an out string.
 */
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
    public interface ISQLManager
    {
        DBTestCreateEnum TestSQLDatabaseConnection(DBConnectionXmlData connectionData, out string errorMessage);
        DBTestCreateEnum CreateSQLDatabase(DBConnectionXmlData connectionData, string scriptsFolderPath, out string errorMessage, bool loadThreatDefScript);
        /// <summary>
        /// Differs from the other overload only in lacking the loadThreatDefScript flag.
        /// </summary>
        DBTestCreateEnum CreateSQLDatabase(DBConnectionXmlData connectionData, string scriptsFolderPath, out string errorMessage);
    }
}
