/*
 * Synchronises the THREAT_DETAIL table with threat definitions given as XML, and builds the
 * database access layer for a configured provider. InsertOrUpdateThreatDetails reads a category
 * name-to-ID dictionary and every stored threat, maps each XML definition to a ThreatDetailDAO,
 * then splits them into unknown IDs for InsertThreatDetailsToDB and changed rows for
 * UpdateThreatDetailsInDB. Both writers commit every N rows and log rather than throw when a write
 * fails. UpdateThreatDetails runs the sync inside an impersonation scope.
 * DatabaseAccessLayerBuilder loads an SQLite or MSSQL connection builder by assembly and type name
 * and wraps it in a new DatabaseAccessLayer, and it caches one MSSQL manager.
 */
using Enterprise.Arsenal.DatabaseAccessLayer;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using Enterprise.Logging;
using System.Data;
using System.Reflection;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using ZENVIVIO.Foundation.Data;
using IDbConnectionBuilder = ZENVIVIO.Foundation.Data.IDbConnectionBuilder;
using ZENVIVIO.Foundation.Enums;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
	{
		#region Constants
		/// <summary>
		/// Nested and private, so these command name constants can only be referenced from
		/// DatabaseAccessLayer code.
		/// </summary>
		private class CommandNames
		{
			public const string GET_ACTIVE_AGENTS                               = "GetActiveAgents";
			public const string GET_AGENTS_TO_PING                              =  "GetAgentsToPing";
			public const string GET_DEFERRED_WORK_BY_AGENT                      =  "GetDeferredWorkByAgentGuid";
			public const string GET_MISSING_PATCHES_FOR_AGENT                   =  "GetMissingPatchesForAgent";
			public const string GET_INSTALLED_PATCHES_FOR_AGENT                 =  "GetInstalledPatchesForAgent";
			public const string GET_AGENT_DEPLOY_STATUS_CART                    =  "GetAgentDeployStatusCARTTelemetrySince";
			public const string DELETE_CLONED_AGENTS                            = "DeleteClonedAgents";
			public const string GET_AGENTS                                      = "GetAgents";
			public const string UPDATE_AGENT_STATUS                             = "UpdateAgentStatus";
			public const string GET_PATCHES_FOR_AGENT                           = "GetPatchesForAgent";
			public const string GET_AGENT_COUNT_BY_THREAT_DETECTION             = "GetAgentCountByThreatDetectionSeverity";
			public const string GET_AGENTS_FINDING_SEVERITY_LEVEL_COUNT         = "GetAgentsFindingSeverityLevelCount";
			public const string GET_AGENT_COUNT_BY_POLICY_FOR_SEVERITY_LEVEL    = "GetAgentCountByPolicyForSeverityLevel";
			public const string GET_PATCH_TELEMETRY                             =  "GetPatchInstallationsTelemetry";
			public const string GET_AGENTS_WHICH_STOPPED_TO_ROAM                = "GetAgentsWhichStoppedToRoam";

		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Loads every THREAT_DETAIL row into memory; InsertOrUpdateThreatDetails compares the
		/// imported XML against this full list.
		/// </summary>
		public List<ThreatDetailDAO> GetAllThreatDetailsFromDB()
		{
			var threats = new List<ThreatDetailDAO>();

			using(var con = ConnectionBuilder.BuildConnection())
			{
				con.Open();
				// The table name is prefixed with ConnectionBuilder.DatabasePrefix, so the same
				// text works with whatever schema prefix the provider builder reports.
				string sqlCmd = $@"SELECT td.THREATID, td.THREATNAME, td.CATEGORYID, td.THREATLEVEL FROM {ConnectionBuilder.DatabasePrefix}THREAT_DETAIL td";

				using(var cmd = con.CreateCommand())
				{
					cmd.CommandText = sqlCmd;
					// GetInt64 and GetInt32 throw on a NULL in those columns, while THREATNAME
					// goes through ToString, so a NULL name becomes an empty string.
					using(var reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						while(reader.Read())
							threats.Add(
								new ThreatDetailDAO()
								{
									ID = reader.GetInt64(reader.GetOrdinal("THREATID")),
									Name = reader["THREATNAME"].ToString(),
									CategoryID = reader.GetInt32(reader.GetOrdinal("CATEGORYID")),
									ThreatLevel = reader.GetInt32(reader.GetOrdinal("THREATLEVEL"))
								});
				}
			}

			return threats;
		}

		/// <summary>
		/// Inserts the rows in batches, committing after every recordsCommitPerTransaction rows,
		/// and returns how many rows were committed. A failure is logged and not rethrown: the open
		/// batch is rolled back and earlier batches stay committed.
		/// </summary>
		public long InsertThreatDetailsToDB(List<ThreatDetailDAO> threatsToInsert,
			int recordsCommitPerTransaction, Action throwException)
		{

			// Grows only when a transaction commits, so it never counts rows that were rolled
			// back.
			long rowsInserted = 0;

			using(var con = ConnectionBuilder.BuildConnection())
			{
				con.Open();

				// Opened outside the try so that the catch can roll it back; it is replaced after
				// each commit, so a rollback always targets the batch still open.
				var tran = con.BeginTransaction();

				try
				{
					long count = 0;
					// New rows get AGENTCOUNT 0 and LASTFOUND set to Utility.NEVER; only ID, name,
					// category and level come from the input.
					string sqlCmdInsert = $@"INSERT INTO {ConnectionBuilder.DatabasePrefix}THREAT_DETAIL (THREATID, THREATNAME, CATEGORYID, THREATLEVEL, LASTFOUND, AGENTCOUNT)
							VALUES (@THREATID, @THREATNAME, @CATEGORYID, @THREATLEVEL, @LASTFOUND, 0)";

					using(var cmd = con.CreateCommand())
					{
						cmd.CommandText = sqlCmdInsert;
						cmd.Transaction = tran;

						foreach(var td in threatsToInsert)
						{
							// Parameters are rebuilt for each row and cleared after execution, so
							// the one command never carries a stale or duplicate parameter into
							// the next row.
							IDbDataParameter pThreatID = cmd.CreateParameter();
							pThreatID.DbType = DbType.Int64;
							pThreatID.ParameterName = "THREATID";
							pThreatID.Value = td.ID;
							cmd.Parameters.Add(pThreatID);

							IDbDataParameter pThreatName = cmd.CreateParameter();
							pThreatName.DbType = DbType.String;
							pThreatName.ParameterName = "THREATNAME";
							pThreatName.Value = td.Name;
							cmd.Parameters.Add(pThreatName);

							IDbDataParameter pThreatCategory = cmd.CreateParameter();
							pThreatCategory.DbType = DbType.Int32;
							pThreatCategory.ParameterName = "CATEGORYID";
							pThreatCategory.Value = td.CategoryID;
							cmd.Parameters.Add(pThreatCategory);

							IDbDataParameter pThreatLevel = cmd.CreateParameter();
							pThreatLevel.DbType = DbType.Int32;
							pThreatLevel.ParameterName = "THREATLEVEL";
							pThreatLevel.Value = td.ThreatLevel;
							cmd.Parameters.Add(pThreatLevel);

							IDbDataParameter pLastFound = cmd.CreateParameter();
							pLastFound.DbType = DbType.DateTime;
							pLastFound.ParameterName = "LASTFOUND";

							pLastFound.Value = Utility.NEVER;

							cmd.Parameters.Add(pLastFound);

							cmd.ExecuteNonQuery();
							cmd.Parameters.Clear();

							// Invoked after the row executes but before it is counted; an
							// exception here lands in the catch and rolls back the current batch,
							// including the row just written.
							if(throwException != null)
							{
								throwException();
							}

							count++;

							// With 25 rows and a batch size of 10, commits happen after rows 10
							// and 20, and the final commit adds 5, returning 25. A size of 0 or
							// less commits after every row, because count is 1 by then.
							if(count >= recordsCommitPerTransaction)
							{
								tran.Commit();
								rowsInserted = rowsInserted + count;
								tran = con.BeginTransaction();
								cmd.Transaction = tran;
								count = 0;
							}
						}

						// Commits the remainder. An empty input list commits an empty transaction
						// and returns 0.
						tran.Commit();
						rowsInserted = rowsInserted + count;
					}
				}
				catch(Exception ex)
				{
					// Swallowed: with a batch size of 10, a failure on row 15 returns 10, so
					// callers see fewer rows rather than an exception.
					Logger.Instance.Error(ex, "Failed to insert threats in THREAT_DETAIL");

					try
					{
						tran.Rollback();
					}
					catch(Exception e)
					{
						Logger.Instance.Error(e, "Failed to rollback.");
					}
				}
			}

			return rowsInserted;
		}

		/// <summary>
		/// Same batching, commit and rollback rules as InsertThreatDetailsToDB, but it updates
		/// name, category and level by THREATID. The count includes every executed statement, even
		/// one whose THREATID matches no row, because the ExecuteNonQuery result is ignored.
		/// </summary>
		public long UpdateThreatDetailsInDB(List<ThreatDetailDAO> threatsToUpdate,
			int recordsCommitPerTransaction, Action throwException)
		{
			long rowsInserted = 0;

			using(var con = ConnectionBuilder.BuildConnection())
			{
				con.Open();
				var tran = con.BeginTransaction();

				try
				{
					long count = 0;
					string sqlCmdUpdate = $@"UPDATE {ConnectionBuilder.DatabasePrefix}THREAT_DETAIL SET THREATNAME = @THREATNAME, CATEGORYID = @CATEGORYID, THREATLEVEL = @THREATLEVEL WHERE THREATID = @THREATID";

					using(var cmd = con.CreateCommand())
					{
						cmd.CommandText = sqlCmdUpdate;
						cmd.Transaction = tran;

						foreach(var td in threatsToUpdate)
						{
							IDbDataParameter pThreatID = cmd.CreateParameter();
							pThreatID.DbType = DbType.Int64;
							pThreatID.ParameterName = "THREATID";
							pThreatID.Value = td.ID;
							cmd.Parameters.Add(pThreatID);

							IDbDataParameter pThreatName = cmd.CreateParameter();
							pThreatName.DbType = DbType.String;
							pThreatName.ParameterName = "THREATNAME";
							pThreatName.Value = td.Name;
							cmd.Parameters.Add(pThreatName);

							IDbDataParameter pThreatCategory = cmd.CreateParameter();
							pThreatCategory.DbType = DbType.Int32;
							pThreatCategory.ParameterName = "CATEGORYID";
							pThreatCategory.Value = td.CategoryID;
							cmd.Parameters.Add(pThreatCategory);

							IDbDataParameter pThreatLevel = cmd.CreateParameter();
							pThreatLevel.DbType = DbType.Int32;
							pThreatLevel.ParameterName = "THREATLEVEL";
							pThreatLevel.Value = td.ThreatLevel;
							cmd.Parameters.Add(pThreatLevel);

							cmd.ExecuteNonQuery();
							cmd.Parameters.Clear();

							if(throwException != null)
							{
								throwException();
							}

							count++;

							// As in the insert path, a batch size of 0 or less commits after each
							// row.
							if(count >= recordsCommitPerTransaction)
							{
								tran.Commit();
								rowsInserted = rowsInserted + count;
								tran = con.BeginTransaction();
								cmd.Transaction = tran;
								count = 0;
							}
						}

						tran.Commit();
						rowsInserted = rowsInserted + count;
					}
				}
				catch(Exception ex)
				{
					// The error is logged and swallowed; the return value is only the rows
					// committed in earlier batches.
					Logger.Instance.Error(ex, "Failed to update threat details in THREAT_DETAIL");

					try
					{
						tran.Rollback();
					}
					catch(Exception e)
					{
						Logger.Instance.Error(e, "Failed to rollback.");
					}
				}
			}

			return rowsInserted;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Identity projection and grouping key and count accessors, shaped so they can be passed
		/// as method groups to LINQ over string groupings.
		/// </summary>
		private static string GetItem(string group)
		{
			return group;
		}

		private static string GetGroupKey(IGrouping<string, string> group)
		{
			return group.Key;
		}

		private static int GetGroupCount(IGrouping<string, string> group)
		{
			return group.Count();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Compares the XML definitions with THREAT_DETAIL and writes only the differences. An
		/// unknown category name or a missing ThreatID, Name or ThreatLevel element throws during
		/// mapping, before any write. Join returns the very instances in newThreats, so Except
		/// leaves only IDs not yet stored, which are inserted. The second join keeps stored IDs
		/// whose name, category or level changed, which are updated. Rows absent from the XML are
		/// never deleted. Example: stored IDs 1 and 2, XML with 1 unchanged, 2 with a new level,
		/// and 3, gives one insert and one update and returns 2.
		/// </summary>
		public long InsertOrUpdateThreatDetails(XElement xelement)
		{

			long rowsAdded = 0;

			//Take the input XML
			XElement threatDefsXml = xelement;

			//Get the threat categories from the database
			Dictionary<string, int> threatCategories =
				GetThreatCategoryIDs();

			//Get all the threat details that we have stored in the database
			List<ThreatDetailDAO> oldThreats = GetAllThreatDetailsFromDB();

			//Take our new threat details and put them into a list of Threat Detail DTOs
			List<ThreatDetailDAO> newThreats = threatDefsXml.Elements("ThreatDefinitions")
				.Select(x => new ThreatDetailDAO()
				{
					ID = (long) x.Element("ThreatID"),
					Name = x.Element("Name").Value,
					CategoryID = threatCategories[(string) x.Element("Category")],
					ThreatLevel = (int) x.Element("ThreatLevel")
				}).ToList();

			//Get the new threats that need inserts (new threats we don't have yet)
			List<ThreatDetailDAO> updatesToDo = newThreats
				.Except(newThreats.Join(oldThreats, threatNew => threatNew.ID, threatOld => threatOld.ID,
					(threatNew, threatOld) => threatNew))
				.ToList();

			//Get the new threats that need updates (threats we have, but old info)
			List<ThreatDetailDAO> threatsToUpdate = newThreats
				.Join(oldThreats.Cast<ThreatDetailDAO>(), newTd => newTd.ID, oldTd => oldTd.ID, (newTd, oldTd) => new {newTd, oldTd})
				.Where(a => a.oldTd.Name != a.newTd.Name || a.oldTd.CategoryID != a.newTd.CategoryID || a.oldTd.ThreatLevel != a.newTd.ThreatLevel)
				.Select(a => a.newTd).ToList();

			// Each writer is skipped when its list is empty; both commit every 10000 rows and pass
			// no test callback.
			if(updatesToDo.Count > 0)
			{
				//insert the new ones
				rowsAdded = InsertThreatDetailsToDB(updatesToDo, 10000, null);
				Logger.Instance.Debug("{0} rows inserted into THREAT_DETAIL table", rowsAdded);
			}

			if(threatsToUpdate.Count > 0)
			{
				//update the ones we have decided to modify
				long rowsUpdated = UpdateThreatDetailsInDB(threatsToUpdate, 10000, null);
				Logger.Instance.Debug("{0} rows updated in THREAT_DETAIL table", rowsUpdated);
				// The result adds inserted and updated rows together. Because the writers swallow
				// failures, a partial write shows up here only as a smaller count.
				rowsAdded += rowsUpdated;
			}

			Logger.Instance.Verbose("{0} rows added or updated in THREAT_DETAIL table.", rowsAdded);

			return rowsAdded;
		}


		/// <summary>
		/// Runs the sync while the impersonator returned by CreateImpersonator is in scope,
		/// disposing it afterwards. Every exception, including bad XML or an unknown category, is
		/// logged and swallowed, and the row count is discarded.
		/// </summary>
		public void UpdateThreatDetails(XElement xelement)
		{
			try
			{
				using(ConnectionBuilder.CreateImpersonator())
				{
					InsertOrUpdateThreatDetails(xelement);
				}
			}
			catch(Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to update threat details.");
			}
		}
		#endregion
	}
	/// <summary>
	/// Chooses and loads database provider code at run time by assembly and type name, so this
	/// layer does not reference the SQLite or MSSQL implementations directly.
	/// </summary>
	public static class DatabaseAccessLayerBuilder
	{
		#region Constants
		private const string SQLITE_ASSEMBLY_NAME = "SQLite";
		private const string SQLITE_CONNECTION_BUILDER_TYPE_NAME = "Enterprise.SQLite.SQLiteDbConnectionBuilder";
		private const string MSSQL_ASSEMBLY_NAME = "MSSQL";
		private const string MSSQL_CONNECTION_BUILDER_TYPE_NAME = "Enterprise.MSSQL.MSSQLDbConnectionBuilder";
		private const string MSSQL_DATABASE_MANAGER_TYPE_NAME = "Enterprise.MSSQL.MSSQLManager";

		/// <summary>
		/// Created lazily by GetDBManager and reused for the life of the process.
		/// </summary>
		private static ISQLManager dbManager;
		#endregion

		#region Public Methods

		/// <summary>
		/// Builds a <see cref="IDBAL"/> based on the <param name="dbConnectionData" />,
		/// which means the database type tells us which DB to connect to.
		/// </summary>
		public static IDBAL Build(DBConnectionXmlData dbConnectionData, string pathToDB)
		{
			IDbConnectionBuilder connectionBuilder = null;

			// Any DBTypeID other than SQLite or MsSqlServer reaches the throw below.
			var dbType = (DatabaseTypeEnum)dbConnectionData.DBTypeID;

			if(dbType == DatabaseTypeEnum.SQLite)
				connectionBuilder = BuildConnectionBuilder(SQLITE_ASSEMBLY_NAME, SQLITE_CONNECTION_BUILDER_TYPE_NAME, dbConnectionData, pathToDB);
			else if(dbType == DatabaseTypeEnum.MsSqlServer)
				connectionBuilder = BuildConnectionBuilder(MSSQL_ASSEMBLY_NAME, MSSQL_CONNECTION_BUILDER_TYPE_NAME, dbConnectionData, pathToDB);
			else
				throw new Exception("Not implemented database layer.");

			return new DatabaseAccessLayer(connectionBuilder);
		}

		/// <summary>
		/// Always loads from the MSSQL assembly, whatever database type is configured. If the
		/// created object is not an ISQLManager, `as` leaves dbManager null, so the call returns
		/// null and the next call tries again.
		/// </summary>
		public static ISQLManager GetDBManager()
		{
			if(dbManager == null)
			{
				try
				{
					var asm = Assembly.Load(MSSQL_ASSEMBLY_NAME);
					var manager = asm.CreateInstance(MSSQL_DATABASE_MANAGER_TYPE_NAME);
					dbManager = manager as ISQLManager;
				}
				catch(Exception e)
				{
					throw new Exception("Failed to build database manager from MSSQL", e);
				}
			}

			return dbManager;
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// When the type is not found or does not implement IDbConnectionBuilder, connectionBuilder
		/// is null and Init throws. That error, like any load failure, is wrapped in an exception
		/// naming the assembly.
		/// </summary>
		private static IDbConnectionBuilder BuildConnectionBuilder(string fullAssemblyName, string typeName,
			DBConnectionXmlData dbConnectionData, string fullPathToDB)
		{
			IDbConnectionBuilder connectionBuilder = null;

			try
			{
				var asm = Assembly.Load(fullAssemblyName);
				var obj = asm.CreateInstance(typeName);
				connectionBuilder = obj as IDbConnectionBuilder;

				// Init receives the clear-text password and the database file path; which of these
				// a provider uses depends on its implementation.
				connectionBuilder.Init(dbConnectionData.IsIntegratedSecurity, dbConnectionData.UserID,
					dbConnectionData.PasswordClearText, dbConnectionData.DataSource,
					dbConnectionData.InitialCatalog, fullPathToDB);
			}
			catch(Exception e)
			{
				throw new Exception("Failed to build connection builder from " + fullAssemblyName, e);
			}

			return connectionBuilder;
		}
		#endregion
	}
}
