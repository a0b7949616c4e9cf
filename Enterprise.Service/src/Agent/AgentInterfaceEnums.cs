using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Service
{
    /// <summary>
    /// Agent SKUs, stored in AGENTSKU as the agent's product code (AgentProductCodeEnum).
    /// </summary>
    public enum AgentSkuEnum
    {
        Consumer = AgentProductCodeEnum.VPE,
        ConsumerClone = AgentProductCodeEnum.VEP,
        ConsumerMac = AgentProductCodeEnum.MAC,
        Enterprise = AgentProductCodeEnum.VPE
    }

    /// <summary>
    /// How the agent encrypts its message digest.
    /// </summary>
    public enum EncryptionTypeEnum
    {
        Ascii = 0,
        Unicode
    }

    public enum AgtEnumAgentType
    {
        AgtEnumTypREPLACEMENT = 0
    }

    /// <summary>
    /// The agent's event types as in AGENT_EVENTTYPE_LOOKUP (0 quick scan, 1 deep scan, 2 un quarantine).
    /// </summary>
    public enum AgtEnumEventType
    {
        ScanCore = 0,
        ScanFull = 1,
        QuarantinedRestorationFailed = 2
    }

    public enum AgtEnumDeviceType
    {
        AgtEnumTypHostedEndpoint = 0
    }

    public enum AgtEnumWebFilterBlockedType
    {
        AgtEnumWebFilterBlockedByBadList = 0,
        AgtEnumWebFilterBlockedByContent
    }

    /// <summary>
    /// File monitor events come in as active protection events (7).
    /// </summary>
    public enum eEventType
    {
        FileMonitorEvent = AgentEventTypeEnum.ActiveProtection
    }
}
