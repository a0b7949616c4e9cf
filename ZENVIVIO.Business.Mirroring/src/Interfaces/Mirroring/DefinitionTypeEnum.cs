using System;

namespace ZENVIVIO.Business.Interfaces.Mirroring
{
    /// <summary>
    /// Kind of definitions a mirror keeps.
    /// </summary>
    [Serializable]
    public enum DefinitionTypeEnum
    {
        Signatures,
        Exclusions,
        AdvancedPlugins,
        Local
    }
}
