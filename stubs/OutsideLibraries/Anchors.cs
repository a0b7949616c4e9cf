// Stand-in for outside libraries of the product's maker (Polipo.WrapperLib, ActiveDirectoryAPI, Zenvivio.Enterprise.*), not the project's code; the tree only imports these namespaces, so each holds one empty marker type.

namespace Polipo.WrapperLib
{
	public static class WrapperLibMarker { }
}

namespace ActiveDirectoryAPI
{
	public static class ActiveDirectoryApiMarker { }
}

namespace Zenvivio.Enterprise.Common
{
	public static class CommonMarker { }
}

namespace Zenvivio.Enterprise.Service.Server
{
	public static class ServerMarker { }
}
