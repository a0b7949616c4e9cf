// Stand-in for the Spurs update server (which can't be had), not the project's code.
// It offers the packages found in a folder laid out <folder>/<PackageType>/<SKU>/<Language>/<version>/<file>:
// a request for the URL prefix itself (the service's SpursUrl, with the query SpursManifestController
// adds) is answered with a manifest of those files (type, SKU, language, version, size, MD5), and each
// file is served at the URL the manifest lists. A file named PackageTypeData beside a package holds
// that package's type data and is no package itself.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    /// <summary>
    /// Listens on a URL prefix of this machine and offers the packages of a folder.
    /// </summary>
    public sealed class PackageServer : IDisposable
    {
        public const string PackageTypeDataFileName = "PackageTypeData";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;
        private readonly string _prefix;
        private readonly string _folder;

        public PackageServer(string prefix, string folder)
        {
            _prefix = prefix;
            _folder = Path.GetFullPath(folder);
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0:o} failed {1}: {2}", DateTime.Now, context.Request.Url, ex.Message);
                    try { context.Response.StatusCode = (int)HttpStatusCode.InternalServerError; } catch (Exception) { }
                }
                try { context.Response.Close(); } catch (Exception) { }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var prefixPath = new Uri(_prefix.Replace("*", "localhost").Replace("+", "localhost")).AbsolutePath;
            var path = context.Request.Url.AbsolutePath;
            byte[] body;
            if (path == prefixPath || path + "/" == prefixPath)
            {
                body = Encoding.UTF8.GetBytes(Manifest(context.Request.Url));
                context.Response.ContentType = "text/xml; charset=utf-8";
                Console.WriteLine("{0:o} manifest {1}", DateTime.Now, context.Request.Url.Query);
            }
            else
            {
                var file = path.StartsWith(prefixPath) ? FileOf(Uri.UnescapeDataString(path.Substring(prefixPath.Length))) : null;
                if (file == null)
                {
                    context.Response.StatusCode = (int)HttpStatusCode.NotFound;
                    Console.WriteLine("{0:o} not found {1}", DateTime.Now, path);
                    return;
                }
                body = File.ReadAllBytes(file);
                Console.WriteLine("{0:o} served {1} ({2} bytes)", DateTime.Now, path, body.Length);
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        /// <summary>
        /// The package file at a path relative to the folder, or null where that names no package.
        /// </summary>
        private string FileOf(string relativePath)
        {
            var parts = relativePath.Split('/');
            if (parts.Length != 5 || parts.Any(p => p.Length == 0 || p == "." || p == "..") || parts[4] == PackageTypeDataFileName)
            {
                return null;
            }
            var file = Path.Combine(_folder, Path.Combine(parts));
            return File.Exists(file) ? file : null;
        }

        /// <summary>
        /// The manifest of every package in the folder, its URLs under the address the request came to.
        /// </summary>
        public string Manifest(Uri requestUrl)
        {
            var baseUrl = new Uri(requestUrl, new Uri(_prefix.Replace("*", requestUrl.Host).Replace("+", requestUrl.Host)).AbsolutePath);
            var xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<SpursManifest>\n");
            foreach (var file in Directory.GetFiles(_folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                var parts = file.Substring(_folder.Length).Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
                if (parts.Length != 5 || parts[4] == PackageTypeDataFileName)
                {
                    continue;
                }
                var info = new FileInfo(file);
                var version = parts[3];
                var typeDataFile = Path.Combine(info.DirectoryName, PackageTypeDataFileName);
                var typeData = File.Exists(typeDataFile) ? File.ReadAllText(typeDataFile).Trim() : string.Empty;
                var url = new Uri(baseUrl, string.Join("/", parts.Select(Uri.EscapeDataString)));
                xml.AppendFormat("  <SpursPackage SKU=\"{0}\" PackageVersion=\"{1}\" Version=\"{2}\" MD5=\"{3}\" FileSize=\"{4}\" IsIncremental=\"false\" ReleaseDate=\"{5:yyyy-MM-ddTHH:mm:ss}\">\n",
                    Escape(parts[1]), PackageVersion(version), Escape(version), Md5(file), info.Length, info.LastWriteTime);
                xml.AppendFormat("    <URL>{0}</URL>\n", Escape(url.AbsoluteUri));
                xml.AppendFormat("    <SpursPackageType PackageType=\"{0}\" Language=\"{1}\">{2}</SpursPackageType>\n", Escape(parts[0]), Escape(parts[2]), Escape(typeData));
                xml.Append("  </SpursPackage>\n");
            }
            xml.Append("</SpursManifest>\n");
            return xml.ToString();
        }

        /// <summary>
        /// The package version a version folder names: its number, or the last number of a dotted version (3.1.7 gives 7).
        /// </summary>
        private static int PackageVersion(string version)
        {
            int number;
            return int.TryParse(version.Split('.').Last(), out number) ? number : 0;
        }

        private static string Md5(string file)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(file))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }

        private static string Escape(string text)
        {
            return SecurityElement.Escape(text);
        }

        public void Dispose()
        {
            _listener.Close();
            _thread.Join(10000);
        }

        /// <summary>
        /// UpdateServer.exe http://127.0.0.1:PORT/spurs/ FOLDER : offers the folder's packages until stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("UpdateServer.exe <url prefix> <folder>   (folder: <PackageType>/<SKU>/<Language>/<version>/<file>)");
                return;
            }
            using (new PackageServer(args[0], args[1]))
            {
                Console.WriteLine("Update server stand-in listening on {0}, offering the packages of {1}.", args[0], args[1]);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
