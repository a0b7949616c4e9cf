using System;
using System.Xml;

namespace Gatherer
{
	/// <summary>
	/// One SpursPackage entry of the version manifest: the hash, download address and size of the
	/// latest gatherer. Each value is read from a child element or, failing that, an attribute of
	/// the same name.
	/// </summary>
	public class GathererPackage
	{
		public GathererPackage(XmlNode node)
		{
			MD5 = Read(node, "MD5");
			URL = Read(node, "URL");
			int size;
			Size = int.TryParse(Read(node, "Size"), out size) ? size : 0;
		}

		public string MD5 { get; private set; }
		public string URL { get; private set; }
		public int Size { get; private set; }

		private static string Read(XmlNode node, string name)
		{
			XmlNode child = node[name];
			if (child != null)
				return child.InnerText;

			XmlAttribute attribute = node.Attributes != null ? node.Attributes[name] : null;
			return attribute != null ? attribute.Value : null;
		}
	}
}
