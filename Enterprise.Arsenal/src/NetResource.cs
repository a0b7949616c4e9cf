using System;
using System.Runtime.InteropServices;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// Which network resources WNetOpenEnum lists (RESOURCE_*).
	/// </summary>
	public enum ResourceScope
	{
		RESOURCE_CONNECTED = 0x00000001,
		RESOURCE_GLOBALNET = 0x00000002,
		RESOURCE_REMEMBERED = 0x00000003,
		RESOURCE_RECENT = 0x00000004,
		RESOURCE_CONTEXT = 0x00000005
	}

	/// <summary>
	/// RESOURCETYPE_* of a network resource.
	/// </summary>
	public enum ResourceType
	{
		RESOURCETYPE_ANY = 0,
		RESOURCETYPE_DISK = 1,
		RESOURCETYPE_PRINT = 2,
		RESOURCETYPE_RESERVED = 3
	}

	/// <summary>
	/// How a network resource is shown (RESOURCEDISPLAYTYPE_*).
	/// </summary>
	public enum ResourceDisplayType
	{
		RESOURCEDISPLAYTYPE_GENERIC = 0x0,
		RESOURCEDISPLAYTYPE_DOMAIN = 0x1,
		RESOURCEDISPLAYTYPE_SERVER = 0x2,
		RESOURCEDISPLAYTYPE_SHARE = 0x3,
		RESOURCEDISPLAYTYPE_FILE = 0x4,
		RESOURCEDISPLAYTYPE_GROUP = 0x5,
		RESOURCEDISPLAYTYPE_NETWORK = 0x6,
		RESOURCEDISPLAYTYPE_ROOT = 0x7,
		RESOURCEDISPLAYTYPE_SHAREADMIN = 0x8,
		RESOURCEDISPLAYTYPE_DIRECTORY = 0x9,
		RESOURCEDISPLAYTYPE_TREE = 0xA,
		RESOURCEDISPLAYTYPE_NDSCONTAINER = 0xB
	}

	/// <summary>
	/// RESOURCEUSAGE_* flags of a network resource.
	/// </summary>
	[Flags]
	public enum ResourceUsage
	{
		RESOURCEUSAGE_CONNECTABLE = 0x00000001,
		RESOURCEUSAGE_CONTAINER = 0x00000002,
		RESOURCEUSAGE_NOLOCALDEVICE = 0x00000004,
		RESOURCEUSAGE_SIBLING = 0x00000008,
		RESOURCEUSAGE_ATTACHED = 0x00000010,
		RESOURCEUSAGE_ALL = (RESOURCEUSAGE_CONNECTABLE | RESOURCEUSAGE_CONTAINER | RESOURCEUSAGE_ATTACHED)
	}

	/// <summary>
	/// The Win32 NETRESOURCE structure; the fields keep its layout, so do not reorder them.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class NETRESOURCE
	{
		public ResourceScope dwScope = 0;
		public ResourceType dwType = 0;
		public ResourceDisplayType dwDisplayType = 0;
		public ResourceUsage dwUsage = 0;
		public string lpLocalName = "";
		public string lpRemoteName = "";
		public string lpComment = "";
		public string lpProvider = "";
	}
}
