/*
 * Reports one product's install result; the constructor sets ProductCode to 0 and ErrorMessage to
 * empty, so neither starts null.
 */
using System;

namespace ZENVIVIO.Business.EventTypes
{
	[Serializable]
	public sealed class InstallationStatusEventXmlData
	{
		public InstallationStatusEventXmlData()
		{
			ProductCode = 0;
			ErrorMessage = String.Empty;
		}

        public int ProductCode { get; set; }

        public bool Installed { get; set; }

		public int ErrorCode { get; set; }

		public String ErrorMessage { get; set; }
	}
}
