/*
 * Reads and writes alert rows, agent patch statuses, supported products and policies in the
 * ZENVIVIO tables through ConnectionBuilder helpers, passing values as anonymous parameter
 * objects. Each alert row carries English, German and Italian text, and SaveOrUpdateAlert is the
 * shared write path for the save methods. Before calling it, each save method looks up any
 * matching alert ID so that the existing row is rewritten instead of a second one being added.
 * SaveAlert and RemoveAlert also keep the agent's CRITICAL_ALERT and INFORMATIONAL_ALERT flags in
 * step with the alert rows.
 */
using Dapper;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Helpers;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.Business.ServiceLibrary;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.DatabaseAccessLayer.Types;
using ZENVIVIO.Foundation.Data;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
	{
		#region Agent Alert Functions

		/// <summary>
		/// Returns the localized alert texts that match the given scope and alert types, newest
		/// first.
		/// </summary>
		public List<string> GetAlerts( ScopeEnum scope, string guid, AlertTypeEnum[] qualifiedAlertTypes, string languageCode )
		{
			// Need to check the alert for whatever scope is needed for an AP, Policy, or Customer.
			var query = new StringBuilder();
			// The first two characters of the code become part of a column name; for example,
			// "de-CH" gives "DE" and selects ALERT_DE. A code shorter than two characters makes
			// Substring throw, and a null code throws before the letter check.
			var languagePrefix = languageCode.Substring( 0, 2 ).ToUpper();
			if ( !languagePrefix.All( char.IsLetter ) )
				throw new ArgumentException( "The language code must contain only letters.", nameof( languageCode ) );
			// The prefix is spliced into the SQL text, not bound as a parameter, which is why only
			// letters are accepted above.
			query.AppendFormat( "SELECT ALERT_{0} AS ALERTTEXT FROM ZENVIVIO.ALERT", languagePrefix );

			// Enum values become a comma-separated list of integers for the IN clause; for
			// example, two types with values 3 and 5 give "3,5".
			var alertLookupsQualified = string.Join( ",", qualifiedAlertTypes.Select( at => ( (int) at ).ToString() ).ToArray() );

			switch ( scope )
			{
				case ScopeEnum.Policy:
					query.AppendFormat( " WHERE POLICYGUID = @GUID AND ALERTTYPELOOKUPID IN ({0})", alertLookupsQualified );
					break;
				case ScopeEnum.Agent:
					query.AppendFormat( " WHERE AGENTGUID = @GUID AND ALERTTYPELOOKUPID IN ({0})", alertLookupsQualified );
					break;
				// Any scope other than Policy or Agent ignores the GUID and matches the qualified
				// alert types across every row.
				default:
					query.AppendFormat( " WHERE ALERTTYPELOOKUPID IN ({0})", alertLookupsQualified );
					break;
			}
			query.Append(" ORDER BY UPDATEDAT DESC");
			var finalQuery = query.ToString();

			Logger.Instance.Debug( "Get GetAlerts - {0}", finalQuery );
			// The GUID object is always passed, even when the chosen WHERE clause does not
			// reference @GUID.
			return ConnectionBuilder.GetQueryList<string>( finalQuery, new { GUID = guid } );
		}

		/// <summary>
		/// Give patchIDs, get localized Manufacturer and Title strings.
		/// </summary>
		public Dictionary<long, string> GetManufacturerAndPatchTitleStrings( List<long> patchIDs, string languageCode )
		{
			// Keyed by patch ID, each value is the manufacturer name and the localized title
			// joined by one space.
			var patchIDsAndStrings = new Dictionary<long, string>();

			if ( !string.IsNullOrEmpty( languageCode ) && !languageCode.All( char.IsLetter ) )
				throw new ArgumentException( "The language code must contain only letters.", nameof( languageCode ) );

			var query = new StringBuilder();
			query.AppendLine( "SELECT P.PATCHID, PM.MANUFACTURERNAME, P.PATCHTITLE_EN" );
			query.AppendLine( "FROM ZENVIVIO.PATCH P" );
			query.AppendLine( "INNER JOIN ZENVIVIO.PATCH_MANUFACTURER PM ON P.MANUFACTURERID = PM.MANUFACTURERID" );
			query.AppendLine( "WHERE P.PATCHID = @PATCHID" );
			// Swaps the title column's language suffix; for example, "DE" turns PATCHTITLE_EN into
			// PATCHTITLE_DE. PATCHTITLE_EN is the only "_EN" in this query text.
			var finalQuery = query.Replace( "_EN", "_" + languageCode ).ToString();

			// Runs one query per patch ID rather than a single IN query.
			foreach ( var patchID in patchIDs )
			{
				var patchDTOs = ConnectionBuilder.GetQueryList<ManufacturerAndPatchTitleDTO>( finalQuery, new { PATCHID = patchID } );
				foreach ( var patchDTO in patchDTOs )
				{
					// The match is case-sensitive, so only uppercase "DE" and "IT" read those DTO
					// properties, and every other code reads PatchTitle_EN. Dictionary.Add throws
					// if a patch ID repeats in the input or returns more than one row.
					switch ( languageCode )
					{
						case "DE":
							patchIDsAndStrings.Add( patchID, patchDTO.ManufacturerName + " " + patchDTO.PatchTitle_DE );
							break;

						case "IT":
							patchIDsAndStrings.Add( patchID, patchDTO.ManufacturerName + " " + patchDTO.PatchTitle_IT );
							break;

						default:
							patchIDsAndStrings.Add( patchID, patchDTO.ManufacturerName + " " + patchDTO.PatchTitle_EN );
							break;
					}
				}
			}
			return patchIDsAndStrings;
		}

		public void UpdatePatchStatusesOnPolicy( string policyGuid, Dictionary<long, PatchStatusEnum>  patchIDsAndStatuses )
		{
			// This update statement will only update statuses when the current status for the policy is either Running or Scheduled.
			// If the current status for the policy is something else, it will not update.  This is considered the safe route because
			// the MarkRunningPatchesAsFailedOnPolicy() will also only set policies as failed that have a status of running.
			// This allows late pulls up MarkRunningPatchesAsFailedOnPolicy() method to control leaving manually run patches as success or fail.

			var updateCommandText = "UPDATE ZENVIVIO.AGENT_PATCH SET PATCHSTATUS = @PATCHSTATUS WHERE POLICYGUID = @POLICYGUID AND PATCHID = @PATCHID AND " +
				$"( PATCHSTATUS = { (int)PatchStatusEnum.Running } OR PATCHSTATUS = { (int)PatchStatusEnum.Scheduled })";

			// Builds one copy of the same statement for each dictionary entry and pairs it by
			// position with that entry's parameter object. Both projections enumerate the same
			// dictionary, so the two arrays line up.
			ConnectionBuilder.UpdatesInTransaction( patchIDsAndStatuses.Select( r => updateCommandText ).ToArray(),
				patchIDsAndStatuses.Select( item => new
				{
					PATCHSTATUS = (int)item.Value,
					POLICYGUID = policyGuid,
					PATCHID = item.Key
				} ).ToArray() );
		}

		/// <summary>
		/// Returns every product whose product and manufacturer are both supported, with each agent
		/// on the policy sorted into an up-to-date or out-of-date list for that product.
		/// </summary>
		public List<ProductData> GetProducts( string policyGuid )
		{
			// This product query runs outside the try block, so a failure here propagates to the
			// caller instead of being logged.
			List<ProductData> foundProducts = ConnectionBuilder.GetQueryList<ProductData>( "SELECT P.PRODUCTID, P.PRODUCTNAME, P.MANUFACTURERID, PM.MANUFACTURERNAME FROM ZENVIVIO.PATCH_PRODUCT AS P " +
						"JOIN ZENVIVIO.PATCH_MANUFACTURER AS PM ON P.MANUFACTURERID = PM.MANUFACTURERID WHERE PM.NOTSUPPORTED = 0 AND P.NOTSUPPORTED = 0 ", new { } );
			try
			{
				using ( ConnectionBuilder.CreateImpersonator() )
				using ( var conn = ConnectionBuilder.BuildConnection() )
				{
					conn.Open();

					using ( var cmd = conn.CreateCommand() )
					{
						var policyGuidParameter = cmd.CreateParameter();
						policyGuidParameter.ParameterName = "@POLICYGUID";
						policyGuidParameter.DbType = DbType.String;
						policyGuidParameter.Value = policyGuid;
						cmd.Parameters.Add( policyGuidParameter );

						// Filters agents by their current policy (A.POLICYGUID), not by the policy
						// stored on the patch row. GROUP BY collapses repeated agent, product and
						// status combinations.
						cmd.CommandText = ConnectionBuilder.FormatSQLString( @"SELECT AP.AGENTGUID AS AGENTGUID, P.PRODUCTID, AP.PATCHSTATUS, PM.MANUFACTURERNAME
																					FROM ZENVIVIO.AGENT_PATCH AS AP, ZENVIVIO.AGENT AS A, ZENVIVIO.PATCH AS P, ZENVIVIO.PATCH_MANUFACTURER AS PM
																				WHERE AP.PATCHID = P.PATCHID
																				AND A.AGENTGUID = AP.AGENTGUID
																				AND P.MANUFACTURERID = PM.MANUFACTURERID
																				AND A.POLICYGUID = @POLICYGUID
																				GROUP BY P.PRODUCTID, AP.PATCHSTATUS, PM.MANUFACTURERNAME, AP.AGENTGUID" );

						using ( var sdr = cmd.ExecuteReader( CommandBehavior.SingleResult ) )
						{
							while ( sdr.Read() )
							{
								// This is a linear search of the product list for each row; rows
								// for unsupported products find no match and are skipped.
								ProductData foundProduct = foundProducts.Where( p => p.ProductID == int.Parse( sdr[ "PRODUCTID" ].ToString() ) ).FirstOrDefault();
								if ( foundProduct != null )
								{
									var agentGuid = sdr[ "AGENTGUID" ].ToString();
									// Ordinal 2 is AP.PATCHSTATUS. Any status other than Installed
									// counts as out of date.
									if ( (int)PatchStatusEnum.Installed != sdr.GetInt32( 2 ) )
									{
										foundProduct.AgentGuidsOutOfDate.Add( agentGuid );
									}
									else
									{
										foundProduct.AgentGuidsUpToDate.Add( agentGuid );
									}
								}
							}
						}
					}
				}

				// An agent with several patches for one product can land in both lists. For
				// example, with patch 1 Installed and patch 2 Running, the agent ends up only out
				// of date after the removal below.
				foreach ( var singleProduct in foundProducts )
				{
					singleProduct.AgentGuidsOutOfDate = singleProduct.AgentGuidsOutOfDate.Distinct().ToList();
					singleProduct.AgentGuidsUpToDate = singleProduct.AgentGuidsUpToDate.Distinct().ToList();

					foreach ( var agentGuid in singleProduct.AgentGuidsOutOfDate )
					{
						if ( singleProduct.AgentGuidsUpToDate.Contains( agentGuid ) )
							singleProduct.AgentGuidsUpToDate.RemoveAll( a => a == agentGuid );
					}
				}
			}
			catch ( Exception ex )
			{
				// On failure, the products are still returned, with whatever agent lists were
				// filled before the error.
				Logger.Instance.Error( ex, "Failed to get list of products from the database." );
			}

			return foundProducts;
		}

		/// <summary>
		/// Builds all three localized texts from the alert type's lookup row and the patch titles,
		/// then upserts the row keyed on ALERTID. Callers pass 0 when they found no existing row.
		/// Every exception, including a missing lookup row, is logged and swallowed, so callers get
		/// no failure signal.
		/// </summary>
		private void SaveOrUpdateAlert( long alertID, AlertTypeEnum alertType, string policyGuid, string agentGUID, string agentName, int missingPatchCount, PatchDAO patch, string errorMessage )
		{
			try
			{
				var alertLookUpType = ConnectionBuilder.GetQuery<AlertLookupTypeDTO>( "SELECT * FROM ZENVIVIO.ALERTTYPE_LOOKUP WHERE ALERTTYPEID = @ALERTTYPEID", new { ALERTTYPEID = (int) alertType } );

				// Callers without a patch pass a new PatchDAO, so the patch, product, manufacturer
				// and title fields take that object's defaults.
				var dbDaoAlert = new AlertDAO
				{
					ALERTID = alertID,
					PatchID = (long) patch.PATCHID,
					ProductID = patch.ProductID,
					Alert_EN = AlertBuilder.GetAlertString( alertType, alertLookUpType.ALERTDESC_EN, agentName, patch.PatchTitle_EN, missingPatchCount, errorMessage ),
					Alert_DE = AlertBuilder.GetAlertString( alertType, alertLookUpType.ALERTDESC_DE, agentName, patch.PatchTitle_DE, missingPatchCount, errorMessage ),
					Alert_IT = AlertBuilder.GetAlertString( alertType, alertLookUpType.ALERTDESC_IT, agentName, patch.PatchTitle_IT, missingPatchCount, errorMessage ),
					AgentGuid = agentGUID,
					PolicyGuid = policyGuid,
					ManufacturerID = patch.ManufacturerID,
					AlertTypeLookupID = alertLookUpType.ALERTTYPEID,
					Missing_Patch_Count = missingPatchCount
				};

				ConnectionBuilder.UpdateOrInsert( "SELECT ALERTID FROM ZENVIVIO.ALERT WHERE ALERTID = @ALERTID",
						AlertDAO => new { AlertDAO.ALERTID },
						dbDaoAlert );
			}
			catch ( Exception ex )
			{
				Logger.Instance.Error( ex, "Failed to save alert." );
			}
		}

		/// <summary>
		/// Does nothing when the patch ID has no PATCH row. The missing-patch count is always 1 and
		/// the error text is empty.
		/// </summary>
		public void SaveNeedsRebootOrFailedPatchAlert( AlertTypeEnum alertType, string policyGuid, string agentGUID, string agentName, long patchID )
		{
			var patch = ConnectionBuilder.GetQuery<PatchDAO>( "SELECT * FROM ZENVIVIO.PATCH WHERE PATCHID = @PATCHID", new { PATCHID = patchID } );
			if ( patch != null )
			{
				// The lookup matches on patch and agent only, not alert type, so an existing alert
				// for that patch is overwritten with the new type.
				var existingAlert = ConnectionBuilder.GetQuery<AlertDAO>( "SELECT * FROM ZENVIVIO.ALERT WHERE PATCHID = @PATCHID AND AGENTGUID = @AGENTGUID", new { PATCHID = patchID, AGENTGUID = agentGUID } );

				// If the alert exists, set its ID so it gets updated instead of inserted.
				SaveOrUpdateAlert( existingAlert?.ALERTID ?? 0, alertType, policyGuid, agentGUID, agentName, 1, patch, string.Empty );
			}
		}

		public void SaveAlert( AlertTypeEnum alertType, string policyGuid, string agentGuid, string agentName, string errorMessage )
		{
			// An ID of 0 is treated as "no alert of this type for this agent yet".
			var alertID = ConnectionBuilder.GetQuery<long>( "SELECT ALERTID FROM ZENVIVIO.ALERT WHERE ALERTTYPELOOKUPID = @ALERTTYPELOOKUPID AND AGENTGUID = @AGENTGUID",
				new
				{
					ALERTTYPELOOKUPID = (int) alertType,
					AGENTGUID = agentGuid
				} );

			// The agent flag is raised only when the alert is new; alert types that are neither
			// critical nor informational set no flag.
			if ( alertID == 0 )
			{
				string updateAgentCriticalAlertSQL = null;
				if ( alertType.IsCritical() )
					updateAgentCriticalAlertSQL = "UPDATE ZENVIVIO.AGENT SET CRITICAL_ALERT = @ALERT, UPDATEDAT = @UTCNOW WHERE AGENTGUID = @AGENTGUID";
				else if ( alertType.IsInformational() )
					updateAgentCriticalAlertSQL = "UPDATE ZENVIVIO.AGENT SET INFORMATIONAL_ALERT = @ALERT, UPDATEDAT = @UTCNOW WHERE AGENTGUID = @AGENTGUID";

				if ( !string.IsNullOrEmpty( updateAgentCriticalAlertSQL ) )
					ConnectionBuilder.UpdateInTransaction( updateAgentCriticalAlertSQL, new { ALERT = true, AGENTGUID = agentGuid, UTCNOW = DateTime.UtcNow } );
				
			}

			// Runs whether or not the alert existed, refreshing the texts (for example, a new
			// error message) on the existing row.
			SaveOrUpdateAlert( alertID, alertType, policyGuid, agentGuid, agentName, 0, new PatchDAO(), errorMessage );
		}

		/// <summary>
		/// Keeps at most one infection alert per agent, choosing its type from the missing-patch
		/// count, or deletes that alert when there is nothing left to report.
		/// </summary>
		public void UpdateInfectedMissingPatchAlerts( string policyGuid, string agentGUID, string agentName, int threatsCount, int missingPatchCount )
		{
			Logger.Instance.Debug( "UpdateInfectedMissingPatchAlerts threatsCount: {0} missingPatchCount: {1}", threatsCount, missingPatchCount );

			// Finds either infection alert type, so a switch between InfectedAgent and
			// InfectedMissingPatches rewrites the same row.
			var dbAlert = ConnectionBuilder.GetQuery<AlertDAO>( "SELECT * FROM ZENVIVIO.ALERT WHERE AGENTGUID = @AGENTGUID AND ( ALERTTYPELOOKUPID = " + (int) AlertTypeEnum.InfectedAgent + " OR ALERTTYPELOOKUPID = " + (int) AlertTypeEnum.InfectedMissingPatches + ")", new { AGENTGUID = agentGUID } );
			if ( missingPatchCount == -1 ) // If we were unable to get the missing patch count from the server, query the DB for it.
			{
				// Patch rows whose status value is numerically below Installed count as missing.
				var patchIDs = ConnectionBuilder.GetQueryList<long>( "SELECT AP.MISSINGPATCHID AS MISSINGPATCHID FROM ZENVIVIO.PATCH AS P " +
						"JOIN ZENVIVIO.AGENT_PATCH AS AP ON P.PATCHID = AP.PATCHID " +
						"WHERE AP.AGENTGUID = @AGENTGUID AND AP.PATCHSTATUS < " + (int) PatchStatusEnum.Installed, new
						{
							AGENTGUID = agentGUID,
						} );
				missingPatchCount = patchIDs.Count;
			}

			Logger.Instance.Debug( "UpdateInfectedMissingPatchAlerts threatsCount: {0} missingPatchCount: {1} dbAlert is not null: {2}",
				threatsCount, missingPatchCount, dbAlert != null );
			// A threat count of -1 keeps an existing alert alive but never creates a new one. For
			// example, threats 3 with missing 5 saves InfectedMissingPatches, while threats 0
			// falls through to the delete.
			if ( threatsCount > 0 || ( threatsCount == -1 && dbAlert != null ) )
			{
				if ( missingPatchCount > 0 )
				{
					// A count of 1 gives InfectedAgent and 2 or more gives InfectedMissingPatches.
					var alertTypeEnum = missingPatchCount <= 1 ? AlertTypeEnum.InfectedAgent : AlertTypeEnum.InfectedMissingPatches;
					SaveOrUpdateAlert( dbAlert?.ALERTID ?? 0, alertTypeEnum, policyGuid, agentGUID, agentName, missingPatchCount, new PatchDAO(), string.Empty );
					return;
				}
			}

			// Reached when there are no threats, the threat count is -1 with no stored alert, or
			// the missing count is 0 or less.
			if ( dbAlert != null ) // Remove alert if there are no threats or missing patches
			{
				Logger.Instance.Debug( "UpdateInfectedMissingPatchAlerts deletes dbAlert: " + dbAlert.Alert_EN + " " + dbAlert.AlertTypeLookupID );
				ConnectionBuilder.DeleteFrom( "DELETE FROM ZENVIVIO.ALERT WHERE ALERTID = @ALERTID", new { ALERTID = dbAlert.ALERTID } );
			}

		}

		public void DeleteAgentPatchAlerts( string agentGUID, long patchID )
		{
			if ( patchID == -1 ) // -1 is a wildcard to delete all alerts for an agent
			{
				ConnectionBuilder.DeleteFrom( "DELETE FROM ZENVIVIO.ALERT WHERE AGENTGUID = @GUID", new { GUID = agentGUID } );
				return;
			}

			// Removes every alert tied to that patch for the agent, whatever its type.
			ConnectionBuilder.DeleteFrom( "DELETE FROM ZENVIVIO.ALERT WHERE AGENTGUID = @GUID AND PATCHID = @PATCHID", new { GUID = agentGUID, PATCHID = patchID } );
		}

		/// <summary>
		/// Moves the agent's patch rows and alerts to the new policy in one call, with both
		/// statements sharing one parameter object.
		/// </summary>
		public void UpdatePolicyGuidInAgentPatchesAndAlerts( string agentGUID, string policyGuid )
		{
			var agentPatchSQL = "UPDATE ZENVIVIO.AGENT_PATCH SET POLICYGUID = @POLICYGUID WHERE AGENTGUID = @AGENTGUID";
			var alertSQL = "UPDATE ZENVIVIO.ALERT       SET POLICYGUID = @POLICYGUID WHERE AGENTGUID = @AGENTGUID";
			var agentGuidPolicyGuid = new { AGENTGUID = agentGUID, POLICYGUID = policyGuid };
			ConnectionBuilder.UpdatesInTransaction( new[] { agentPatchSQL, alertSQL },
				                                   new object[] { agentGuidPolicyGuid, agentGuidPolicyGuid } );
		}

		/// <summary>
		/// Only patch rows are removed; the agent's alerts stay.
		/// </summary>
		public void DeleteAgentPatches( string agentGUID )
		{
			ConnectionBuilder.DeleteFromTable( "ZENVIVIO.AGENT_PATCH", "WHERE AGENTGUID = @GUID", new { GUID = agentGUID } );
		}

		/// <summary>
		/// Creates the alert only if none exists. Unlike SaveAlert, it leaves an existing row's
		/// text untouched and sets no agent flag.
		/// </summary>
		public void CreateWindowsUpdateDisabledAlert( string policyGuid, string agentGUID, string agentName )
		{
			var alertID = ConnectionBuilder.GetQuery<long>( "SELECT ALERTID FROM ZENVIVIO.ALERT WHERE ALERTTYPELOOKUPID = @ALERTTYPELOOKUPID AND AGENTGUID = @AGENTGUID",
				new
				{
					ALERTTYPELOOKUPID = (int) AlertTypeEnum.WindowsUpdateDisabled,
					AGENTGUID = agentGUID
				} );

			if ( alertID == 0 )
				SaveOrUpdateAlert( 0, AlertTypeEnum.WindowsUpdateDisabled, policyGuid, agentGUID, agentName, 1, new PatchDAO(), string.Empty );
			else
				Logger.Instance.Verbose( "Alert WindowsUpdateDisabled exists for agent {0}.", agentName );
		}

		public void DeleteWindowsUpdateDisabledAlert( string agentGUID )
		{
			ConnectionBuilder.DeleteFrom( "DELETE FROM ZENVIVIO.ALERT WHERE AGENTGUID = @GUID AND ALERTTYPELOOKUPID = " + (int)AlertTypeEnum.WindowsUpdateDisabled, new { GUID = agentGUID } );
		}

		/// <summary>
		/// Parses every stored policy XML and copies only the listed summary fields. Rows come back
		/// in query order, with no sorting.
		/// </summary>
		public List<Business.Common.Entities.DTOs.PolicyLimitedDTO> GetAllPolicies()
		{
			List<Business.Common.Entities.DTOs.PolicyLimitedDTO> policies = new List<Business.Common.Entities.DTOs.PolicyLimitedDTO>( );

			List<String> policiesXML = ConnectionBuilder.GetQueryList<string>( "SELECT POLICYXML FROM ZENVIVIO.POLICY", new { } );

			foreach( var policyXML in policiesXML )
			{
				PolicyXmlData policyData = PolicyXmlData.FromXmlString( policyXML );
				Business.Common.Entities.DTOs.PolicyLimitedDTO policy = new Business.Common.Entities.DTOs.PolicyLimitedDTO();

				policy.GUID = policyData.GUID;
				policy.DisplayName = policyData.DisplayName;
				policy.PolicyType = policyData.PolicyType;
				policy.SiteGUID = policyData.SiteGUID;
				policy.IsDefault = policyData.IsDefault;
				policy.IsHyperVDefault = policyData.IsHyperVDefault;
				policy.IsMacDefault = policyData.IsMacDefault;
				policy.IsiOSDefault = policyData.IsiOSDefault;
				policy.IsAndroidDefault = policyData.IsAndroidDefault;
				policies.Add( policy );
			}

			return policies;
		}

		#endregion

		#region Mark Agents as dead

		public void MarkDisappearedVMsAsDead( string foreignParentAgentGuid, string exceptForeignGuids )
		{
			// Do not validate GUIDs here - it'll break wildcard queries. The DALs and above in this project must not trust any input.
			string updateCommandText = string.Format( "UPDATE ZENVIVIO.AGENT {0}" +
						"SET AGENTSTATUS = @DEADSTATUSID, UPDATEDAT = @UTCNOW {0}" +
						"WHERE FOREIGNPARENTAGENTGUID = @FPAG {0}" +
						"AND FOREIGNAGENTGUID NOT IN @EXCEPTGUIDS", Environment.NewLine );	// Dapper expands the NOT IN list parameter.

			// Accepts a comma-separated, optionally single-quoted list; for example, "'a', 'b',,c"
			// becomes ["a", "b", "c"], and null becomes an empty array.
			var exceptGuids = ( exceptForeignGuids ?? string.Empty )
				.Split( ',' )
				.Select( g => g.Trim().Trim( '\'' ) )
				.Where( g => g.Length > 0 )
				.ToArray();

			// Marks every agent under the parent whose foreign GUID is not in the list with the
			// Uninstalled status value.
			ConnectionBuilder.UpdateInTransaction( updateCommandText, new { DEADSTATUSID = (int) AgentStatusEnum.Uninstalled, UTCNOW = DateTime.UtcNow, FPAG = foreignParentAgentGuid, EXCEPTGUIDS = exceptGuids } );
		}
		#endregion

		#region Remove stale alerts

		/// <summary>
		/// Deletes the agent's alerts of one type, then clears the matching category flag only if
		/// no alert of that category remains.
		/// </summary>
		public void RemoveAlert( AlertTypeEnum alertTypeToRemove, string agentGUID )
		{
			var statements = new List<DapperSqlStatement>();
			var combParams = new { AGENTGUID = agentGUID, ALERTTYPELOOKUPID = (int) alertTypeToRemove, UTCNOW = DateTime.UtcNow };
			// The delete goes first so that the NOT EXISTS check in the following update no longer
			// sees the removed rows. Both statements share one parameter object, which includes
			// UTCNOW even though the delete does not use it.
			statements.Add( new DapperSqlStatement
			{
				Command = "DELETE FROM ZENVIVIO.ALERT WHERE AGENTGUID = @AGENTGUID AND ALERTTYPELOOKUPID = @ALERTTYPELOOKUPID",
				Parameter = combParams
			} );

			string updateCommand = null;
			if ( alertTypeToRemove.IsCritical() )
				updateCommand = string.Format( "UPDATE ZENVIVIO.AGENT SET CRITICAL_ALERT = 0, UPDATEDAT = @UTCNOW WHERE NOT EXISTS (SELECT ALERTID FROM ZENVIVIO.ALERT WHERE AGENTGUID = @AGENTGUID AND ALERTTYPELOOKUPID IN {0}) AND AGENTGUID = @AGENTGUID", AlertTypeEnumExtensions.GetCriticalAlertsForSQLQuery() );
			else if ( alertTypeToRemove.IsInformational() )
				updateCommand = string.Format( "UPDATE ZENVIVIO.AGENT SET INFORMATIONAL_ALERT = 0, UPDATEDAT = @UTCNOW WHERE NOT EXISTS (SELECT ALERTID FROM ZENVIVIO.ALERT WHERE AGENTGUID = @AGENTGUID AND ALERTTYPELOOKUPID IN {0}) AND AGENTGUID = @AGENTGUID", AlertTypeEnumExtensions.GetInformationalAlertsForSQLQuery() );

			if ( !string.IsNullOrEmpty( updateCommand ) )
			{
				statements.Add( new DapperSqlStatement
				{
					Command = updateCommand,
					Parameter = combParams
				} );
			}

			ConnectionBuilder.UpdatesInTransaction( statements );
		}
		
		/// <summary>
		/// Drops the AntivirusNotInstalled alert before queuing the deferred work item for the
		/// agent.
		/// </summary>
		public void ReinstallAPOnVMAndRemoveAlert( DeferredWorkItemTypeEnum deferredWork, string agentGUID )
		{
			RemoveAlert( AlertTypeEnum.AntivirusNotInstalled, agentGUID );
				
			AddDeferredWork( deferredWork, agentGUID, string.Empty, false );
		}
		
		#endregion

		public List<CustomKnownItemSettingsXmlData> GetCustomKnownGoodExclusions()
		{
			// Returns every exclusion row unfiltered; EXCLUSIONTYPELOOKUPID is aliased to TYPE so
			// that the row maps by that name.
			return ConnectionBuilder.GetQueryList<CustomKnownItemSettingsXmlData>("SELECT EXCLUSIONTYPELOOKUPID AS TYPE, BASE64DATA FROM ZENVIVIO.CUSTOM_KNOWN_GOOD_EXCLUSION", new { });
		}
	}
}
