using System;

namespace Enterprise.Arsenal.Data
{
    /// <summary>
    /// URL information.
    /// </summary>
    [Serializable]
    public class URLContentFilteringData
    {
	/// <summary>
	/// A URL.
	/// </summary>	
        public string URL { get; set; }

	/// <summary>
	/// If a URL is blocked, this field contains the category of the domain which triggered the block.  Blank otherwise.
	/// </summary>	
        public string BlockedByCategory { get; set; }

	/// <summary>
	/// Output from category call.
	/// </summary>	
        public string Categories { get; set; }

	/// <summary>
	/// The name of the agent to which the policy was deployed.
	/// </summary>	
        public string AgentName { get; set; }

	/// <summary>
	/// The name of the policy which is deployed to the agent.
	/// </summary>	
        public string PolicyName { get; set; }

	/// <summary>
	/// The UTC time that this AJ information was uploaded to BVM.
	/// </summary>	
        public DateTime BlockedAt { get; set; }
    }
}
