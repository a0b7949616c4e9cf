/*
 * Maps one row of ZENVIVIO.FW_NETWORK_STATS: traffic counters for one agent event, date and hour.
 * The counters are split into ARP, ICMP, UDP, TCP and OTHER, and each protocol has inbound and
 * outbound bytes and packets, which makes 20 counter columns. INSERT_SQL and UPDATE_SQL are
 * exposed through the InsertSQL and UpdateSQL overrides, and TableName and PrimaryKeyField give
 * the table and the FWNETOWRKSTATSID key. Adding a counter means adding a property plus a matching
 * column and parameter in both statements.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class FirewallNetworkStatsDTO : BaseDatabaseType
    {
        #region SQL Statements

        /// <summary>
        /// Lists 23 columns: AGENTEVENTGUID, STATISTICSDATE, HOUR and the 20 counters. The key
        /// column FWNETOWRKSTATSID is absent, so inserting never sets it from the property.
        /// </summary>
        public const string INSERT_SQL =
        #region Insert SQL
 @"INSERT INTO ZENVIVIO.FW_NETWORK_STATS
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
           ,@OTHEROUTPACKETS)";
        #endregion

        /// <summary>
        /// Rewrites all 23 non-key columns of the one row whose FWNETOWRKSTATSID equals the
        /// property. A zero or unknown key matches no row, so nothing is changed.
        /// </summary>
        public const string UPDATE_SQL =
        #region Update SQL
 @"UPDATE ZENVIVIO.FW_NETWORK_STATS
		   SET AGENTEVENTGUID = @AGENTEVENTGUID
			,STATISTICSDATE = @STATISTICSDATE
			  ,HOUR = @HOUR
			  ,ARPINBYTES = @ARPINBYTES
			  ,ARPINPACKETS = @ARPINPACKETS
			  ,ARPOUTBYTES = @ARPOUTBYTES
			  ,ARPOUTPACKETS = @ARPOUTPACKETS
			  ,ICMPINBYTES = @ICMPINBYTES
			  ,ICMPINPACKETS = @ICMPINPACKETS
			  ,ICMPOUTBYTES = @ICMPOUTBYTES
			  ,ICMPOUTPACKETS = @ICMPOUTPACKETS
			  ,UDPINBYTES = @UDPINBYTES
			  ,UDPINPACKETS = @UDPINPACKETS
			  ,UDPOUTBYTES = @UDPOUTBYTES
			  ,UDPOUTPACKETS = @UDPOUTPACKETS
			  ,TCPINBYTES = @TCPINBYTES
			  ,TCPINPACKETS = @TCPINPACKETS
			  ,TCPOUTBYTES = @TCPOUTBYTES
			  ,TCPOUTPACKETS = @TCPOUTPACKETS
			  ,OTHERINBYTES = @OTHERINBYTES
			  ,OTHERINPACKETS = @OTHERINPACKETS
			  ,OTHEROUTBYTES = @OTHEROUTBYTES
			  ,OTHEROUTPACKETS = @OTHEROUTPACKETS
			WHERE FWNETOWRKSTATSID = @FWNETOWRKSTATSID";
        #endregion

        #endregion

        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion

        #region Class Properties

        /// <summary>
        /// The same spelling is used by the column, the parameter, this property and
        /// PrimaryKeyField, so renaming it means changing all four together.
        /// </summary>
        public long FWNETOWRKSTATSID { get; set; }
        public string AGENTEVENTGUID { get; set; }
        public DateTime STATISTICSDATE { get; set; }
        /// <summary>
        /// Stored as int, whereas the traffic counters below are long.
        /// </summary>
        public int HOUR { get; set; }
        /// <summary>
        /// Each counter is a 64-bit long, unlike the int counters in the IDS, web-filter and HIPS
        /// stats types, so byte totals larger than about 2.1 billion still fit.
        /// </summary>
        public long ARPINBYTES { get; set; }
        public long ARPINPACKETS { get; set; }
        public long ARPOUTBYTES { get; set; }
        public long ARPOUTPACKETS { get; set; }
        public long ICMPINBYTES { get; set; }
        public long ICMPINPACKETS { get; set; }
        public long ICMPOUTBYTES { get; set; }
        public long ICMPOUTPACKETS { get; set; }
        public long UDPINBYTES { get; set; }
        public long UDPINPACKETS { get; set; }
        public long UDPOUTBYTES { get; set; }
        public long UDPOUTPACKETS { get; set; }
        public long TCPINBYTES { get; set; }
        public long TCPINPACKETS { get; set; }
        public long TCPOUTBYTES { get; set; }
        public long TCPOUTPACKETS { get; set; }
        public long OTHERINBYTES { get; set; }
        public long OTHERINPACKETS { get; set; }
        public long OTHEROUTBYTES { get; set; }
        public long OTHEROUTPACKETS { get; set; }

        #endregion

        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.FW_NETWORK_STATS"; }
        }

        public override string PrimaryKeyField
        {
            get { return "FWNETOWRKSTATSID"; }
        }

        #endregion
    }
}
