/*
 * Records security events reported by agents as rows in the ZENVIVIO schema, with one extension
 * method on IDbConnectionBuilder for each event kind: email scanning, web filtering, active
 * protection, scans, device control, firewall statistics and quarantine. Each method takes its
 * connection from the supplied transaction and passes that transaction to every Dapper call, so
 * all rows of one event commit or roll back together. Committing is left to the caller. Each
 * method first writes an AGENT_EVENT row keyed by a new GUID, then adds child rows that carry that
 * GUID. Events that involve threats also update the shared THREAT_DETAIL counters and read back
 * generated identity keys, using SQL chosen by the builder's database type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.Foundation.Data;
using ZENVIVIO.Foundation.Enums;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.Extensions
{
	/// <summary>
	/// Holds no state of its own; anything shared between calls lives in the database and in the
	/// caller's transaction.
	/// </summary>
	public static class IDbConnectionBuilderExtensions
	{
		/// <summary>
		/// Stores one email attachment detection as four writes: the agent event, an update to the
		/// threat's detail counters, a FOUND_THREAT row and a single FOUND_TRACE row naming the
		/// attachment. The transaction must be open and attached to a connection, since both the
		/// connection and every command come from it.
		/// </summary>
		public static void AddEmailAVEventInTransaction(this IDbConnectionBuilder builder, EmailAVEventEID emailAVEventEID, IDbTransaction transaction)
		{
			// The value from Hashing.NewGuid is the key that every later row of this event refers
			// to.
			var agentEventDTO = new AgentEventDTO()
			{
				AGENTEVENTGUID = Hashing.NewGuid,
				AGENTGUID = emailAVEventEID.AgentGuid,
				EVENTTYPEID = (int)AgentEventTypeEnum.EmailAV,
				AGENTVERSION = emailAVEventEID.AgentVersion,
				SCANAT = emailAVEventEID.ScanAt,
				THREATVERSION = emailAVEventEID.ThreatDefVersion,
				USERNAME = emailAVEventEID.UserName,
				REMOTECLIENTADDRESS = emailAVEventEID.RemoteClientAddress
			};

			// The connection is read from the transaction, not the builder, so every statement
			// runs inside that same transaction.
			var connection = transaction.Connection;

			// The parent event row is written before any child row that carries its
			// AGENTEVENTGUID.
			connection.Execute(builder.FormatSQLString(agentEventDTO.InsertSQL), agentEventDTO, transaction);

			#region Threat Detail
			// FormatSQLString adapts the text to the builder's database, and the same prepared
			// string is reused for the fallback lookup below.
			var threatDetailSQL = builder.FormatSQLString("SELECT * FROM ZENVIVIO.THREAT_DETAIL WHERE THREATID = @ID");
			var threatDetailDTO = connection.Query<ThreatDetailDTO>(threatDetailSQL, new { ID = emailAVEventEID.ThreatID },
					transaction: transaction).FirstOrDefault();
			// When the reported threat ID has no detail row, the fallback ID named in the comment
			// below is looked up instead. That fallback row must exist, because the following
			// lines use the result without another null check.
			if (threatDetailDTO == null)
			{
				//Unknown threat, fall back to the generic virus
				threatDetailDTO = connection.Query<ThreatDetailDTO>(threatDetailSQL, new { ID = 44239 }, transaction: transaction).FirstOrDefault();
			}
			// Adds one sighting per event, so two events for the same threat raise the count by
			// two.
			threatDetailDTO.AGENTCOUNT += 1;
			// LASTFOUND only moves forward: if it already holds a later time than this scan, the
			// stored value is kept and this SCANAT is ignored.
			if (threatDetailDTO.LASTFOUND < agentEventDTO.SCANAT)
			{
				threatDetailDTO.LASTFOUND = agentEventDTO.SCANAT;
			}
			// UPDATEDAT takes the server's UTC clock, not the agent's scan time.
			threatDetailDTO.UPDATEDAT = DateTime.UtcNow;

			// The update text comes from the DTO and is passed through FormatSQLString like the
			// insert; the DTO's values, including the resolved THREATID, are bound as parameters.
			connection.Execute(builder.FormatSQLString(threatDetailDTO.UpdateSQL), threatDetailDTO, transaction);
			#endregion Threat Detail

			#region Add Event
			// FOUNDTHREATID starts as the reported threat ID but is replaced by the generated key
			// two steps below. THREATID takes the resolved detail row's ID, which differs from the
			// reported one after a fallback.
			var foundThreatDTO = new FoundThreatDTO()
			{
				ACTIONLOOKUPID = emailAVEventEID.ThreatActionLookupID,
				AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
				FOUNDTHREATID = emailAVEventEID.ThreatID,
				SCANAT = emailAVEventEID.ScanAt,
				THREATID = threatDetailDTO.THREATID
			};

			// The insert and the identity read-back are sent as one batch, so the returned key
			// belongs to this insert on this connection.
			string foundThreatSQL = string.Empty;
			if (builder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
			{
				// On SQL Server the DTO's insert text is used unformatted, and SCOPE_IDENTITY is
				// cast to BIGINT so Dapper can map it to long.
				foundThreatSQL = foundThreatDTO.InsertSQL + Environment.NewLine + "SELECT CAST(SCOPE_IDENTITY() AS BIGINT)";
			}
			else if (builder.GetDatabaseType == DatabaseTypeEnum.SQLite)
			{
				// SQLite needs a statement separator before last_insert_rowid(), hence the
				// semicolon. Any other database type leaves the string empty.
				foundThreatSQL = builder.FormatSQLString(foundThreatDTO.InsertSQL) + ";" + Environment.NewLine +
					"SELECT last_insert_rowid()";
			}

			// FirstOrDefault yields 0 if the batch returns no row; the value becomes the parent
			// key of the trace row.
			foundThreatDTO.FOUNDTHREATID = connection.Query<long>(foundThreatSQL, foundThreatDTO, transaction: transaction).FirstOrDefault();

			// The attachment-name trace uses this fixed lookup ID, which, unlike in the scan and
			// quarantine paths, is not checked against TRACETYPE_LOOKUP.
			int traceTypeID = 200;
			var foundTraceDTO = new FoundTraceDTO()
			{
				DATA = emailAVEventEID.AttachmentName,
				TRACETYPELOOKUPID = traceTypeID,
				FOUNDTHREATID = foundThreatDTO.FOUNDTHREATID,
				SCANAT = emailAVEventEID.ScanAt
			};
			// Writes exactly one trace per email event: the attachment name, stored under the new
			// FOUND_THREAT key.
			connection.Execute(builder.FormatSQLString(foundTraceDTO.InsertSQL), foundTraceDTO, transaction);
			#endregion Add Event
		}

		/// <summary>
		/// Stores a blocked web request as an agent event plus one URL_CONTENT_FILTERING row. No
		/// threat tables are touched and nothing is read back.
		/// </summary>
		public static void AddURLContentFilteringEventInTransaction(this IDbConnectionBuilder builder, URLContentFilteringEventEID urlContentFilteringEvent, IDbTransaction transaction)
		{
			var connection = transaction.Connection;

			#region Variables & Setup

			// SCANAT holds the block time, so the event row and its child share one timestamp.
			var agentEventDTO = new AgentEventDTO()
			{
				AGENTGUID = urlContentFilteringEvent.AgentGUID,
				AGENTEVENTGUID = Hashing.NewGuid,
				EVENTTYPEID = (int)AgentEventTypeEnum.WebFilteringEvent,
				AGENTVERSION = urlContentFilteringEvent.AgentVersion,
				SCANAT = urlContentFilteringEvent.BlockedAt,
				THREATVERSION = urlContentFilteringEvent.ThreatDefVersion,
				USERNAME = urlContentFilteringEvent.UserName,
				REMOTECLIENTADDRESS = urlContentFilteringEvent.RemoteClientAddress
			};

			// AGENTEVENTGUID links this row to the agent event built above.
			var urlContentFilteringEventDTO = new URLContentFilteringEventDTO()
			{
				AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
				URL = urlContentFilteringEvent.URL,
				BLOCKEDBYCATEGORY = urlContentFilteringEvent.BlockedByCategory,
				CATEGORIES = urlContentFilteringEvent.Categories,
				BLOCKEDAT = urlContentFilteringEvent.BlockedAt
			};

			#endregion Variables & Setup

			#region Add Event

			// The parent is written first, then the child that refers to its GUID. Both run in the
			// caller's transaction, so if the second fails, a rollback by the caller leaves
			// neither row.
			connection.Execute(builder.FormatSQLString(agentEventDTO.InsertSQL), agentEventDTO, transaction);
			connection.Execute(builder.FormatSQLString(urlContentFilteringEventDTO.InsertSQL), urlContentFilteringEventDTO, transaction);

			#endregion Add Event
		}

		/// <summary>
		/// Stores an active protection event and returns the generated APEVENTID, which is 0 if the
		/// identity read-back returns no row. Besides the AP row, it updates the threat counters
		/// and writes one FOUND_THREAT row and one FOUND_TRACE row.
		/// </summary>
		public static long AddAPEventInTransaction(this IDbConnectionBuilder builder, APEventEID aPEventEID, IDbTransaction transaction)
		{
			var connection = transaction.Connection;

			// One UTC timestamp is taken up front so that every UPDATEDAT written by this call
			// matches.
			var now = DateTime.UtcNow;

			var agentEventDTO = new AgentEventDTO()
			{
				AGENTEVENTGUID = Hashing.NewGuid,
				AGENTGUID = aPEventEID.AgentGuid,
				EVENTTYPEID = (int)AgentEventTypeEnum.ActiveProtection,
				AGENTVERSION = aPEventEID.AgentVersion,
				SCANAT = aPEventEID.ScanAt,
				THREATVERSION = aPEventEID.ThreatDefVersion,
				USERNAME = aPEventEID.UserName,
				REMOTECLIENTADDRESS = aPEventEID.RemoteClientAddress
			};

			// EVENTXML and the lookup IDs are copied from the event as given; none are checked
			// here.
			var aPEventDTO = new ApEventDTO()
			{
				AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
				APAUTHORITYLOOKUPID = aPEventEID.APAuthorityLookupID,
				APEVENTTYPELOOKUPID = aPEventEID.APEventTypeLookupID,
				APKNOWNASLOOKUPID = aPEventEID.APKnownAsLookupID,
				APMONITORLOOKUPID = aPEventEID.APMonitorLookupID,
				APMONITORTYPELOOKUPID = aPEventEID.APMonitorTypeLookupID,
				EVENTXML = aPEventEID.EventXML,
				SCANAT = aPEventEID.ScanAt
			};

			// Prepared before any write so the same text serves both the direct lookup and the
			// fallback lookup.
			var threatDetailSQL = builder.FormatSQLString("SELECT * FROM ZENVIVIO.THREAT_DETAIL WHERE THREATID = @ID");

			connection.Execute(builder.FormatSQLString(agentEventDTO.InsertSQL), agentEventDTO, transaction);

			#region Threat Detail
			// Resolves the threat as the email path does: the reported ID first, then the fallback
			// detail row if none is found. The fallback row must exist.
			var threatDetailDTO = connection.Query<ThreatDetailDTO>(threatDetailSQL, new { ID = aPEventEID.ThreatID },
					transaction: transaction).FirstOrDefault();

			//Update the threat detail
			if (threatDetailDTO == null)
			{
				//Unknown threat, fall back to the generic virus
				threatDetailDTO = connection.Query<ThreatDetailDTO>(threatDetailSQL, new { ID = 44239 }, transaction: transaction).FirstOrDefault();
			}
			//Update the agent count
			threatDetailDTO.AGENTCOUNT += 1;
			// Only a later scan time advances LASTFOUND; for example, a stored value one hour
			// after SCANAT is kept.
			if (threatDetailDTO.LASTFOUND < agentEventDTO.SCANAT)
			{
				threatDetailDTO.LASTFOUND = agentEventDTO.SCANAT;
			}
			// Uses the timestamp captured at the start, not a fresh clock read.
			threatDetailDTO.UPDATEDAT = now;

			//Update threat details in case the threat count goes up
			connection.Execute(builder.FormatSQLString(threatDetailDTO.UpdateSQL), threatDetailDTO, transaction);
			#endregion Threat Detail

			#region Add Event
			// The AP insert uses the same split by database as the found-threat insert: raw
			// InsertSQL plus SCOPE_IDENTITY on SQL Server, and formatted InsertSQL plus
			// last_insert_rowid() on SQLite.
			string threatTransformerSQL = string.Empty;
			if (builder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
			{
				threatTransformerSQL = aPEventDTO.InsertSQL + Environment.NewLine +
					"SELECT CAST(SCOPE_IDENTITY() AS BIGINT)";
			}
			else if (builder.GetDatabaseType == DatabaseTypeEnum.SQLite)
			{
				threatTransformerSQL = builder.FormatSQLString(aPEventDTO.InsertSQL) + ";" + Environment.NewLine +
					"SELECT last_insert_rowid()";
			}

			// The returned key is stored on the DTO and becomes the method's return value.
			aPEventDTO.APEVENTID = connection.Query<long>(threatTransformerSQL, aPEventDTO, transaction: transaction).FirstOrDefault();

			// FOUNDTHREATID is left unset here; the database generates it and the query below
			// reads it back.
			var foundThreatDTO = new FoundThreatDTO()
			{
				AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
				ACTIONLOOKUPID = aPEventEID.ThreatActionID,
				SCANAT = aPEventEID.ScanAt,
				THREATID = threatDetailDTO.THREATID
			};

			//Update the threat relevant ids
			string foundThreatSQL = string.Empty;
			if (builder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
			{
				foundThreatSQL = foundThreatDTO.InsertSQL + Environment.NewLine + "SELECT CAST(SCOPE_IDENTITY() AS BIGINT)";
			}
			else if (builder.GetDatabaseType == DatabaseTypeEnum.SQLite)
			{
				foundThreatSQL = builder.FormatSQLString(foundThreatDTO.InsertSQL) + ";" + Environment.NewLine +
					"SELECT last_insert_rowid()";
			}

			// The key read back here ties the single trace row to this threat.
			foundThreatDTO.FOUNDTHREATID = connection.Query<long>(foundThreatSQL, foundThreatDTO, transaction: transaction).FirstOrDefault();

			//Legacy one trace per threat determination
			var foundTraceDTO = new FoundTraceDTO()
			{
				TRACETYPELOOKUPID = aPEventEID.TraceTypeID,
				FOUNDTHREATID = foundThreatDTO.FOUNDTHREATID,
				SCANAT = aPEventEID.ScanAt,
				DATA = aPEventEID.TraceData
			};
			// TraceTypeID and TraceData are taken from the event unchanged, with no check against
			// the lookup table.
			connection.Execute(builder.FormatSQLString(foundTraceDTO.InsertSQL), foundTraceDTO, transaction);

			// Reached only after every insert in this call has run; an earlier database error
			// throws before this point.
			return aPEventDTO.APEVENTID;
			#endregion Add Event
		}

		/// <summary>
		/// Stores a completed scan in three steps. It moves the agent's last-scan time forward,
		/// then writes the agent event and a SCAN summary row. Then, for each reported threat, it
		/// updates the detail counters and inserts a FOUND_THREAT row plus one FOUND_TRACE row per
		/// trace.
		/// </summary>
		public static void AddScanEventInTransaction(this IDbConnectionBuilder builder, ScanEventEID scanEventEID, IDbTransaction transaction)
		{
			var connection = transaction.Connection;

			// First() requires the agent to exist already; if no AGENT row has this GUID, it
			// throws InvalidOperationException before anything is written.
			var agent = connection.Query<Enterprise.Arsenal.Agent.AgentData>(builder.FormatSQLString("SELECT * FROM ZENVIVIO.AGENT WHERE AGENTGUID = @AGENTGUID"),
				new { AGENTGUID = scanEventEID.AgentGuid }, transaction: transaction).First();

			// EVENTTYPEID comes from the event itself, not from a fixed enum value as in the email
			// and AP paths.
			var agentEventDTO = new AgentEventDTO()
			{
				AGENTGUID = scanEventEID.AgentGuid,
				AGENTEVENTGUID = Hashing.NewGuid,
				EVENTTYPEID = scanEventEID.EventTypeLookupID,
				AGENTVERSION = scanEventEID.AgentVersion,
				SCANAT = scanEventEID.ScanAt,
				THREATVERSION = scanEventEID.ThreatDefVersion,
				USERNAME = scanEventEID.UserName,
				REMOTECLIENTADDRESS = scanEventEID.RemoteClientAddress
			};

			// The agent row is rewritten only when this scan is newer; an older scan that arrives
			// late leaves LASTSCANCOMPLETEAT and UPDATEDAT untouched.
			if (agent.LASTSCANCOMPLETEAT < scanEventEID.ScanAt)
			{
				agent.LASTSCANCOMPLETEAT = scanEventEID.ScanAt;
				agent.UPDATEDAT = DateTime.UtcNow;
				// Execute returns the number of affected rows. Zero means the update matched no
				// row, and the exception then leaves the rollback to the caller.
				if (connection.Execute(builder.FormatSQLString(agent.UpdateSQL), agent, transaction) == 0)
				{
					throw new Exception(String.Format("Unable to update agent {0}", agent.AGENTGUID));
				}
			}

			// Written after the agent update, so an agent that cannot be updated stops the call
			// before any event row exists.
			connection.Execute(builder.FormatSQLString(agentEventDTO.InsertSQL), agentEventDTO, transaction);

			// The summary copies the scan counters one to one; no totals are derived here.
			var scanDTO = new ScanDTO()
			{
				AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
				DELETED = scanEventEID.Deleted,
				FOUNDARCHIVES = scanEventEID.FoundArchives,
				FOUNDCOOKIES = scanEventEID.FoundCookies,
				FOUNDFILES = scanEventEID.FoundFiles,
				FOUNDMEM = scanEventEID.FoundMem,
				FOUNDREG = scanEventEID.FoundReg,
				FOUNDROOTKITS = scanEventEID.FoundRootkits,
				FOUNDTHREATS = scanEventEID.FoundThreats,
				IGNORED = scanEventEID.Ignored,
				QUARANTINED = scanEventEID.Quarantined,
				REPORTONLY = scanEventEID.ReportOnly,
				SCANAT = scanEventEID.ScanAt,
				SCANELAPSE = scanEventEID.ScanElapse,
				SCANNEDARCHIVES = scanEventEID.ScannedArchives,
				SCANNEDCOOKIES = scanEventEID.ScannedCookies,
				SCANNEDFILES = scanEventEID.ScannedFiles,
				SCANNEDMEM = scanEventEID.ScannedMem,
				SCANNEDREG = scanEventEID.ScannedReg,
				SCANNEDROOTKITS = scanEventEID.ScannedRootkits
			};
			connection.Execute(builder.FormatSQLString(scanDTO.InsertSQL), scanDTO, transaction);

			// Every statement used inside the loop is prepared once here, so each threat only
			// needs its parameters bound.
			var threatDetailSQL = builder.FormatSQLString("SELECT * FROM ZENVIVIO.THREAT_DETAIL WHERE THREATID = @ID");
			var foundThreatSQL = string.Empty;
			// This path uses inline INSERT text instead of the DTO's InsertSQL, and on both
			// databases it goes through FormatSQLString before the identity query is appended.
			if (builder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
			{
				foundThreatSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.FOUND_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,ACTIONLOOKUPID
           ,SCANAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@ACTIONLOOKUPID
           ,@SCANAT)") + Environment.NewLine + "SELECT CAST(SCOPE_IDENTITY() AS BIGINT)";
			}
			else if (builder.GetDatabaseType == DatabaseTypeEnum.SQLite)
			{
				foundThreatSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.FOUND_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,ACTIONLOOKUPID
           ,SCANAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@ACTIONLOOKUPID
           ,@SCANAT)") + ";" + Environment.NewLine +
					"SELECT last_insert_rowid()";
			}
			// The FOUND_TRACE insert has no identity read-back, because no trace key is needed
			// later.
			var foundTraceSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.FOUND_TRACE
           (FOUNDTHREATID
           ,TRACETYPELOOKUPID
           ,DATA
           ,SCANAT)
     VALUES
           (@FOUNDTHREATID
           ,@TRACETYPELOOKUPID
           ,@DATA
           ,@SCANAT)");

			// The whole trace type lookup table is loaded once per scan and kept in memory for the
			// membership checks below.
			var traceList = connection.Query<TraceTypeLookupDTO>(builder.FormatSQLString("SELECT * FROM ZENVIVIO.TRACETYPE_LOOKUP"), transaction: transaction).ToList();

			// With an empty ScanThreats list, only the agent update, the agent event and the SCAN
			// row are written.
			foreach (var threat in scanEventEID.ScanThreats)
			{
				#region Add the threat to the database

				#region THREAT_DETAIL
				// Each threat is resolved separately, so a threat that appears twice in the list
				// is counted twice.
				var threatDetailDTO = connection.Query<ThreatDetailDTO>(threatDetailSQL, new { ID = threat.ThreatID },
					transaction: transaction).FirstOrDefault();
				if (threatDetailDTO == null)
				{
					//There is a possibility due to race conditions that the threatDetailDTO can not found due to lack of synchronization.
					//If it happens, just use to generic virus
					threatDetailDTO = connection.Query<ThreatDetailDTO>(threatDetailSQL, new { ID = 44239 },
						transaction: transaction).FirstOrDefault();
				}

				// Unlike the email and AP paths, this loop does not set UPDATEDAT, so it stays as
				// loaded.
				threatDetailDTO.AGENTCOUNT += 1;
				// Compares against the scan time of the whole event, because the threats here
				// carry no time of their own.
				if (threatDetailDTO.LASTFOUND < scanEventEID.ScanAt)
				{
					threatDetailDTO.LASTFOUND = scanEventEID.ScanAt;
				}

				connection.Execute(builder.FormatSQLString(threatDetailDTO.UpdateSQL), threatDetailDTO, transaction);
				#endregion THREAT_DETAIL

				// ACTIONLOOKUPID is set per threat, while SCANAT and the event GUID are shared by
				// all threats of the scan.
				var foundThreatDTO = new FoundThreatDTO()
				{
					AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
					THREATID = threatDetailDTO.THREATID,
					ACTIONLOOKUPID = threat.ThreatActionID,
					SCANAT = scanEventEID.ScanAt
				};
				// The generated key is kept in a local and used only as the parent of this
				// threat's traces.
				var foundThreatID = connection.Query<long>(foundThreatSQL, foundThreatDTO, transaction: transaction).FirstOrDefault();

				foreach (var trace in threat.ScanTraces)
				{
					// A trace type missing from TRACETYPE_LOOKUP is stored as
					// TraceTypesEnum.Unknown. For example, with lookup IDs 1, 2 and 3, a trace
					// with TypeID 9 is saved as Unknown, while TypeID 2 is kept.
					var traceTypeID = traceList.Any(tt => tt.TRACETYPELOOKUPID == trace.TypeID) ? trace.TypeID : (int)TraceTypesEnum.Unknown;

					var foundTraceDTO = new FoundTraceDTO()
					{
						FOUNDTHREATID = foundThreatID,
						DATA = trace.Data,
						SCANAT = scanEventEID.ScanAt,
						TRACETYPELOOKUPID = traceTypeID
					};

					// The SQL was already formatted before the loop, so it is executed directly.
					connection.Execute(foundTraceSQL, foundTraceDTO, transaction);
				}

				#endregion Add the threat to the database
			}
		}

		/// <summary>
		/// Stores a batch of device control events, each as its own agent event plus one
		/// DEVICE_CONTROL_EVENT row. An empty list writes nothing.
		/// </summary>
		public static void AddDeviceControlEventsInTransaction(this IDbConnectionBuilder builder, List<DeviceControlEventEID> deviceControlEvents, IDbTransaction transaction)
		{
			var connection = transaction.Connection;
			// Every item gets its own GUID, so events in the batch never share a parent row.
			foreach (var deviceEvent in deviceControlEvents)
			{
				var agentEventDTO = new AgentEventDTO()
				{
					AGENTGUID = deviceEvent.AgentGuid,
					AGENTEVENTGUID = Hashing.NewGuid,
					EVENTTYPEID = (int)AgentEventTypeEnum.DeviceControl,//Device Control
					AGENTVERSION = deviceEvent.AgentVersion,
					SCANAT = deviceEvent.ScanAt,
					THREATVERSION = deviceEvent.ThreatDefVersion,
					USERNAME = deviceEvent.UserName,
					REMOTECLIENTADDRESS = deviceEvent.RemoteClientAddress
				};

				// USERNAME is written both to the agent event and to this row.
				var deviceControlEventDTO = new DeviceControlEventDTO()
				{
					AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
					SCANAT = deviceEvent.ScanAt,
					EVENTTYPE = deviceEvent.EventType,
					USERNAME = deviceEvent.UserName,
					USERSID = deviceEvent.UserSid,
					DEVICENAME = deviceEvent.DeviceName,
					DEVICETYPE = deviceEvent.DeviceType,
					UNIQUEID = deviceEvent.UniqueID,
					MODELID = deviceEvent.ModelID,
					OTHER = deviceEvent.Other,
					STRONGID = deviceEvent.StrongID
				};

				// Each item writes its parent and then its child, all inside one transaction, so
				// the whole batch commits or rolls back together at the caller.
				connection.Execute(builder.FormatSQLString(agentEventDTO.InsertSQL), agentEventDTO, transaction);
				connection.Execute(builder.FormatSQLString(deviceControlEventDTO.InsertSQL), deviceControlEventDTO, transaction);
			}
		}

		/// <summary>
		/// Stores firewall and protection statistics: one agent event, whose GUID is shared by rows
		/// in five statistics tables, with one row per hourly entry in each list.
		/// </summary>
		public static void AddFirewallEventInTransaction(this IDbConnectionBuilder builder, FirewallEventEID firewallEventEID, IDbTransaction transaction)
		{
			var connection = transaction.Connection;

			// SCANAT takes the event's StatisticsDate untruncated, whereas the child rows below
			// keep only the date part of their own dates.
			var agentEventDTO = new AgentEventDTO()
			{
				AGENTGUID = firewallEventEID.AgentGuid,
				AGENTEVENTGUID = Hashing.NewGuid,
				EVENTTYPEID = firewallEventEID.EventTypeLookupID,
				AGENTVERSION = firewallEventEID.AgentVersion,
				SCANAT = firewallEventEID.StatisticsDate,
				THREATVERSION = firewallEventEID.ThreatDefVersion,
				USERNAME = firewallEventEID.UserName,
				REMOTECLIENTADDRESS = firewallEventEID.RemoteClientAddress
			};

			connection.Execute(builder.FormatSQLString(agentEventDTO.InsertSQL), agentEventDTO, transaction);

			#region FW_FILTER_STATS Add
			// Each statistics table's insert text is formatted once and then reused for every hour
			// in its list.
			var firewallFilterStatsSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.FW_FILTER_STATS
           (AGENTEVENTGUID
           ,STATISTICSDATE
           ,HOUR
           ,BLOCKEDBYFILTERRULES
           ,BLOCKEDBYNETWORKRULES
           ,BLOCKEDBYAPPLICATIONRULES)
     VALUES
           (@AGENTEVENTGUID
           ,@STATISTICSDATE
           ,@HOUR
           ,@BLOCKEDBYFILTERRULES
           ,@BLOCKEDBYNETWORKRULES
           ,@BLOCKEDBYAPPLICATIONRULES)");

			// Any of the lists may be empty, in which case that table gets no rows for this event.
			foreach (var eventStat in firewallEventEID.FirewallFilterStats)
			{
				// STATISTICSDATE uses the filter-specific date truncated by .Date, so a value at
				// 14:30 is stored as midnight of the same day; the hour is kept in HOUR.
				var filterStatsDTO = new FirewallFilterStatsDTO()
				{
					AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
					STATISTICSDATE = firewallEventEID.FilterStatisticsDate.Date,
					HOUR = eventStat.Hour,
					BLOCKEDBYFILTERRULES = eventStat.BlockedByFiltersRules,
					BLOCKEDBYNETWORKRULES = eventStat.BlockedByNetworkRules,
					BLOCKEDBYAPPLICATIONRULES = eventStat.BlockedByApplicationRules
				};
				connection.Execute(firewallFilterStatsSQL, filterStatsDTO, transaction);
			}
			#endregion FW_FILTER_STATS Add



			#region HIPS_STATS Add
			// HIPS rows follow the same pattern, dated by their own field, HIPSStatisticsDate.
			var firewallHipsStatsSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.HIPS_STATS
           (AGENTEVENTGUID
           ,STATISTICSDATE
           ,HOUR
           ,CODEINJECTIONATTEMPTS
           ,PROCESSTERMINATIONATTEMPTS)
     VALUES
           (@AGENTEVENTGUID
           ,@STATISTICSDATE
           ,@HOUR
           ,@CODEINJECTIONATTEMPTS
           ,@PROCESSTERMINATIONATTEMPTS)");

			foreach (var eventStat in firewallEventEID.FirewallHIPSStats)
			{
				// The date is truncated to midnight exactly as for the filter stats, and HOUR
				// comes from each entry.
				var hipsStatsDTO = new HIPSStatsDTO()
				{
					AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
					STATISTICSDATE = firewallEventEID.HIPSStatisticsDate.Date,
					HOUR = eventStat.Hour,
					CODEINJECTIONATTEMPTS = eventStat.CodeInjectionAttempts,
					PROCESSTERMINATIONATTEMPTS = eventStat.ProcessTerminationAttempts
				};
				connection.Execute(firewallHipsStatsSQL, hipsStatsDTO, transaction);
			}
			#endregion HIPS_STATS Add

			#region FW_IDS_STATS Add
			// Stores intrusion counts split by severity, plus port scans, dated by
			// IDSStatisticsDate.
			var firewallIdsStatsSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.FW_IDS_STATS
           (AGENTEVENTGUID
           ,STATISTICSDATE
           ,HOUR
           ,HIGHINTRUSIONS
           ,LOWINTRUSIONS
           ,MEDIUMINTRUSIONS
           ,PORTSCANINTRUSIONS)
     VALUES
           (@AGENTEVENTGUID
           ,@STATISTICSDATE
           ,@HOUR
           ,@HIGHINTRUSIONS
           ,@LOWINTRUSIONS
           ,@MEDIUMINTRUSIONS
           ,@PORTSCANINTRUSIONS)");

			foreach (var eventStat in firewallEventEID.FirewallIDSStats)
			{
				// The initializer lists the properties in a different order from the SQL columns.
				// Dapper binds by parameter name, so only the names must match.
				var idsStatsDTO = new FirewallIDSStatsDTO()
				{
					AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
					STATISTICSDATE = firewallEventEID.IDSStatisticsDate.Date,
					HOUR = eventStat.Hour,
					HIGHINTRUSIONS = eventStat.HighIntrusions,
					MEDIUMINTRUSIONS = eventStat.MediumIntrusions,
					LOWINTRUSIONS = eventStat.LowIntrusions,
					PORTSCANINTRUSIONS = eventStat.PortScanIntrusions
				};
				connection.Execute(firewallIdsStatsSQL, idsStatsDTO, transaction);
			}
			#endregion FW_IDS_STATS Add


			#region FW_NETWORK_STATS Add
			// Stores byte and packet counters for each protocol family and direction, one row per
			// hourly entry.
			var firewallNetworkStatsSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.FW_NETWORK_STATS
           (AGENTEVENTGUID
           ,STATISTICSDATE
           ,HOUR
           ,ARPINBYTES
           ,ARPINPACKETS
           ,ARPOUTBYTES
           ,ARPOUTPACKETS
           ,ICMPINBYTES
           ,ICMPINPACKETS
           ,ICMPOUTBYTES
           ,ICMPOUTPACKETS
           ,UDPINBYTES
           ,UDPINPACKETS
           ,UDPOUTBYTES
           ,UDPOUTPACKETS
           ,TCPINBYTES
           ,TCPINPACKETS
           ,TCPOUTBYTES
           ,TCPOUTPACKETS
           ,OTHERINBYTES
           ,OTHERINPACKETS
           ,OTHEROUTBYTES
           ,OTHEROUTPACKETS)
     VALUES
           (@AGENTEVENTGUID
           ,@STATISTICSDATE
           ,@HOUR
           ,@ARPINBYTES
           ,@ARPINPACKETS
           ,@ARPOUTBYTES
           ,@ARPOUTPACKETS
           ,@ICMPINBYTES
           ,@ICMPINPACKETS
           ,@ICMPOUTBYTES
           ,@ICMPOUTPACKETS
           ,@UDPINBYTES
           ,@UDPINPACKETS
           ,@UDPOUTBYTES
           ,@UDPOUTPACKETS
           ,@TCPINBYTES
           ,@TCPINPACKETS
           ,@TCPOUTBYTES
           ,@TCPOUTPACKETS
           ,@OTHERINBYTES
           ,@OTHERINPACKETS
           ,@OTHEROUTBYTES
           ,@OTHEROUTPACKETS)");

			foreach (var eventStat in firewallEventEID.FirewallNetworkStats)
			{
				// Each property here must keep the same name as its @ parameter in the statement
				// above for Dapper to bind it.
				var networkStatsDTO = new FirewallNetworkStatsDTO()
				{
					AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
					STATISTICSDATE = firewallEventEID.NetworkStatisticsDate.Date,
					HOUR = eventStat.Hour,
					ARPINBYTES = eventStat.ArpInBytes,
					ARPINPACKETS = eventStat.ArpInPackets,
					ARPOUTBYTES = eventStat.ArpOutBytes,
					ARPOUTPACKETS = eventStat.ArpOutPackets,
					ICMPINBYTES = eventStat.IcmpInBytes,
					ICMPINPACKETS = eventStat.IcmpInPackets,
					ICMPOUTBYTES = eventStat.IcmpOutBytes,
					ICMPOUTPACKETS = eventStat.IcmpOutPackets,
					UDPINBYTES = eventStat.UdpInBytes,
					UDPINPACKETS = eventStat.UdpInPackets,
					UDPOUTBYTES = eventStat.UdpOutBytes,
					UDPOUTPACKETS = eventStat.UdpOutPackets,
					TCPINBYTES = eventStat.TcpInBytes,
					TCPINPACKETS = eventStat.TcpInPackets,
					TCPOUTBYTES = eventStat.TcpOutBytes,
					TCPOUTPACKETS = eventStat.TcpOutPackets,
					OTHERINBYTES = eventStat.OtherInBytes,
					OTHERINPACKETS = eventStat.OtherInPackets,
					OTHEROUTBYTES = eventStat.OtherOutBytes,
					OTHEROUTPACKETS = eventStat.OtherOutPackets
				};
				connection.Execute(firewallNetworkStatsSQL, networkStatsDTO, transaction);
			}
			#endregion FW_NETWORK_STATS Add

			#region FW_WEBFILTER_STATS Add
			// Stores web filter counters per hour, dated by WebFilterStatisticsDate.
			var firewallWebfilterStatsSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.FW_WEBFILTER_STATS
           (AGENTEVENTGUID
           ,STATISTICSDATE
           ,HOUR
           ,COOKIESPERMANENT
           ,COOKIESSESSION
           ,COOKIES3RDPARTY
           ,ADVERTISEMENTS
           ,POPUPS
           ,PRIVATEINFOS
           ,REFERERS
           ,JAVASCRIPT
           ,VBSCRIPT
           ,ACTIVEX)
     VALUES
           (@AGENTEVENTGUID
           ,@STATISTICSDATE
           ,@HOUR
           ,@COOKIESPERMANENT
           ,@COOKIESSESSION
           ,@COOKIES3RDPARTY
           ,@ADVERTISEMENTS
           ,@POPUPS
           ,@PRIVATEINFOS
           ,@REFERERS
           ,@JAVASCRIPT
           ,@VBSCRIPT
           ,@ACTIVEX)");

			foreach (var eventStat in firewallEventEID.FirewallWebFilterStats)
			{
				// Follows the same binding rule: property names must match the @ names in the
				// statement.
				var webfilterStatsDTO = new FirewallWebfilterStatsDTO()
				{
					AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
					STATISTICSDATE = firewallEventEID.WebFilterStatisticsDate.Date,
					HOUR = eventStat.Hour,
					COOKIESPERMANENT = eventStat.CookiesPermanent,
					COOKIESSESSION = eventStat.CookiesSession,
					COOKIES3RDPARTY = eventStat.Cookies3rdParty,
					ADVERTISEMENTS = eventStat.Advertisements,
					POPUPS = eventStat.Popups,
					PRIVATEINFOS = eventStat.PrivateInfos,
					REFERERS = eventStat.Referers,
					JAVASCRIPT = eventStat.JavaScript,
					VBSCRIPT = eventStat.VbScript,
					ACTIVEX = eventStat.ActiveX
				};
				connection.Execute(firewallWebfilterStatsSQL, webfilterStatsDTO, transaction);
			}
			#endregion FW_WEBFILTER_STATS Add
		}

		/// <summary>
		/// Stores quarantined threats: one agent event, then for each threat a detail counter
		/// update, a QUARANTINED_THREAT row with a generated key, and one QUARANTINED_TRACE row per
		/// trace.
		/// </summary>
		public static void AddQuarantinedThreatInTransaction(this IDbConnectionBuilder builder,
			QuarantinedThreatEventEID quarantinedThreatEventEID, IDbTransaction transaction)
		{
			var connection = transaction.Connection;

			// One UTC timestamp serves every UPDATEDAT and CREATEDAT written by this call.
			var now = DateTime.UtcNow;

			var agentEventDTO = new AgentEventDTO()
			{
				AGENTEVENTGUID = Hashing.NewGuid,
				AGENTGUID = quarantinedThreatEventEID.AgentGuid,
				EVENTTYPEID = quarantinedThreatEventEID.EventTypeLookupID,
				AGENTVERSION = quarantinedThreatEventEID.AgentVersion,
				SCANAT = quarantinedThreatEventEID.ScanAt,
				THREATVERSION = quarantinedThreatEventEID.ThreatDefVersion,
				USERNAME = quarantinedThreatEventEID.UserName,
				REMOTECLIENTADDRESS = quarantinedThreatEventEID.RemoteClientAddress
			};

			// Written first because each quarantined threat row carries its GUID.
			connection.Execute(builder.FormatSQLString(agentEventDTO.InsertSQL), agentEventDTO, transaction);

			var threatDetailSQL = builder.FormatSQLString("SELECT * FROM ZENVIVIO.THREAT_DETAIL WHERE THREATID = @ID");
			// This hand-written UPDATE sets name, category, level, count and last-found, keyed by
			// THREATID. UPDATEDAT is not among its columns, so the value assigned to the DTO below
			// is not written by this statement.
			var threatUpdateSQL = builder.FormatSQLString(@"UPDATE ZENVIVIO.THREAT_DETAIL
			SET THREATNAME = @THREATNAME
			,CATEGORYID = @CATEGORYID
			,THREATLEVEL = @THREATLEVEL
			,AGENTCOUNT = @AGENTCOUNT
			,LASTFOUND = @LASTFOUND
			WHERE THREATID = @THREATID");

			var quarantineEventSQL = string.Empty;
			if (builder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
			{
				// On SQL Server this text is not passed through FormatSQLString, while the SQLite
				// branch is formatted.
				quarantineEventSQL = @"INSERT INTO ZENVIVIO.QUARANTINED_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,QUARANTINEID
           ,ITEMSTATUSID
           ,SCANAT
           ,UPDATEDAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@QUARANTINEID
           ,@ITEMSTATUSID
           ,@SCANAT
           ,@UPDATEDAT)" + Environment.NewLine + "SELECT CAST(SCOPE_IDENTITY() AS BIGINT)";
			}
			else if (builder.GetDatabaseType == DatabaseTypeEnum.SQLite)
			{
				quarantineEventSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.QUARANTINED_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,QUARANTINEID
           ,ITEMSTATUSID
           ,SCANAT
           ,UPDATEDAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@QUARANTINEID
           ,@ITEMSTATUSID
           ,@SCANAT
           ,@UPDATEDAT)") + ";" + Environment.NewLine +
					"SELECT last_insert_rowid()";
			}
			// Trace inserts have no identity read-back, because nothing later needs their keys.
			var quarantineTraceSQL = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.QUARANTINED_TRACE
           (QUARANTINEDTHREATID
           ,TRACETYPELOOKUPID
           ,DATA
           ,SCANAT)
     VALUES
           (@QUARANTINEDTHREATID
           ,@TRACETYPELOOKUPID
           ,@DATA
           ,@SCANAT)");

			// Loaded once per call for the trace type membership checks inside the loop.
			var traceList = connection.Query<TraceTypeLookupDTO>(builder.FormatSQLString("SELECT * FROM ZENVIVIO.TRACETYPE_LOOKUP"), transaction: transaction).ToList();

			// With an empty QuarantinedThreats list, only the agent event row is written.
			foreach (var threat in quarantinedThreatEventEID.QuarantinedThreats)
			{
				#region Add the threat to the database

				#region THREAT_DETAIL
				var threatDetailDTO = connection.Query<ThreatDetailDTO>(threatDetailSQL, new { ID = threat.ThreatID },
					transaction: transaction).FirstOrDefault();
				// Uses the same fallback as the other paths; the fallback detail row must exist
				// for the increment below.
				if (threatDetailDTO == null)
				{
					//There is a possibility due to race conditions that the threatDetailDTO can not found due to lack of synchronization.
					//If it happens, just use to generic virus
					threatDetailDTO = connection.Query<ThreatDetailDTO>(threatDetailSQL, new { ID = 44239 },
						transaction: transaction).FirstOrDefault();
				}

				threatDetailDTO.AGENTCOUNT += 1;
				// Compares against the agent event's SCANAT, which is the event's ScanAt, so every
				// threat in one call uses the same time.
				if (threatDetailDTO.LASTFOUND < agentEventDTO.SCANAT)
				{
					threatDetailDTO.LASTFOUND = agentEventDTO.SCANAT;
				}
				threatDetailDTO.UPDATEDAT = now;

				connection.Execute(threatUpdateSQL, threatDetailDTO, transaction);
				#endregion THREAT_DETAIL

				// ITEMSTATUSID is the integer value of the threat's ItemStatus enum.
				var quarantinedThreatDTO = new QuarantinedThreatDTO()
				{
					ITEMSTATUSID = (int)threat.ItemStatus,
					QUARANTINEID = threat.QuarantineID,
					SCANAT = quarantinedThreatEventEID.ScanAt,
					THREATID = threatDetailDTO.THREATID,
					AGENTEVENTGUID = agentEventDTO.AGENTEVENTGUID,
					UPDATEDAT = now
				};
				// The generated key becomes the parent ID of every trace of this threat; it is 0
				// if the batch returns no row.
				quarantinedThreatDTO.QUARANTINEDTHREATID = connection.Query<long>(quarantineEventSQL, quarantinedThreatDTO, transaction: transaction).FirstOrDefault();

				foreach (var trace in threat.QuarantinedTraces)
				{
					// A trace type missing from TRACETYPE_LOOKUP is stored as
					// TraceTypesEnum.Unknown, as in the scan path.
					var traceTypeID = traceList.Any(tt => tt.TRACETYPELOOKUPID == trace.TypeID) ? trace.TypeID : (int)TraceTypesEnum.Unknown;

					var quarantinedTraceDTO = new QuarantinedTraceDTO()
					{
						DATA = trace.Data,
						SCANAT = quarantinedThreatEventEID.ScanAt,
						TRACETYPELOOKUPID = traceTypeID,
						CREATEDAT = now,
						UPDATEDAT = now,
						QUARANTINEDTHREATID = quarantinedThreatDTO.QUARANTINEDTHREATID
					};

					// The statement was formatted before the loop, so it runs unchanged for each
					// trace.
					connection.Execute(quarantineTraceSQL, quarantinedTraceDTO, transaction);
				}

				#endregion Add the threat to the database
			}

		}
	}
}
