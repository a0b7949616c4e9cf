// Stand-in for the outside library Xceed Zip / Xceed FileSystem (zipping handed on to System.IO.Compression), not the project's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using Xceed.FileSystem;
using Xceed.Zip.Sfx;

namespace Xceed.FileSystem
{
	public class NameFilter
	{
		readonly Regex regex;
		public NameFilter(string pattern) { Pattern = pattern; regex = Wildcard.ToRegex(pattern); }
		public string Pattern { get; }
		public bool IsMatch(string name) { return regex.IsMatch(name); }
	}

	static class Wildcard
	{
		public static Regex ToRegex(string pattern)
		{
			return new Regex("^" + Regex.Escape(pattern ?? "*").Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
		}
	}

	public abstract class FileSystemItem
	{
		public abstract string FullName { get; }
		public string Name { get { return Path.GetFileName(FullName.TrimEnd('\\', '/')); } }
		public abstract bool Exists { get; }
	}

	public abstract class AbstractFile : FileSystemItem
	{
		public abstract Stream OpenRead();
		public void CopyTo(AbstractFolder destination, bool replaceExistingFiles)
		{
			using (var source = OpenRead()) destination.Receive(Name, source, replaceExistingFiles);
		}
	}

	public abstract class AbstractFolder : FileSystemItem
	{
		internal abstract void Receive(string relativePath, Stream content, bool replaceExistingFiles);
	}

	public class DiskFile : AbstractFile
	{
		readonly string path;
		public DiskFile(string fullName) { path = Path.GetFullPath(fullName); }
		public override string FullName { get { return path; } }
		public override bool Exists { get { return File.Exists(path); } }
		public override Stream OpenRead() { return File.OpenRead(path); }
	}

	public class DiskFolder : AbstractFolder
	{
		readonly string path;
		public DiskFolder(string fullName) { path = Path.GetFullPath(fullName); }
		public override string FullName { get { return path; } }
		public override bool Exists { get { return Directory.Exists(path); } }
		public void CopyFilesTo(AbstractFolder destination, bool recursive, bool replaceExistingFiles, params object[] filters)
		{
			if (!Directory.Exists(path)) return;
			var nameFilters = (filters ?? new object[0]).Select(f => f as NameFilter ?? new NameFilter(Convert.ToString(f))).ToList();
			foreach (var file in Directory.GetFiles(path, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
			{
				if (nameFilters.Count > 0 && !nameFilters.Any(f => f.IsMatch(Path.GetFileName(file)))) continue;
				using (var source = File.OpenRead(file)) destination.Receive(file.Substring(path.Length).TrimStart('\\', '/'), source, replaceExistingFiles);
			}
		}
		internal override void Receive(string relativePath, Stream content, bool replaceExistingFiles)
		{
			var target = Path.Combine(path, relativePath);
			if (File.Exists(target) && !replaceExistingFiles) return;
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			using (var output = File.Create(target)) content.CopyTo(output);
		}
	}
}

namespace Xceed.Zip
{
	public static class Licenser
	{
		/// <summary>
		/// The key is only stored here; Xceed's Licenser checks it, and its components throw when
		/// no valid key has been set.
		/// </summary>
		public static string LicenseKey { get; set; }
	}

	public class ZipArchive : AbstractFolder
	{
		readonly AbstractFile file;
		XceedSfxPrefix sfxPrefix;
		public ZipArchive(AbstractFile zipFile) { file = zipFile; }
		public override string FullName { get { return file.FullName; } }
		public override bool Exists { get { return file.Exists; } }
		public XceedSfxPrefix SfxPrefix
		{
			get { return sfxPrefix; }
			set { sfxPrefix = value; Archives.Rewrite(file.FullName, value); }
		}
		internal override void Receive(string relativePath, Stream content, bool replaceExistingFiles)
		{
			var name = relativePath.Replace('\\', '/');
			using (var archive = Archives.OpenForUpdate(file.FullName))
			{
				var existing = archive.Mode == ZipArchiveMode.Create ? null : archive.GetEntry(name);
				if (existing != null) { if (!replaceExistingFiles) return; existing.Delete(); }
				using (var output = archive.CreateEntry(name).Open()) content.CopyTo(output);
			}
		}
	}

	static class Archives
	{
		public static System.IO.Compression.ZipArchive OpenForUpdate(string path)
		{
			var stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
			return new System.IO.Compression.ZipArchive(stream, stream.Length == 0 ? ZipArchiveMode.Create : ZipArchiveMode.Update);
		}

		public static void Write(string path, XceedSfxPrefix prefix, IEnumerable<KeyValuePair<string, byte[]>> entries)
		{
			using (var stream = File.Create(path))
			{
				// Only the stub binary is written ahead of the entries here. The prefix's settings
				// (behaviour, destination, messages, captions, commands to run) are not written,
				// unlike Xceed's self-extractor, which carries them.
				if (prefix != null) { var stub = prefix.ReadStub(); stream.Write(stub, 0, stub.Length); }
				using (var archive = new System.IO.Compression.ZipArchive(stream, ZipArchiveMode.Create, true))
					foreach (var entry in entries)
						using (var output = archive.CreateEntry(entry.Key).Open()) output.Write(entry.Value, 0, entry.Value.Length);
			}
		}

		public static void Rewrite(string path, XceedSfxPrefix prefix)
		{
			var entries = new List<KeyValuePair<string, byte[]>>();
			if (File.Exists(path) && new FileInfo(path).Length > 0)
				using (var archive = ZipFile.OpenRead(path))
					foreach (var entry in archive.Entries)
						using (var input = entry.Open())
						using (var buffer = new MemoryStream()) { input.CopyTo(buffer); entries.Add(new KeyValuePair<string, byte[]>(entry.FullName, buffer.ToArray())); }
			Write(path, prefix, entries);
		}
	}

	public class QuickZipItem
	{
		internal QuickZipItem(ZipArchiveEntry entry)
		{
			FullName = "\\" + entry.FullName.Replace('/', '\\');
			Name = entry.Name;
			Size = entry.Length;
		}
		public string Name { get; }
		public string FullName { get; }
		public long Size { get; }
	}

	public static class QuickZip
	{
		public static void Zip(string zipFileName, string password, bool overwriteFiles, bool recursive, bool preservePaths, params string[] filesToZip)
		{
			Zip(zipFileName, password, overwriteFiles, recursive, preservePaths, null, filesToZip);
		}

		/// <summary>
		/// The password is ignored in this stub, so entries are stored unencrypted. Xceed's
		/// QuickZip encrypts them when the password is not empty.
		/// </summary>
		public static void Zip(string zipFileName, string password, bool overwriteFiles, bool recursive, bool preservePaths, XceedSfxPrefix sfxPrefix, params string[] filesToZip)
		{
			var entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
			if (File.Exists(zipFileName) && !overwriteFiles)
				using (var archive = ZipFile.OpenRead(zipFileName))
					foreach (var entry in archive.Entries)
						using (var input = entry.Open())
						using (var buffer = new MemoryStream()) { input.CopyTo(buffer); entries[entry.FullName] = buffer.ToArray(); }
			foreach (var spec in filesToZip.Where(f => !string.IsNullOrEmpty(f)))
			{
				var folder = Path.GetDirectoryName(Path.GetFullPath(spec));
				var pattern = Path.GetFileName(spec);
				if (Directory.Exists(spec)) { folder = Path.GetFullPath(spec); pattern = "*"; }
				if (!Directory.Exists(folder)) continue;
				foreach (var file in Directory.GetFiles(folder, pattern, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
				{
					var name = preservePaths ? file.Substring(Path.GetPathRoot(file).Length) : recursive ? file.Substring(folder.Length).TrimStart('\\', '/') : Path.GetFileName(file);
					entries[name.Replace('\\', '/')] = File.ReadAllBytes(file);
				}
			}
			Archives.Write(zipFileName, sfxPrefix, entries);
		}

		public static void Unzip(string zipFileName, string destinationFolder, params string[] filesToUnzip)
		{
			var patterns = (filesToUnzip == null || filesToUnzip.Length == 0 ? new[] { "*" } : filesToUnzip).Select(Wildcard.ToRegex).ToList();
			using (var archive = ZipFile.OpenRead(zipFileName))
				foreach (var entry in archive.Entries)
				{
					if (string.IsNullOrEmpty(entry.Name) || !patterns.Any(p => p.IsMatch(entry.Name) || p.IsMatch(entry.FullName))) continue;
					var target = Path.Combine(destinationFolder, entry.FullName.Replace('/', Path.DirectorySeparatorChar));
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					entry.ExtractToFile(target, true);
				}
		}

		public static QuickZipItem[] GetZipContents(string zipFileName, params string[] filesToList)
		{
			var patterns = (filesToList == null || filesToList.Length == 0 ? new[] { "*" } : filesToList).Select(Wildcard.ToRegex).ToList();
			using (var archive = ZipFile.OpenRead(zipFileName))
				return archive.Entries.Where(e => !string.IsNullOrEmpty(e.Name) && patterns.Any(p => p.IsMatch(e.Name) || p.IsMatch(e.FullName))).Select(e => new QuickZipItem(e)).ToArray();
		}
	}
}

namespace Xceed.Zip.Sfx
{
	public enum ExistingFileBehavior { Prompt, OverwriteAny, OverwriteOlder, Replace, Skip }

	public class XceedSfxPrefix
	{
		readonly AbstractFile stub;
		public XceedSfxPrefix(AbstractFile sfxBinary) { stub = sfxBinary; }
		public ExistingFileBehavior ExistingFileBehavior { get; set; }
		public bool DeleteUnzippedFiles { get; set; }
		public string DefaultDestinationFolder { get; set; }
		public List<string> DialogMessages { get; } = new List<string>();
		public List<string> ButtonCaptions { get; } = new List<string>();
		public List<string> ExecuteAfter { get; } = new List<string>();
		internal byte[] ReadStub()
		{
			using (var input = stub.OpenRead())
			using (var buffer = new MemoryStream()) { input.CopyTo(buffer); return buffer.ToArray(); }
		}
	}
}
