/*
 * A file-management contract for a definitions repository, built around lists of DefinitionFile.
 * It covers parsing a dat file into definitions, comparing an old list against a new one, and
 * copying, moving, deleting or creating files and directories. Several members take the
 * IConfiguration settings directly rather than individual paths.
 */
using System;
using System.Collections.Generic;

namespace ZENVIVIO.Business.Mirroring.Interfaces
{
    public interface IRepositoryManager
    {
        void InitializeDirectories(IConfiguration config);
        List<DefinitionFile> GetDefsFromDatFile(String datFilePath);
        /// <summary>
        /// Both comparison members take the old list first and the new list second.
        /// </summary>
        List<DefinitionFile> GetUpdatedDefinitionsFiles(List<DefinitionFile> oldFiles, List<DefinitionFile> newFiles);
        List<DefinitionFile> GetNewDefinitionsFiles(List<DefinitionFile> oldFiles, List<DefinitionFile> newFiles);
        void CopyFilesInDir(String srcDir, String destDir);
        void MoveDefinitionsToRepoDirectory(String destinationRepoPath, String sourceDirPath, List<DefinitionFile> files);
        void DeleteFilesFromDirectory(String dirRepoPath, List<DefinitionFile> filesToDelete);
        void DeleteFiles(String directoryName, List<DefinitionFile> filesToDelete);
        void DeleteDirectory(String dirPath, bool recursive);
        void DeleteEndpointDirectory(string dirPath);
        void CreateDirectory(String dirPath);
        /// <summary>
        /// This is the only delete member that returns a bool; the others return void.
        /// </summary>
        bool DeleteFile(string filePath);
        string ReadFile(string filePath);
        void CleanRepository(IConfiguration config);
        bool AreMissingDefinitionsFiles(IConfiguration config);
        bool AreMissingPatchFiles(IConfiguration config);
        /// <summary>
        /// Unlike the bool AreMissing checks, this returns the list of files; checkSignatures is a
        /// caller-supplied flag.
        /// </summary>
        List<DefinitionFile> GetMissingDefinitionsFiles(String repoDirPath, List<DefinitionFile> filesToCheck, bool checkSignatures);
        void CreateMissingDirectories(String destinationDirectory, List<DefinitionFile> files);
    }
}
