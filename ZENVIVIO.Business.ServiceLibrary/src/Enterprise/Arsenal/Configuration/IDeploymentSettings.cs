using System.Collections.Generic;

namespace Enterprise.Arsenal.Configuration
{
    /// <summary>
    /// The deployment credentials a computer inquiry may try.
    /// </summary>
    public interface IDeploymentSettings
    {
        /// <summary>
        /// Credentials the administrator has checked for use.
        /// </summary>
        List<DeploymentCredential> CheckedCredentials { get; }

        /// <summary>
        /// Checked credentials from the given index on, those of the given domain first.
        /// </summary>
        IList<DeploymentCredential> GetCredentialsOrderByDomain(int startIndex, string domain);
    }
}
