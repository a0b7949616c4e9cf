using System;
using System.Collections;
using System.Runtime.InteropServices;

using Enterprise.Logging;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// Summary description for ServerEnum.
	/// </summary>
	public class ServerEnum
	{
	#region Interop

		public ServerEnum()
		{
		}
		/// <summary>
		/// Hold return results of the WNetOpenEnum function
		/// </summary>
		private enum ErrorCodes : int  
		{ //See winerror.h for values
			/// <summary>
			/// Values are Win32 error codes; any other code returned by the enumeration ends the
			/// loop early.
			/// </summary>
			NO_ERROR = 0,
			ERROR_NO_MORE_ITEMS = 259
		}

		/// <summary>
		/// Calls the Win32 function WNetOpenEnum
		/// </summary>
		[DllImport("Mpr.dll", EntryPoint = "WNetOpenEnumA")]
		private static extern ErrorCodes WNetOpenEnum(ResourceScope dwScope, 
			ResourceType dwType, ResourceUsage dwUsage, NETRESOURCE p, 
			out IntPtr lphEnum); 

		/// <summary>
		/// Calls the Win32 function WNetCloseEnum
		/// </summary>
		[DllImport("Mpr.dll", EntryPoint = "WNetCloseEnum")]
		private static extern ErrorCodes WNetCloseEnum(IntPtr hEnum); 

		/// <summary>
		/// Calls the Win32 function WNetEnumResource
		/// </summary>
		[DllImport("Mpr.dll", EntryPoint = "WNetEnumResourceA")]
		private static extern ErrorCodes WNetEnumResource (IntPtr hEnum,
			ref uint lpcCount,IntPtr buffer,ref uint lpBufferSize);

		/// <summary>
		/// Returns NETRESOURCE entries whose display type is domain, found under domainStr and one
		/// level of containers below it.
		/// </summary>
		public ArrayList EnumerateDomains(string domainStr)
		{
			ArrayList list = new ArrayList();
			NETRESOURCE pRsrc = new NETRESOURCE();
			int depth = 0;

			// A null or empty name starts from the root of the network.
			pRsrc.lpRemoteName = domainStr;
			EnumerateServers(pRsrc,ResourceScope.RESOURCE_GLOBALNET,
				ResourceType.RESOURCETYPE_ANY,
				ResourceUsage.RESOURCEUSAGE_ALL,
				ResourceDisplayType.RESOURCEDISPLAYTYPE_DOMAIN,
				list,depth,true);

			return list;
		}

		/// <summary>
		/// Recursive function to enumerate the network
		/// </summary>
		/// <param name="pRsrc">A pointer to a NETRESOURCE data structure. This pointer must be set to NULL to obtain a list of root-level network resources.</param>
		/// <param name="scope">resources to be enumerated</param>
		/// <param name="type">resource types to be enumerated</param>
		/// <param name="usage">resource usage</param>
		/// <param name="displayType">The display type group</param>
		private void EnumerateServers(NETRESOURCE pRsrc, ResourceScope scope, 
			ResourceType type, ResourceUsage usage,
			ResourceDisplayType displayType, 
			ArrayList rtnArray, int depth,
			bool domains)
		{
			
			// The same 16 KB buffer is reused for every entry at this level; WNetEnumResource may
			// rewrite bufferSize.
			uint bufferSize = 16384;
			IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)bufferSize);
			IntPtr handle = IntPtr.Zero;

			//
			// Set up the function call
			//

			ErrorCodes result;
			// One entry per call, so the buffer always holds a single NETRESOURCE at its start.
			uint count = 1;

			result = WNetOpenEnum(scope, type, usage, pRsrc, out handle);
			
			if (result == ErrorCodes.NO_ERROR)
			{
				// Loops until the provider reports no more items; any other failure breaks out
				// instead.
				do
				{
					//
					// Perform the function call and evaluate the result
					//
					result = WNetEnumResource(handle, ref count, buffer, 
						ref bufferSize);
					
					if (result == ErrorCodes.NO_ERROR)
					{
						//
						// Marshal the returned data from the buffer and put
						// it in an array (rtnArray)
						//
						System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, pRsrc);
						
						Logger.Instance.Trace("Name: " + pRsrc.lpRemoteName + 
							" Type: " + Convert.ToString(pRsrc.dwType) + " DisplayType: "+ 
							Convert.ToString(pRsrc.dwDisplayType) +" Scope: "+ 
							Convert.ToString(pRsrc.dwScope) +" Usage: "+ 
							Convert.ToString(pRsrc.dwUsage));

						if(pRsrc.dwDisplayType == displayType)
						{
							// A fresh structure is filled for the list, because pRsrc is reused
							// for the next entry.
							NETRESOURCE temp = new NETRESOURCE();
							System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, temp);
							rtnArray.Add(temp);
						}

						// With domains set, recursion stops after depth 1, so only the root and
						// one container level are searched.
						if((domains && depth < 1 &&
							(pRsrc.dwUsage & ResourceUsage.RESOURCEUSAGE_CONTAINER)
							== ResourceUsage.RESOURCEUSAGE_CONTAINER) ||
							(!domains &&
							(pRsrc.dwUsage & ResourceUsage.RESOURCEUSAGE_CONTAINER) == 
							ResourceUsage.RESOURCEUSAGE_CONTAINER))
						{
							//
							// If the NETRESOURCE structure represents a container resource, 
							// call the EnumerateServers function recursively.
							//
						
							EnumerateServers(pRsrc, scope, type, usage, displayType,
								rtnArray, depth + 1, true);
						}
					}
					else if (result != ErrorCodes.ERROR_NO_MORE_ITEMS)
					{
						break;
					}
				} while (result != ErrorCodes.ERROR_NO_MORE_ITEMS);

				//
				// Call the WNetCloseEnum function to end the enumeration
				//
				WNetCloseEnum(handle);
			}
			// Freed on every path, including when WNetOpenEnum fails; the handle is closed only if
			// it was opened.
			System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
		}

		
	#endregion
	}
}
