/*
 * Declares the contract for an object that holds a connection string and prefix, builds
 * IDbConnection instances and adapts SQL text, set up from connection XML data and a database
 * path.
 */
namespace Enterprise.Arsenal.DatabaseAccessLayer
{
    #region Using Directives

    using System;
    using System.Data;

    using Enterprise.Arsenal.Configuration;
    using Enterprise.Arsenal.Data;
    using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;

    #endregion

    public interface IDbConnectionBuilder
    {
        #region Properties

        /// <summary>
        /// Because of the alias above, this is the Foundation enum, not the Enterprise.Arsenal.Data
        /// enum of the same name.
        /// </summary>
        DatabaseTypeEnum GetDatabaseType { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returned as IDisposable, so callers can bound it with a using block.
        /// </summary>
        IDisposable CreateImpersonator();

        IDbConnection BuildConnection();

        string ConnectionString { get; } 

		string DatabasePrefix { get; }

        void ResetConnectionString(string fullPathToDB);

        void Init(DBConnectionXmlData dbConnectionData, string fullPathToDB);

        string FormatSQLString(string sqlString);

        #endregion Methods
    }
}
