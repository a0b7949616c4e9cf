using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Enterprise.Arsenal.Configuration
{
    /// <summary>
    /// Settings that control which domains are used for computer discovery
    /// </summary>
    [Serializable()]
    public class ComputerDiscoverySettings
    {
        #region Events

        // Creates the event handler
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This event is set to call the events further down the chain.
        /// </summary>
        /// <param name="sender">captures instance of the object starting event</param>
        /// <param name="e">takes in any event that happens within the console. i.e. adds, edits, deletes</param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The event is raised with this instance as sender, not the original sender, so
            // listeners see the settings object even for changes forwarded from a domain in the
            // list.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion

        /// <summary>
        /// Constructor 
        /// </summary>
        public ComputerDiscoverySettings()
        {
            // The list is created once here and never replaced; the Domains setter copies into it,
            // so the PropertyChanged subscription below stays attached for the life of the object.
            _domains = new AuditableList<ComputerDiscoveryDomain>(PropertyNameEnum.ComputerDiscoverySettings_ComputerDiscoveryDomain);
            // Forwarding list changes means adds, removes and domain Checked changes reach the
            // same listeners as this object's own property changes.
            _domains.PropertyChanged += OnPropertyChanged;
        }

        #region DiscoverComputersOnAllDomains


        
        //This is the private variable for the _discoverComputersOnAllDomains value.
        private bool _discoverComputersOnAllDomains = true;
        /// <summary>
        /// API that points to the private storage variable of _discoverComputersOnAllDomains
        /// </summary>
        [XmlAttribute("DiscoverComputersOnAllDomains", DataType = "boolean")] 
        public bool DiscoverComputersOnAllDomains
        {
            get { return _discoverComputersOnAllDomains; }
            set {
                // Assigning the same value raises no event, so reloading unchanged settings
                // produces no audit entries.
                if(_discoverComputersOnAllDomains != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs();
                    e.PropertyNameEnum = PropertyNameEnum.ComputerDiscoverySettings_DiscoverComputersOnAllDomains;
                    e.OldValue = _discoverComputersOnAllDomains.ToString();
                    e.Value = value.ToString();

                    // The field is updated before the event is raised, so a handler reading the
                    // property sees the new value.
                    _discoverComputersOnAllDomains = value;
                    OnPropertyChanged(this, e);
                }
            
            }

        }
        #endregion

        #region Domains

        //This is the AuditList for the ComputerDiscoverySettings.
        private AuditableList<ComputerDiscoveryDomain> _domains;

        /// <summary>
        /// API that points to the private storage variable of ComputerDiscoveryDomain
        /// </summary>
        [XmlElement("Domains", Type = typeof(ComputerDiscoveryDomain))]
        public AuditableList<ComputerDiscoveryDomain> Domains
        {
            get { return _domains; }
            set {
   
                // The incoming list is copied into the existing list instead of replacing it,
                // which keeps the change subscription from the constructor attached.
                _domains.CopyChanges(value);

            }

        }
        #endregion

        #region Compare

        /// <summary>
        /// Compares local overloaded extension against the other overloaded extension to see if the discoverydomains changes.
        /// </summary>
        /// <param name="other">An instance of a Computer Discovery Domain</param>
        /// <returns>If the overload extensions are different, returns True. If the are the same it returns False.</returns>
        public bool Compare(ComputerDiscoverySettings other)
        {
            // Returns true when anything differs. Every domain here must match one in other by
            // both Name and Checked; with equal counts and no duplicate names that makes the lists
            // equal regardless of order.
            return (this._discoverComputersOnAllDomains != other.DiscoverComputersOnAllDomains) ||
                     (this._domains.Count != other.Domains.Count) ||
                (from domain in this._domains
                where (from o in other.Domains 
                       where ( o.Name == domain.Name
                       && o.Checked == domain.Checked)
                       select o).FirstOrDefault() 
                       == null
                       select domain)
                       .Any();
        }

        #endregion

        #region UpdateDomains

        /// <summary>
        /// Adds the domains that are not yet in the list
        /// </summary>
        /// <param name="foundDomains">Contains the list of domains in string format found from VSAC</param>
        /// <returns>If a new Active Directory domain is found from the list of domains passed from VSAC, returns True. Else returns False</returns>
        public bool UpdateDomains(List<string> foundDomains)
        {
            bool added = false;
            // On an empty list every found domain is added, including any duplicate names in
            // foundDomains; an empty foundDomains still returns true.
            if (_domains.Count == 0)
            {
                _domains.AddRange(from dn in foundDomains
                                    select new ComputerDiscoveryDomain{
                                        // New domains start checked or unchecked according to
                                        // DiscoverComputersOnAllDomains at the time they are
                                        // found.
                                        Checked = this._discoverComputersOnAllDomains,
                                        Name = dn} );
                added = true;
            }
            else
            {
                foreach (var domainName in foundDomains)
                {
                    // Names are matched with ordinary string equality, so a name differing only in
                    // case is added as a new domain.
                    if(!_domains.Any(cdd => cdd.Name == domainName))
                    {
                        _domains.Add(new ComputerDiscoveryDomain
                        {
                            Checked = this._discoverComputersOnAllDomains,
                            Name = domainName
                        });
                        added = true;
                    }
                }
            }
            return added;
        }

        #endregion
    }
}
