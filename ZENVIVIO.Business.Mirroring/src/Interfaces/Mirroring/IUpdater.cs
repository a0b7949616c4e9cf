using System;

namespace ZENVIVIO.Business.Interfaces.Mirroring
{
    /// <summary>
    /// Mirrors one kind of definitions into the local hosting directory.
    /// </summary>
    public interface IUpdater
    {
        long CurrentDefVersion { get; }

        void Initialize(DefinitionTypeEnum definitionsType, string baseHostingWebDirPath, string defsURL);

        void SetProxy(ProxySettings proxy);

        bool IsDefinitionsNeedsToBeUpdated();

        bool UpdateDefinitions();

        bool InstallDefinitions();

        string GetCurrentThreatDefVersion();

        void CleanRepository();

        string GetReport();
    }
}
