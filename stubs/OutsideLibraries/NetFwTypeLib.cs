// Stand-in for the outside library NetFwTypeLib (Windows Firewall COM type library), not the project's code.
using System.Collections;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
	public enum NET_FW_ACTION_ { NET_FW_ACTION_BLOCK = 0, NET_FW_ACTION_ALLOW = 1, NET_FW_ACTION_MAX = 2 }
	public enum NET_FW_RULE_DIRECTION_ { NET_FW_RULE_DIR_IN = 1, NET_FW_RULE_DIR_OUT = 2, NET_FW_RULE_DIR_MAX = 3 }
	public enum NET_FW_IP_PROTOCOL_ { NET_FW_IP_PROTOCOL_TCP = 6, NET_FW_IP_PROTOCOL_UDP = 17, NET_FW_IP_PROTOCOL_ANY = 256 }

	[ComImport, Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface INetFwRule
	{
		string Name { get; set; }
		string Description { get; set; }
		string ApplicationName { get; set; }
		int Protocol { get; set; }
		string LocalPorts { get; set; }
		NET_FW_RULE_DIRECTION_ Direction { get; set; }
		bool Enabled { get; set; }
		NET_FW_ACTION_ Action { get; set; }
	}

	[ComImport, Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface INetFwRules : IEnumerable
	{
		[DispId(-4)]
		new IEnumerator GetEnumerator();
		void Add(INetFwRule rule);
		void Remove(string name);
	}

	[ComImport, Guid("98325047-C671-4174-8D81-DEFCD3F03186"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface INetFwPolicy2
	{
		INetFwRules Rules { get; }
	}
}
