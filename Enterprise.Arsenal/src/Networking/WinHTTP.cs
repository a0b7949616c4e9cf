/*
 * Resolves which proxy servers to use for a URL by running a proxy auto-config (PAC) file through
 * WinHTTP, and turns WinHTTP error codes into readable names. GetProxy opens a WinHTTP session,
 * copies the option and result structs into unmanaged memory, calls WinHttpGetProxyForUrl, then
 * hands the semicolon-separated proxy and bypass strings to ParseServerList. Every buffer it
 * allocates or receives, and the session handle, is released before it returns. It returns 0 or a
 * Win32 error code instead of throwing.
 */
using System;
using System.Runtime.InteropServices;

namespace Enterprise.Arsenal.Networking
{
	public class WinHTTP
	{
		/// <summary>
		/// Zero, so callers can compare GetProxy's return value against it to detect success.
		/// </summary>
		public const int ERROR_SUCCESS = (int)WinHTTPErrors.SUCCESS;

		#region DllImports

		[DllImport("winhttp.dll", CharSet=CharSet.Unicode, SetLastError=true)] 
		public static extern IntPtr WinHttpOpen (IntPtr userAgentStr, int dwAccessType, IntPtr proxyNameStr, IntPtr proxyBypassStr, int dwFlags);

		[DllImport("winhttp.dll", CharSet=CharSet.Unicode,SetLastError=true)] 
		public static extern bool WinHttpGetProxyForUrl(IntPtr hSession, IntPtr lpcwszUrl, IntPtr pAutoProxyOptions, IntPtr pProxyInfo);

		[DllImport("winhttp.dll", CharSet=CharSet.Unicode,SetLastError=true)] 
		public static extern bool WinHttpCloseHandle(IntPtr hInternet);

		/// <summary>
		/// Used only to release the proxy and bypass strings that WinHttpGetProxyForUrl allocates
		/// inside WINHTTP_PROXY_INFO; WinHTTP requires the caller to free them with GlobalFree.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern IntPtr GlobalFree(IntPtr hMem);


		#endregion

		#region Error Conversion

		static public string WinHTTPErrorToString(int errorCode)
		{
			string result = Enterprise.Arsenal.StringResources.RES_WebProxy2_HTTPErrorNotDefined;

			try
			{
				// Casting an int to an enum does not validate it, so codes without a member come
				// back as their decimal text: 12002 gives "ERROR_WINHTTP_TIMEOUT", but 12003 gives
				// "12003".
				result = ((WinHTTPErrors) errorCode).ToString();
			}
			catch(Exception ex)
			{
				result = ex.Message;
			}

			return result;
		}

		#endregion

		#region Structs and Enums	

		//   Parameter of WinHttpGetProxyForUrl
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		public struct WINHTTP_AUTOPROXY_OPTIONS {
			/// <summary>
			/// The U4 fields and the field order must match the native WINHTTP_AUTOPROXY_OPTIONS
			/// layout, because StructureToPtr copies them by position.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public int dwFlags;
			[MarshalAs(UnmanagedType.U4)]
			public int dwAutoDetectFlags;
			public string lpszAutoConfigUrl;
			public IntPtr lpvReserved;
			[MarshalAs(UnmanagedType.U4)]
			public int dwReserved;
			public bool fAutoLoginIfChallenged;
		}

		//   Parameter of WinHttpGetProxyForUrl
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		public struct WINHTTP_PROXY_INFO {
			[MarshalAs(UnmanagedType.U4)]
			public int dwAccessType;
			public string lpszProxy;
			public string lpszProxyBypass;
		};
		
		/// <summary>
		/// Access types, auto-proxy flags and detection types share one enum, so some names share a
		/// value, such as AUTO_DETECT and DNS-free DHCP both being 1; pick the member by the field
		/// it is written to.
		/// </summary>
		public enum WinHTTPEnums
		{
			WINHTTP_ACCESS_TYPE_NO_PROXY = 1,
			WINHTTP_ACCESS_TYPE_DEFAULT_PROXY = 0,
			WINHTTP_ACCESS_TYPE_NAMED_PROXY = 3,	
			WINHTTP_AUTOPROXY_AUTO_DETECT = 0x00000001,
			WINHTTP_AUTOPROXY_CONFIG_URL = 0x00000002,
			WINHTTP_AUTOPROXY_RUN_INPROCESS = 0x00010000,
			WINHTTP_AUTOPROXY_RUN_OUTPROCESS_ONLY = 0x00020000,
			WINHTTP_AUTO_DETECT_TYPE_DHCP = 0x00000001,
			WINHTTP_AUTO_DETECT_TYPE_DNS_A = 0x00000002,
		}


		public enum WinHTTPErrors
		{
			WINHTTP_ERROR_BASE = 12000,
			SUCCESS = 0,
			ERROR_NOT_ENOUGH_MEMORY = 8,
			ERROR_WINHTTP_OUT_OF_HANDLES = WINHTTP_ERROR_BASE + 1,
			ERROR_WINHTTP_TIMEOUT = WINHTTP_ERROR_BASE + 2,
			ERROR_WINHTTP_INTERNAL_ERROR = WINHTTP_ERROR_BASE + 4,
			ERROR_WINHTTP_INVALID_URL = WINHTTP_ERROR_BASE + 5,
			ERROR_WINHTTP_UNRECOGNIZED_SCHEME = WINHTTP_ERROR_BASE + 6,
			ERROR_WINHTTP_NAME_NOT_RESOLVED = WINHTTP_ERROR_BASE + 7,
			ERROR_WINHTTP_INVALID_OPTION = WINHTTP_ERROR_BASE + 9,
			ERROR_WINHTTP_OPTION_NOT_SETTABLE = WINHTTP_ERROR_BASE + 11,
			ERROR_WINHTTP_SHUTDOWN = WINHTTP_ERROR_BASE + 12,
			ERROR_WINHTTP_LOGIN_FAILURE = WINHTTP_ERROR_BASE + 15,
			ERROR_WINHTTP_OPERATION_CANCELLED = WINHTTP_ERROR_BASE + 17,
			ERROR_WINHTTP_INCORRECT_HANDLE_TYPE = WINHTTP_ERROR_BASE + 18,
			ERROR_WINHTTP_INCORRECT_HANDLE_STATE = WINHTTP_ERROR_BASE + 19,
			ERROR_WINHTTP_CANNOT_CONNECT = WINHTTP_ERROR_BASE + 29,
			ERROR_WINHTTP_CONNECTION_ERROR = WINHTTP_ERROR_BASE + 30,
			ERROR_WINHTTP_RESEND_REQUEST = WINHTTP_ERROR_BASE + 32,
			ERROR_WINHTTP_CLIENT_AUTH_CERT_NEEDED = WINHTTP_ERROR_BASE + 44,
			ERROR_WINHTTP_CANNOT_CALL_BEFORE_OPEN = WINHTTP_ERROR_BASE + 100,
			ERROR_WINHTTP_CANNOT_CALL_BEFORE_SEND = WINHTTP_ERROR_BASE + 101,
			ERROR_WINHTTP_CANNOT_CALL_AFTER_SEND = WINHTTP_ERROR_BASE + 102,
			ERROR_WINHTTP_CANNOT_CALL_AFTER_OPEN = WINHTTP_ERROR_BASE + 103,
			ERROR_WINHTTP_HEADER_NOT_FOUND = WINHTTP_ERROR_BASE + 150,
			ERROR_WINHTTP_INVALID_SERVER_RESPONSE = WINHTTP_ERROR_BASE + 152,
			ERROR_WINHTTP_INVALID_QUERY_REQUEST = WINHTTP_ERROR_BASE + 154,
			ERROR_WINHTTP_HEADER_ALREADY_EXISTS = WINHTTP_ERROR_BASE + 155,
			ERROR_WINHTTP_REDIRECT_FAILED = WINHTTP_ERROR_BASE + 156,
			ERROR_WINHTTP_AUTO_PROXY_SERVICE_ERROR = WINHTTP_ERROR_BASE + 178,
			ERROR_WINHTTP_BAD_AUTO_PROXY_SCRIPT = WINHTTP_ERROR_BASE + 166,
			ERROR_WINHTTP_UNABLE_TO_DOWNLOAD_SCRIPT = WINHTTP_ERROR_BASE + 167,
			ERROR_WINHTTP_NOT_INITIALIZED = WINHTTP_ERROR_BASE + 172,
			ERROR_WINHTTP_SECURE_FAILURE = WINHTTP_ERROR_BASE + 175,
			ERROR_WINHTTP_SECURE_CERT_DATE_INVALID = WINHTTP_ERROR_BASE + 37,
			ERROR_WINHTTP_SECURE_CERT_CN_INVALID = WINHTTP_ERROR_BASE + 38,
			ERROR_WINHTTP_SECURE_INVALID_CA = WINHTTP_ERROR_BASE + 45,
			ERROR_WINHTTP_SECURE_CERT_REV_FAILED = WINHTTP_ERROR_BASE + 57,
			ERROR_WINHTTP_SECURE_CHANNEL_ERROR = WINHTTP_ERROR_BASE + 157,
			ERROR_WINHTTP_SECURE_INVALID_CERT = WINHTTP_ERROR_BASE + 169,
			ERROR_WINHTTP_SECURE_CERT_REVOKED = WINHTTP_ERROR_BASE + 170,
			ERROR_WINHTTP_SECURE_CERT_WRONG_USAGE = WINHTTP_ERROR_BASE + 179,
			ERROR_WINHTTP_AUTODETECTION_FAILED = WINHTTP_ERROR_BASE + 180,
			ERROR_WINHTTP_HEADER_COUNT_EXCEEDED = WINHTTP_ERROR_BASE + 181,
			ERROR_WINHTTP_HEADER_SIZE_OVERFLOW = WINHTTP_ERROR_BASE + 182,
			ERROR_WINHTTP_CHUNKED_ENCODING_HEADER_SIZE_OVERFLOW = WINHTTP_ERROR_BASE + 183,
			ERROR_WINHTTP_RESPONSE_DRAIN_OVERFLOW = WINHTTP_ERROR_BASE + 184,
			/// <summary>
			/// This has the same value as ERROR_WINHTTP_RESPONSE_DRAIN_OVERFLOW (12184), so the
			/// name WinHTTPErrorToString returns for that code can be either one.
			/// </summary>
			WINHTTP_ERROR_LAST = WINHTTP_ERROR_BASE + 184
		}

		#endregion
		
		#region Methods
		
		static public void ParseServerList(string svrListStr,ref string[] rtnServerList)
		{
			// The output is reset first, so a null or empty input leaves the caller with null
			// rather than an empty array.
			rtnServerList = null;
			if (svrListStr != null && svrListStr.Length > 0)
			{
				char[] seperator = new char[1] {';'};
				// "p1:80;p2:80" gives two entries, while "p1;;p2" gives three, the middle one
				// empty, because Split keeps empty pieces.
				rtnServerList  = svrListStr.Split(seperator);
			}
		}


		static public int GetProxy(string reqUrl, string pacFileUrl, out string[] proxyList, out string[] bypassList)
		{
			// Stays 0 unless a step fails; a later failure, including the close at the end,
			// overwrites an earlier code.
			int returnCode = 0;
			proxyList = null;
			bypassList = null;
			
			IntPtr hSession = new IntPtr();
			IntPtr proxyName = new IntPtr();
			IntPtr proxyBypass = new IntPtr();
			// Allocated before the session is opened and freed at the very end on both paths,
			// because WinHttpOpen only reads it.
			IntPtr userAgent = Marshal.StringToHGlobalUni("WinHTTP Proxy Accessor");

			hSession = WinHttpOpen(userAgent, (int) WinHTTPEnums.WINHTTP_ACCESS_TYPE_NO_PROXY, proxyName, proxyBypass, 0);
			if (hSession == IntPtr.Zero)
			{
				returnCode = Marshal.GetLastWin32Error();
			}
			else
			{
				IntPtr url = Marshal.StringToHGlobalUni(reqUrl);

				WINHTTP_AUTOPROXY_OPTIONS autoProxyOptions;
				WINHTTP_PROXY_INFO proxyInfo;

				autoProxyOptions = new WINHTTP_AUTOPROXY_OPTIONS();
				proxyInfo = new WINHTTP_PROXY_INFO();

				// Only CONFIG_URL is set, so WinHTTP evaluates the PAC file at pacFileUrl and does
				// no DHCP or DNS auto-detection.
				autoProxyOptions.dwFlags = (int) WinHTTP.WinHTTPEnums.WINHTTP_AUTOPROXY_CONFIG_URL;

				autoProxyOptions.dwAutoDetectFlags = 0;
                //(dwAutoDetectFlags does not apply when WINHTTP_AUTOPROXY_CONFIG_URL is specified in dwFlags) 

				autoProxyOptions.lpszAutoConfigUrl = pacFileUrl;
				autoProxyOptions.lpvReserved = new IntPtr();
				autoProxyOptions.dwReserved = 0;
				autoProxyOptions.fAutoLoginIfChallenged = false;

				// This struct is an output buffer; its null strings are filled by
				// WinHttpGetProxyForUrl.
				proxyInfo.dwAccessType = (int) WinHTTP.WinHTTPEnums.WINHTTP_ACCESS_TYPE_DEFAULT_PROXY;
				proxyInfo.lpszProxy = null;
				proxyInfo.lpszProxyBypass = null;

				// The options struct holds a marshaled string pointer, and StructureToPtr
				// allocates it; it is released with DestroyStructure below.
				IntPtr autoProxyOptionsPtr = Marshal.AllocHGlobal(Marshal.SizeOf( autoProxyOptions ));
				IntPtr proxyInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf( proxyInfo ));
				
				// fDeleteOld is false because freshly allocated memory holds no earlier structure
				// whose strings could be freed.
				Marshal.StructureToPtr(autoProxyOptions, autoProxyOptionsPtr, false );
				Marshal.StructureToPtr(proxyInfo, proxyInfoPtr, false );

				//WinHttpGetProxyForUrl returns true regardless if proxy exists
				if (WinHttpGetProxyForUrl(hSession, url, autoProxyOptionsPtr, proxyInfoPtr))
				{
					// The proxy strings are copied into managed strings here; the native buffers
					// WinHTTP allocated for them are then freed.
					proxyInfo = (WINHTTP_PROXY_INFO)Marshal.PtrToStructure(proxyInfoPtr, typeof(WinHTTP.WINHTTP_PROXY_INFO));
					ParseServerList(proxyInfo.lpszProxy,ref proxyList);
					ParseServerList(proxyInfo.lpszProxyBypass,ref bypassList);
					// PtrToStructure has already copied the strings into managed ones, so the raw
					// native pointers are read back from their field offsets to free the
					// WinHTTP-owned buffers.
					IntPtr nativeProxy = Marshal.ReadIntPtr(proxyInfoPtr, Marshal.OffsetOf(typeof(WINHTTP_PROXY_INFO), "lpszProxy").ToInt32());
					IntPtr nativeBypass = Marshal.ReadIntPtr(proxyInfoPtr, Marshal.OffsetOf(typeof(WINHTTP_PROXY_INFO), "lpszProxyBypass").ToInt32());
					if (nativeProxy != IntPtr.Zero) GlobalFree(nativeProxy);
					if (nativeBypass != IntPtr.Zero) GlobalFree(nativeBypass);
				}
				else
				{
					returnCode = Marshal.GetLastWin32Error();
				}

				if (url != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(url);
				}

				if (autoProxyOptionsPtr != IntPtr.Zero)
				{
					// DestroyStructure frees the marshaled copy of lpszAutoConfigUrl that
					// StructureToPtr made, before the block itself is released.
					Marshal.DestroyStructure(autoProxyOptionsPtr, typeof(WINHTTP_AUTOPROXY_OPTIONS));
					Marshal.FreeHGlobal(autoProxyOptionsPtr);
				}

				if (proxyInfoPtr != IntPtr.Zero)
				{
					// DestroyStructure is not used here because, on success, the native string
					// fields were already released with GlobalFree above.
					Marshal.FreeHGlobal(proxyInfoPtr);
				}

				// A close failure replaces returnCode even when the proxy lookup itself succeeded,
				// so a nonzero result does not prove proxyList is null.
				if (!WinHttpCloseHandle(hSession))
				{
					returnCode = Marshal.GetLastWin32Error();
				}
	            
			}

			if (userAgent != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(userAgent);
			}

			return returnCode;	
		}

		#endregion
	}
}
