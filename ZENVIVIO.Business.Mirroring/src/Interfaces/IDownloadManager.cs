/*
 * A download contract covering single files (with or without an expected MD5), plain strings and
 * lists of definition files; every download member returns a String, and a proxy can be supplied
 * separately.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace ZENVIVIO.Business.Mirroring.Interfaces
{
    public interface IDownloadManager
    {
        String DownloadFile(string url, string destinationPath, string expectedMD5);
        String DownloadFile(string url, string destinationPath);
        String DownloadString(string url);
        String DownloadDefinitions(string baseUrl, string destinationDirectory, List<DefinitionFile> files);
        void SetProxy(IWebProxy proxy);
    }
}
