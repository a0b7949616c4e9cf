/*
 * A read-only settings contract exposing a definitions type plus URL and directory path strings,
 * all through getters with no setters.
 */
using System;
using ZENVIVIO.Business.Interfaces.Mirroring;

namespace ZENVIVIO.Business.Mirroring.Interfaces
{
    public interface IConfiguration
    {
        /// <summary>
        /// The only member that is not a string; its enum type comes from the imported namespace.
        /// </summary>
        DefinitionTypeEnum DefinitionsType { get; }
        String BaseURL { get; }
        String VersionsIdURL { get; }
        String VersionsDatURL { get; }
        String DirectoryPath { get; }
        String DirectoryStructure { get; }
        String PendingDirectoryPath { get; }
        String PendingDirectoryStructure { get; }
        String V2RepoDirectoryPath { get; }
        String V1PatchesDirectoryPath { get; }
        String BdDirectoryPath { get; }
    }
}
