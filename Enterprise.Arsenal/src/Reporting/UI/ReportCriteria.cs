/*
 * Holds the filter and sort choices of a report and turns them into SQL fragments and XML.
 * ReportCriteria starts with every list empty and every "all" flag set, and XmlSerializer saves
 * and restores it. Each of its Get...WhereClause methods turns one list into a condition on a
 * table name that the caller passes in, and GetOrderByClause builds the sort clause from
 * SelectedColumns. SiteCriteria carries the per-site choices read by the agent clause and the
 * policy list, and SortColumnData holds one sort column and its direction.
 * ReportCriteriaScreenLayout and ControlProperties record which criteria controls are shown and
 * where.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;

namespace Enterprise.Arsenal.Reporting.UI
{
    [Serializable]
    public sealed class ReportCriteria
    {
        /// <summary>
        /// Always-true condition that GetAgentsWhereClause returns when no agent, site or policy
        /// was selected, so a caller can still splice the result into a WHERE clause.
        /// </summary>
        public static readonly string DEFAULT_WHERE_CRITERIA = "99=99";
        private bool _allSites = true;
        /// <summary>
        /// Makes the report window start one year before the object is created.
        /// </summary>
        private DateTime _startDate = DateTime.Now.AddYears(-1);

        /// <summary>
        /// Reads true only when the stored flag and all three Show...Policies flags are true. The
        /// constructor clears those three, so a new instance reads false here. XmlSerializer writes
        /// this combined value, so after a round trip through XML the stored flag holds it.
        /// </summary>
        public bool AllSites
        {
            get
            {
                return _allSites
                    && ShowAndroidPolicies
                    && ShowMacPolicies
                    && ShowHyperVPolicies;
            }
            set
            {
                _allSites = value;
            }
        }
        public bool DisplayAllSites { get; set; }
        public List<SiteCriteria> Sites { get; set; }
        public List<string> AgentGuids { get; set; }
        public bool AllSeverity { get; set; }
        public bool AllPatchSeverity { get; set; }
        public List<int> Severity { get; set; }
        /// <summary>
        /// Has no setter, so XmlSerializer leaves it out of the XML.
        /// </summary>
        public bool AllCategory
        {
            get
            {
                return true;
            }
        }
        public bool AllActions { get; set; }
        public List<int> Actions { get; set; }
        public bool AllManufacturerProducts { get; set; }
        public List<int> ManufacturerProducts { get; set; }
        public List<int> PatchSeverity { get; set; }
        public List<SortColumnData> AvailableColumns { get; set; }
        public List<SortColumnData> SelectedColumns { get; set; }
        /// <summary>
        /// Values earlier than Utility.NEVER are raised to it, including values restored from XML.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value < Utility.NEVER ? Utility.NEVER : value;
            }
        }
        public DateTime EndDate { get; set; }
        public bool ShowAndroidPolicies { get; set; }
        public bool ShowMacPolicies { get; set; }
        public bool ShowHyperVPolicies { get; set; }

        /// <summary>
        /// Every list is created here so the clause builders can read Count without checking for
        /// null.
        /// </summary>
        public ReportCriteria()
        {
            Sites = new List<SiteCriteria>();
            AgentGuids = new List<string>();
            Severity = new List<int>();
            Actions = new List<int>();
            ManufacturerProducts = new List<int>();
            PatchSeverity = new List<int>();
            AvailableColumns = new List<SortColumnData>();
            SelectedColumns = new List<SortColumnData>();
            AllManufacturerProducts = true;
            AllActions = true;
            AllSeverity = true;
            AllPatchSeverity = true;
            AllSites = true;
            DisplayAllSites = true;
            EndDate = DateTime.Now;
            ShowAndroidPolicies = false;
            ShowMacPolicies = false;
            ShowHyperVPolicies = false;
        }

        /// <summary>
        /// Mapping the empty prefix to the empty namespace keeps the xmlns:xsi and xmlns:xsd
        /// declarations off the root element. FromXmlString reverses the result.
        /// </summary>
        public string ToXmlString()
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            using (System.IO.StringWriter textWriter = new System.IO.StringWriter())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReportCriteria));
                serializer.Serialize(textWriter, this, ns);
                string toRet = textWriter.ToString();
                textWriter.Close();
                return toRet;
            }
        }

        /// <summary>
        /// Joins the terms with OR inside one pair of parentheses and doubles any single quote in a
        /// GUID. Example with AgentGuids a1 and a2, one all-agents site s1, and tables A and S:
        /// "(A.AgentGuid in ('a1','a2') OR S.SiteGuid in ('s1') )". With nothing selected the
        /// result would be "()", which is replaced by DEFAULT_WHERE_CRITERIA.
        /// </summary>
        public string GetAgentsWhereClause( string agentTableName, string siteTableName )
        {
            StringBuilder toRet = new StringBuilder();
            toRet.Append( "(" );

            // The agent term comes first, so it never gets a leading OR.
            if( AgentGuids.Count > 0 )
            {
                toRet.Append( agentTableName );
                toRet.Append( ".AgentGuid in (" );

                foreach( string agent in AgentGuids )
                {
                    toRet.Append( "'" );
                    // A null entry appends nothing and becomes an empty quoted literal.
                    toRet.Append( agent == null ? null : agent.Replace( "'", "''" ) );
                    toRet.Append( "'," );
                }

                // Drops the trailing comma; the list is known to be non-empty here.
                toRet.Remove(toRet.Length-1, 1);
                toRet.Append( ") " );
            }

            if( Sites.Where( s => s.AllAgents ).Count() > 0 )
            {
                // Until a term is added, the builder holds only the opening parenthesis, so a
                // length above 1 means an OR is needed.
                if( toRet.Length > 1 )
                {
                    toRet.Append( "OR " );
                }

                toRet.Append( siteTableName );
                toRet.Append( ".SiteGuid in (" );

                foreach( SiteCriteria site in Sites.Where( s => s.AllAgents ) )
                {
                    if( site.AllAgents )
                    {
                        toRet.Append( "'" );
                        toRet.Append( site.SiteGuid == null ? null : site.SiteGuid.Replace( "'", "''" ) );
                        toRet.Append( "'," );
                    }
                }

                toRet.Remove(toRet.Length-1, 1);
                toRet.Append( ") " );
            }

            // Each site without AllAgents that lists policies adds its own OR term, and a site
            // with no policies adds nothing. The policy GUIDs are matched against the agent table.
            foreach( SiteCriteria site in Sites.Where( s => !s.AllAgents && s.PolicyGuids.Count > 0 ) )
            {
                if( toRet.Length > 1 )
                {
                    toRet.Append( "OR " );
                }

                toRet.Append( agentTableName );
                toRet.Append( ".PolicyGuid in (" );

                foreach( string policyGuid in site.PolicyGuids )
                {
                    toRet.Append( "'" );
                    toRet.Append( policyGuid == null ? null : policyGuid.Replace( "'", "''" ) );
                    toRet.Append( "'," );
                }

                toRet.Remove(toRet.Length-1, 1);
                toRet.Append( ")" );
            }

            toRet.Append( ")" );

            string str = toRet.ToString();
            return( ( str == "()" ) ? DEFAULT_WHERE_CRITERIA : str );
        }

        /// <summary>
        /// Duplicates are not removed. When AllSites reads true, the method returns every policy of
        /// every entry in sitesCriteriaData and ignores indeterminatePolicyGuids. Otherwise each
        /// chosen site adds either all of its policies or its own PolicyGuids, and the
        /// indeterminate GUIDs are appended after that.
        /// </summary>
        public List<string> GetPolicyGuidsFromSiteCriteria( List<SiteCriteriaData> sitesCriteriaData, List<string> indeterminatePolicyGuids )
        {
            List<string> criteriaPolicyGuids = new List<string>();
            if( AllSites )
            {
                foreach( SiteCriteriaData siteData in sitesCriteriaData )
                {
                    criteriaPolicyGuids.AddRange( siteData.Policies.Select( p => p.PolicyGuid ).ToList() );
                }
            }
            else
            {
                foreach( SiteCriteria site in Sites )
                {
                    // An all-agents site needs a matching entry in sitesCriteriaData, because
                    // siteData is used without a null check.
                    SiteCriteriaData siteData = sitesCriteriaData.Where( s => s.SiteGuid == site.SiteGuid ).FirstOrDefault();
                    if( site.AllAgents )
                    {
                        criteriaPolicyGuids.AddRange(
                            siteData.Policies.Select( p => p.PolicyGuid ).ToList() );
                    }
                    else
                    {
                        criteriaPolicyGuids.AddRange(
                            site.PolicyGuids.ToList() );
                    }
                }
                criteriaPolicyGuids.AddRange( indeterminatePolicyGuids );
            }

            return criteriaPolicyGuids;
        }

        /// <summary>
        /// Returns an empty string when nothing is selected, unlike GetAgentsWhereClause. Example:
        /// Severity 2 and 5 with table T gives "T.ThreatSeverityLookupId in (2, 5)".
        /// </summary>
        public string GetSeverityWhereClause( string tableName )
        {
            StringBuilder toRet = new StringBuilder();

            if( this.Severity.Count > 0 )
            {
                toRet.Append( tableName );
                toRet.Append( ".ThreatSeverityLookupId in (" );

                for( int i = 0; i < this.Severity.Count; i++ )
                {
                    toRet.Append( this.Severity[i].ToString() + ", " );
                }
                // Removes the trailing ", " left by the loop.
                if( toRet.Length > 2 )
                {
                    toRet.Remove( toRet.Length - 2, 2 );
                }
                toRet.Append( ")" );
            }

            return toRet.ToString();
        }

        public string GetOrderByClause()
        {
            return this.GetOrderByClause( String.Empty );
        }


        /// <summary>
        /// Each ColumnName is used as a format string with the alias as {0}. Example: columns
        /// "{0}Name" ascending and "{0}Date" descending with alias "r." give "ORDER BY r.Name ASC,
        /// r.Date DESC". The parameterless overload turns {0} into nothing, and with no selected
        /// columns the result is an empty string.
        /// </summary>
        public string GetOrderByClause( string alias )
        {
            StringBuilder toRet = new StringBuilder();

            if( this.SelectedColumns.Count > 0 )
            {
                toRet.Append( "ORDER BY " );

                foreach( SortColumnData sc in this.SelectedColumns )
                {
                    string sortOption = String.Format( sc.ColumnName, alias );
                    // The enum member name, ASC or DESC, becomes the SQL direction keyword.
                    toRet.Append( sortOption + " " + sc.SortStyle.ToString() + ", " );
                }

                if( toRet.Length > 2 )
                {
                    toRet.Remove( toRet.Length - 2, 2 );
                }
            }

            return toRet.ToString();
        }

        /// <summary>
        /// Goes through the public setters, so the StartDate clamp and the stored AllSites flag
        /// apply to the restored values.
        /// </summary>
        public static ReportCriteria FromXmlString( string xmlStr )
        {
            using( System.IO.StringReader reader = new System.IO.StringReader( xmlStr ) )
            {
                XmlSerializer serializer = new XmlSerializer( typeof( ReportCriteria ) );
                ReportCriteria toRet = (ReportCriteria)serializer.Deserialize( reader );
                reader.Close();
                return toRet;
            }
        }

        /// <summary>
        /// Same pattern as GetSeverityWhereClause, on ActionLookupID; an empty list gives an empty
        /// string.
        /// </summary>
        public string GetActionWhereClause( string tableName )
        {
            StringBuilder toRet = new StringBuilder();

            if( this.Actions.Count > 0 )
            {
                toRet.Append( tableName );
                toRet.Append( ".ActionLookupID in (" );

                for( int i = 0; i < this.Actions.Count; i++ )
                {
                    toRet.Append( this.Actions[i].ToString() + ", " );
                }
                if( toRet.Length > 2 )
                {
                    toRet.Remove( toRet.Length - 2, 2 );
                }
                toRet.Append( ")" );
            }

            return toRet.ToString();
        }

        /// <summary>
        /// Same pattern, on PRODUCTID. An empty ManufacturerProducts list gives an empty string
        /// whatever AllManufacturerProducts is set to.
        /// </summary>
        public string GetManufacturerProductWhereClause( string tableName )
        {
            StringBuilder toRet = new StringBuilder();

            if( this.ManufacturerProducts.Count > 0 )
            {
                toRet.Append( tableName );
                toRet.Append( ".PRODUCTID IN (" );

                for( int i = 0; i < this.ManufacturerProducts.Count; i++ )
                {
                    toRet.Append( this.ManufacturerProducts[i].ToString() + ", " );
                }
                if( toRet.Length > 2 )
                {
                    toRet.Remove( toRet.Length - 2, 2 );
                }
                toRet.Append( ")" );
            }

            return toRet.ToString();
        }

        /// <summary>
        /// Same pattern, on PATCHSEVERITY; an empty list gives an empty string.
        /// </summary>
        public string GetPatchSeverityWhereClause( string tableName )
        {
            StringBuilder toRet = new StringBuilder();

            if( this.PatchSeverity.Count > 0 )
            {
                toRet.Append( tableName );
                toRet.Append( ".PATCHSEVERITY IN (" );

                for( int i = 0; i < this.PatchSeverity.Count; i++ )
                {
                    toRet.Append( this.PatchSeverity[i].ToString() + ", " );
                }
                if( toRet.Length > 2 )
                {
                    toRet.Remove( toRet.Length - 2, 2 );
                }
                toRet.Append( ")" );
            }

            return toRet.ToString();
        }
    }

    /// <summary>
    /// One site choice. AllAgents covers the whole site; otherwise PolicyGuids picks policies
    /// within it. GetAgentsWhereClause and GetPolicyGuidsFromSiteCriteria read both.
    /// </summary>
    [Serializable]
    public class SiteCriteria
    {
        public SiteCriteria() 
        {
            PolicyGuids = new List<string>();
        }

        public string SiteGuid { get; set; }
        public bool AllAgents { get; set; }
        public List<string> PolicyGuids { get; set; }
    }

    [Serializable]
    public class ReportCriteriaScreenLayout
    {
        public ControlProperties SelectionCriteria { get; set; }
        public ControlProperties StartDate { get; set; }
        public ControlProperties EndDate { get; set; }
        public ControlProperties SitesPolicies { get; set; }
        public ControlProperties SitesPoliciesAgents { get; set; }
        public ControlProperties SiteService { get; set; }
        public ControlProperties Severity { get; set; }
        public ControlProperties ScanType { get; set; }
        public ControlProperties Monitors { get; set; }
        public ControlProperties APEventType { get; set; }
        public ControlProperties Action { get; set; }
        public ControlProperties ManufacturerProduct { get; set; }
        public ControlProperties PatchSeverity { get; set; }
        public ControlProperties SortBy { get; set; }
        public string ReportName { get; set; }
        public string ReportIdentifier { get; set; }

        /// <summary>
        /// Every control starts hidden at the origin and is not a tab stop; TabOrder stays 0.
        /// </summary>
        public ReportCriteriaScreenLayout()
        {
            ReportName = String.Empty;
            SelectionCriteria = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            StartDate = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            EndDate = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            SitesPolicies = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            SitesPoliciesAgents = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            SiteService = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            Severity = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            ScanType = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            Monitors = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            APEventType = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            Action = new ControlProperties( false, new System.Drawing.Point( 0, 0 ), false );
            ManufacturerProduct = new ControlProperties(false, new System.Drawing.Point(0, 0), false);
            PatchSeverity = new ControlProperties(false, new System.Drawing.Point(0, 0), false);
            SortBy = new ControlProperties(false, new System.Drawing.Point(0, 0), false); 
        }
    }

    /// <summary>
    /// Neither constructor sets TabOrder, so it starts at 0.
    /// </summary>
    public class ControlProperties
    {
        public bool IsVisible { get; set; }
        public System.Drawing.Point Location { get; set; }
        public int TabOrder { get; set; }
        public bool IsTabStop { get; set; }

        public ControlProperties()
        {
            IsVisible = false;
            Location = new System.Drawing.Point( 0, 0 );
            IsTabStop = false;
        }
        
        public ControlProperties( bool isVisible, System.Drawing.Point location, bool isTabStop )
        {
            IsVisible = isVisible;
            Location = location;
            IsTabStop = isTabStop;
        }
    }

    [Serializable]
    public class SortColumnData
    {
        /// <summary>
        /// ASC and DESC are 1 and -1 so that ToggleSort can flip the direction by negating the
        /// value.
        /// </summary>
        public enum SortStyleEnum
        {
            [System.ComponentModel.Description( "Sort_Order_Ascend" )]
            ASC = 1,
            [System.ComponentModel.Description( "Sort_Order_Descend" )]
            DESC = -1
        }

        public string Description { get; set; }
        public string ColumnName { get; set; }
        public SortStyleEnum SortStyle { get; set; }
        public bool Locked { get; set; }

        public SortColumnData() { }

        public void ToggleSort()
        {
            // Locked blocks only toggling; SortAscending and SortDescending set the direction
            // either way.
            if( !Locked )
            {
                SortStyle = (SortStyleEnum)((int)SortStyle * -1);
            }
        }

        public void SortDescending()
        {
            SortStyle = SortStyleEnum.DESC;
        }

        public void SortAscending()
        {
            SortStyle = SortStyleEnum.ASC;
        }

        /// <summary>
        /// Gives "Description | direction text", and adds the mandatory label as a third part when
        /// Locked is set.
        /// </summary>
        public override string  ToString()
        {
 	         string str = Description + " | " + Utility.GetEnumDescription(SortStyle);
             if ( Locked )
             {
                 str = str + " | " + StringResources.Mandatory_Label;
             }
             return str;
        }
    }
}
