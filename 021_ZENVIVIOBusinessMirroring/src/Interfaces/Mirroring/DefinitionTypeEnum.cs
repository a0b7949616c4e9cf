using System;

namespace ZENVIVIO.Business.Interfaces.Mirroring
{
    /// <summary>
    /// Kind of definitions a mirror keeps. The service names the same kinds after the beetle
    /// engine, so those names stand for the same values.
    /// </summary>
    [Serializable]
    public enum DefinitionTypeEnum
    {
        Signatures,
        Exclusions,
        AdvancedPlugins,
        Local,
        beetle = Signatures,
        beetleAvcExceptions = Exclusions,
        beetleAvcPlugins = AdvancedPlugins
    }
}
