using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Configuration
{
    /// <summary>
    /// A user account the service deploys agents and inquires computers with.
    /// </summary>
    [Serializable]
    public class DeploymentCredential : IComparable<DeploymentCredential>
    {
        /// <summary>
        /// Strings start empty rather than null. State stays Unchanged until AddCredential or
        /// IsAnyCredentialChanged sets it, and this includes credentials read from XML.
        /// </summary>
        public DeploymentCredential()
        {
            Username = string.Empty;
            PasswordClearText = string.Empty;
            Domain = string.Empty;
            State = DataRowState.Unchanged;
        }

        [XmlAttribute("ID", DataType = "int")]
        public int ID { get; set; }

        [XmlAttribute("Index", DataType = "int")]
        public int Index { get; set; }

        [XmlAttribute("User", DataType = "string")]
        public string Username { get; set; }

        /// <summary>
        /// Not serialized; the XML carries the password encrypted (Password).
        /// </summary>
        [XmlIgnore]
        public string PasswordClearText { get; set; }

        /// <summary>
        /// Encrypts on every read and decrypts on every write, so XmlSerializer writes ciphertext
        /// and reading the XML fills PasswordClearText. A null value is treated as empty.
        /// </summary>
        [XmlAttribute("Password", DataType = "string")]
        public string Password
        {
            get { return SecureRegistry.EncryptString(this.PasswordClearText ?? string.Empty); }
            set { this.PasswordClearText = SecureRegistry.DecryptString(value ?? string.Empty); }
        }

        [XmlAttribute("Domain", DataType = "string")]
        public string Domain { get; set; }

        [XmlAttribute("Checked", DataType = "boolean")]
        public bool Checked { get; set; }

        /// <summary>
        /// How the credential differs from the saved configuration (set by IsAnyCredentialChanged).
        /// </summary>
        [XmlIgnore]
        public DataRowState State { get; set; }

        /// <summary>
        /// A shallow copy. Every field is a value type or a string, so the copy can be changed
        /// without touching the original.
        /// </summary>
        public DeploymentCredential Clone()
        {
            return (DeploymentCredential)this.MemberwiseClone();
        }

        /// <summary>
        /// Orders by Index alone, and null sorts first. ID plays no part.
        /// </summary>
        public int CompareTo(DeploymentCredential other)
        {
            return other == null ? 1 : this.Index.CompareTo(other.Index);
        }
    }

    /// <summary>
    /// The site's deployment settings: the scheduled deployment and the credentials it uses.
    /// </summary>
    [Serializable]
    public class DeploymentSettingsXmlData : IDeploymentSettings
    {
        private bool _enableScheduledDeployment;
        /// <summary>
        /// The scheduled deployment runs at 02:00 unless configured otherwise.
        /// </summary>
        private string _dailySchedule = "02:00";
        private bool _allowRoamingAgentInstallation = true;

        public DeploymentSettingsXmlData()
        {
            Credentials = new List<DeploymentCredential>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        [XmlAttribute("EnableScheduledDeployment", DataType = "boolean")]
        public bool EnableScheduledDeployment
        {
            get { return _enableScheduledDeployment; }
            set
            {
                if (_enableScheduledDeployment != value)
                {
                    // OldValue and Value hold "True" or "False".
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DeploymentSettingsXmlData_EnableScheduledDeployment, OldValue = _enableScheduledDeployment.ToString(), Value = value.ToString() };
                    _enableScheduledDeployment = value;
                    OnPropertyChanged(e);
                }
            }
        }

        /// <summary>
        /// The time of day of the scheduled deployment, "HH:mm".
        /// </summary>
        [XmlAttribute("DailySchedule", DataType = "string")]
        public string DailySchedule
        {
            get { return _dailySchedule; }
            set
            {
                if (_dailySchedule != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DeploymentSettingsXmlData_DailySchedule, OldValue = _dailySchedule, Value = value };
                    _dailySchedule = value;
                    OnPropertyChanged(e);
                }
            }
        }

        [XmlAttribute("AllowRoamingAgentInstallation", DataType = "boolean")]
        public bool AllowRoamingAgentInstallation
        {
            get { return _allowRoamingAgentInstallation; }
            set
            {
                if (_allowRoamingAgentInstallation != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DeploymentSettingsXmlData_AllowRoamingAgentInstallation, OldValue = _allowRoamingAgentInstallation.ToString(), Value = value.ToString() };
                    _allowRoamingAgentInstallation = value;
                    OnPropertyChanged(e);
                }
            }
        }

        /// <summary>
        /// Each credential is written as a Credential element directly under the settings element,
        /// with no wrapping list element.
        /// </summary>
        [XmlElement("Credential", Type = typeof(DeploymentCredential))]
        public List<DeploymentCredential> Credentials { get; set; }

        /// <summary>
        /// The checked credentials in their order.
        /// </summary>
        [XmlIgnore]
        public List<DeploymentCredential> CheckedCredentials
        {
            // Builds a new list on each read, leaving out unchecked credentials. OrderBy is
            // stable, so credentials with equal Index keep their list order.
            get { return Credentials.Where(c => c.Checked).OrderBy(c => c.Index).ToList(); }
        }

        /// <summary>
        /// The checked credentials from startIndex on, those of the domain first.
        /// </summary>
        public IList<DeploymentCredential> GetCredentialsOrderByDomain(int startIndex, string domain)
        {
            // Skip counts positions in the checked, ordered list, not Index values: startIndex 2
            // drops the first two checked credentials. The domain match ignores case, and the
            // stable sort keeps Index order within each group. Example: checked A (domain X), B
            // (Y), C (X) with domain X gives A, C, B.
            return CheckedCredentials.Skip(startIndex)
                .OrderBy(c => string.Equals(c.Domain, domain, StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                .ToList();
        }

        public void AddCredential(string userName, string password, string domain)
        {
            // ID and Index are one past the largest value in use, so a removed value comes back
            // only if it was the largest: IDs 1, 2, 5 give 6. A new credential starts checked and
            // marked Added.
            DeploymentCredential credential = new DeploymentCredential
            {
                ID = Credentials.Count == 0 ? 1 : Credentials.Max(c => c.ID) + 1,
                Index = Credentials.Count == 0 ? 0 : Credentials.Max(c => c.Index) + 1,
                Username = userName ?? string.Empty,
                PasswordClearText = password ?? string.Empty,
                Domain = domain ?? string.Empty,
                Checked = true,
                State = DataRowState.Added
            };
            Credentials.Add(credential);
            // An add is reported as a Username change from empty, and RemoveCredential reports a
            // change to empty. Target carries the domain.
            OnPropertyChanged(new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DeploymentCredential_Username, OldValue = string.Empty, Value = credential.Username, Target = credential.Domain });
        }

        /// <summary>
        /// Removes the credential with the given Index.
        /// </summary>
        public void RemoveCredential(int index)
        {
            // Matches on Index, not on ID or list position. Only the first match is removed, and
            // no match does nothing and raises no event.
            DeploymentCredential credential = Credentials.FirstOrDefault(c => c.Index == index);
            if (credential != null)
            {
                Credentials.Remove(credential);
                OnPropertyChanged(new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.DeploymentCredential_Username, OldValue = credential.Username, Value = string.Empty, Target = credential.Domain });
            }
        }

        public DeploymentSettingsXmlData Clone()
        {
            // Copies the fields, not the properties, so no events are raised while cloning. The
            // credentials are cloned one by one, so editing the clone leaves this instance as it
            // was.
            DeploymentSettingsXmlData clone = new DeploymentSettingsXmlData();
            clone._enableScheduledDeployment = _enableScheduledDeployment;
            clone._dailySchedule = _dailySchedule;
            clone._allowRoamingAgentInstallation = _allowRoamingAgentInstallation;
            clone.Credentials = Credentials.Select(c => c.Clone()).ToList();
            return clone;
        }

        /// <summary>
        /// True when the credentials of newSettings differ from those of oldSettings; changed holds
        /// each added, modified and deleted credential (State tells which).
        /// </summary>
        public static bool IsAnyCredentialChanged(DeploymentSettingsXmlData oldSettings, DeploymentSettingsXmlData newSettings, out List<DeploymentCredential> changed)
        {
            // Null settings count as having no credentials: a null oldSettings reports everything
            // as added, and a null newSettings reports everything as deleted.
            changed = new List<DeploymentCredential>();
            List<DeploymentCredential> oldCredentials = oldSettings == null ? new List<DeploymentCredential>() : oldSettings.Credentials;
            List<DeploymentCredential> newCredentials = newSettings == null ? new List<DeploymentCredential>() : newSettings.Credentials;

            foreach (DeploymentCredential credential in newCredentials)
            {
                // Credentials are matched by ID. With duplicate IDs, only the first match is
                // compared.
                DeploymentCredential old = oldCredentials.FirstOrDefault(c => c.ID == credential.ID);
                if (old == null)
                {
                    // changed holds clones, so setting State here leaves both settings untouched.
                    DeploymentCredential added = credential.Clone();
                    added.State = DataRowState.Added;
                    changed.Add(added);
                }
                else if (old.Username != credential.Username || old.PasswordClearText != credential.PasswordClearText
                    || old.Domain != credential.Domain || old.Checked != credential.Checked || old.Index != credential.Index)
                {
                    DeploymentCredential modified = credential.Clone();
                    modified.State = DataRowState.Modified;
                    changed.Add(modified);
                }
            }

            // Deletions are found in a second pass, so in changed they come after the additions
            // and modifications.
            foreach (DeploymentCredential credential in oldCredentials)
            {
                if (!newCredentials.Any(c => c.ID == credential.ID))
                {
                    DeploymentCredential deleted = credential.Clone();
                    deleted.State = DataRowState.Deleted;
                    changed.Add(deleted);
                }
            }

            return changed.Count > 0;
        }
    }
}
