using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using System;
using System.Xml.Serialization;

namespace Enterprise.Arsenal.Configuration
{
    /// <summary>
    /// A domain used for computer discovery and whether it is selected
    /// </summary>
    [Serializable]
    public sealed class ComputerDiscoveryDomain : IAuditable
    {
        #region Events

        // Creates the event handler.
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This event is set to call the events further down the chain.
        /// </summary>
        /// <param name="sender">captures instance of the object starting event</param>
        /// <param name="e">takes in any event that happens within the console.</param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion

        #region Public API
        /// <summary>
        /// Key is the domain name, excluded from the XML because Name already carries it.
        /// </summary>
        [XmlIgnore]
        public string Key { get { return this._name; } }

        #region Name

        private string _name = "";

        /// <summary>
        /// API that points to the private storage variable of Name
        /// </summary>
        [XmlAttribute("Name", DataType = "string")]
        public string Name
        {
            get { return _name; }
            set {
                // Name changes raise no event, so renaming a domain is not audited; only Checked
                // is.
                if (_name != value) _name = value;
            }

        }
      
        #endregion

        #region Checked

        /// <summary>
        /// Stores whether the domain is checked
        /// </summary>
        private bool _checked;

        /// <summary>
        /// API that points to the private storage variable of _checked
        /// </summary>
        [XmlAttribute("Checked", DataType = "boolean")]
        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Same-value assignments raise nothing, so deserialization and UpdateDomains do
                // not create audit entries for unchanged values.
                if(_checked != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs();
                    e.PropertyNameEnum = PropertyNameEnum.ComputerDiscoveryDomain_Checked;
                    e.OldValue = _checked.ToString();
                    e.Value = value.ToString();
                    // The domain name is recorded as the target so an audit entry shows which
                    // domain was checked or unchecked.
                    e.Target = _name;              

                    _checked = value;
                    OnPropertyChanged(this, e);
                }
            }

        }

        #endregion
        #endregion
    }
}
