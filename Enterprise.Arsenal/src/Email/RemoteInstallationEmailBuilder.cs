namespace Enterprise.Arsenal.Email
{
    using System;

    /// <summary>
    /// Email data builder class for remote users.
    /// </summary>
    public class RemoteInstallationEmailBuilder : IEmailBuilder
    {
        /// <summary>
        /// Marks emails built here so they can be told apart from other kinds of notification.
        /// </summary>
        const string KIND = "Remote installation";

        /// <summary>
        /// Gets the name of the agent to be installed.
        /// </summary>
        /// <value>The name of the agent.</value>
        public string AgentName { get; private set; }      
        /// <summary>
        /// Gets the date when it should be installed.
        /// </summary>
        /// <value>The installation date.</value>
        public DateTime InstallationDate { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteInstallationEmailBuilder"/> class.
        /// </summary>
        /// <param name="agentName">Name of the agent.</param>
        /// <param name="installationDate">The installation date.</param>
        public RemoteInstallationEmailBuilder( string agentName, DateTime installationDate )
        {
            AgentName = agentName;
            InstallationDate = installationDate;
        }//RemoteInstallationEmailBuilder() Constructor

        #region IEmailBuilder Members
        /// <summary>
        /// Builds the email data.
        /// </summary>
        /// <returns>Instance of EmailData.</returns>
        public EmailData Build()
        {
            // The body resource's placeholders receive the installation date first and the agent
            // name second, so the resource text must use {0} for the date and {1} for the name.
            return new EmailData
            {
                Body = String.Format(
                    StringResources.NewRoamingAgentMessage_Body,
                    InstallationDate, AgentName),
                Subject = StringResources.NewRoamingAgentMessage_Subject,
                Kind = KIND
            };
        }//Build()

        #endregion IEmailBuilder Members
    }//class RemoteInstallationEmailBuilder
}//namespace Enterprise.Arsenal.Email
