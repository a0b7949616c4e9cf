using ZENVIVIO.Business.Common.Helpers;

namespace Enterprise.Arsenal.Agent
{
    /// <summary>
    /// Representation of an Agent to ping
    /// </summary>
    public class AgentToPing
    {
      /// <summary>
	    /// GUID representing the Agent to Ping
	    /// </summary>
	    public string AgentGuid { get; set; }

	    /// <summary>
	    /// IP of the Agent to Ping
	    /// </summary>
	    public string AgentIP { get; set; }

	    /// <summary>
	    /// Port of the Agent to Ping
	    /// </summary>
	    public int AgentPort { get; set; }

	    /// <summary>
	    /// GUID of the Platform Group to Ping
	    /// </summary>
	    public string PolicyGuid { get; set; }

	    /// <summary>
	    /// GUID of the Agent which to ping through  
	    /// </summary>
	    public string ParentAgentGuid { get; set; }

      /// <summary>
      /// Agent sku
      /// </summary>
      public int AgentSKU { get; set; }        
    }
}
