using System;
using System.Xml.Serialization;

namespace Enterprise.VssUpgradeUtility.DataMigration31
{
    /// <summary>
    /// One deployment credential of the 3.1 deployment settings.
    /// </summary>
    [Serializable]
    public class DeploymentCredential
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor.
        /// </summary>
        public DeploymentCredential()
        {
        }

        public DeploymentCredential(int index, string user, string password, string domain, bool isChecked)
        {
            Index = index;
            User = user;
            Password = password;
            Domain = domain;
            Checked = isChecked;
        }

        [XmlAttribute("Index")]
        public int Index { get; set; }

        [XmlAttribute("User")]
        public string User { get; set; }

        [XmlAttribute("Password")]
        public string Password { get; set; }

        [XmlAttribute("Domain")]
        public string Domain { get; set; }

        [XmlAttribute("Checked")]
        public bool Checked { get; set; }

        /// <summary>
        /// All fields are value types or strings, so changing the clone's properties never affects
        /// the original.
        /// </summary>
        public DeploymentCredential Clone()
        {
            return new DeploymentCredential(Index, User, Password, Domain, Checked);
        }
    }
}
