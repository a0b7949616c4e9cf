/*
 * Holds a list of per-site connection entries and serializes each one as a repeated
 * SiteConnectionStringData element. Add builds a new entry from its arguments, Clone and Update
 * deep-copy entries through each entry's own Clone, and ToLogger logs each entry tagged with that
 * entry's last known site name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Enterprise.VssUpgradeUtility.DataMigration40
{
    [Serializable]
    public sealed class SiteConnectionStringsData
    {
        #region Member Variables -----------------------------------------------
        private List<SiteConnectionStringData> _siteConnectionStringsData;
        #endregion region Member Variables -----------------------------------------------


        #region Constructors ---------------------------------------------------
        public SiteConnectionStringsData()
        {
            _siteConnectionStringsData = new List<SiteConnectionStringData>();
        }
        #endregion Constructors ---------------------------------------------------

        #region Public properties -----------------------------------------------
        /// <summary>
        /// Because XmlElement is applied to a list, entries appear as sibling elements with no
        /// wrapping element. The setter accepts null, after which Add, Clone, Update and ToLogger
        /// would throw.
        /// </summary>
        [XmlElement("SiteConnectionStringData", Type = typeof(SiteConnectionStringData))]
        public List<SiteConnectionStringData> SiteConnectionStringData
        {
            get { return _siteConnectionStringsData; }
            set { _siteConnectionStringsData = value; }
        }
        #endregion Public properties ---------------------------------------------

        #region Publiic methods -------------------------------------------------
        public void Add(string connectionName, bool isActive, string provider, string dataSource, string initialCatalog,
                            bool integratedSecurity, string userId, string password, string comments, bool showPoliciesOnStart, SchemaTypeEnum dbSchema)
        {
            SiteConnectionStringData sData = new SiteConnectionStringData(connectionName, isActive, provider, dataSource, initialCatalog, integratedSecurity, userId, password, comments, showPoliciesOnStart, dbSchema);
            _siteConnectionStringsData.Add(sData);
        }

        /// <summary>
        /// Each entry is cloned, so changing the copy's entries leaves the originals untouched.
        /// </summary>
        public SiteConnectionStringsData Clone()
        {
            SiteConnectionStringsData newObject = new SiteConnectionStringsData();

            foreach (SiteConnectionStringData data in _siteConnectionStringsData)
            {
                newObject._siteConnectionStringsData.Add(data.Clone());
            }

            return newObject;
        }

        /// <summary>
        /// Clears the list first and then adds clones, so the result holds copies rather than
        /// chgData's own objects; passing this same instance as chgData empties the list, because
        /// the clear runs before the loop reads it.
        /// </summary>
        public void Update(SiteConnectionStringsData chgData)
        {
            this._siteConnectionStringsData.Clear();

            foreach (SiteConnectionStringData data in chgData._siteConnectionStringsData)
            {
                this._siteConnectionStringsData.Add(data.Clone());
            }
        }

        public void ToLogger(string tagString)
        {
            foreach (SiteConnectionStringData data in _siteConnectionStringsData)
            {
                data.ToLogger(data.LastKnownSiteName);
            }
        }
        #endregion ------------------------------------------------------------
    }
}
