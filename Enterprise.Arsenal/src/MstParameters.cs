using System.Collections;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// Container for hash table of MST parameters
	/// </summary>
	public class MstParameters
	{
		public const string POLICYSVCNAME = "POLICYSVCNAME";
		public const string POLICYSVCPORT = "POLICYSVCPORT";
		public const string MAGICNUMBER = "MAGICNUMBER";
		public const string PGUID = "PGUID";
		public const string ARPNOREMOVE = "ARPNOREMOVE";
		public const string ARPSYSTEMCOMPONENT = "ARPSYSTEMCOMPONENT";
		public const string CHUNKDELAYINTERVAL = "CHUNKDELAYINTERVAL";
		public const string SOAPTIMEOUTINSECONDS = "SOAPTIMEOUTINSECONDS";		
		public const string HIDEAGENTFROMARP = "HIDEAGENTFROMARP";
        public const string USEBETAAGENT = "USEBETAAGENT";
		public const string SKUCODE = "SKUCODE";
		public const string AGENTLANGUAGE = "AGENTLANGUAGE";
		public const string RUNMI = "RUNMI";
		public const string VSSURL = "VSSURL";
        public const string SITEGUID = "SITEGUID";
        /// <summary>
        /// Unlike its neighbours this is a static field, not a const, so any code can reassign it
        /// at run time.
        /// </summary>
        public static string INSTALLERGUID = "INSTALLERGUID";
        public const string ROAMINGURL = "ROAMINGURL";

        /// <summary>
        /// The value is used as a property name, so it must stay a legal MSI property identifier;
        /// underscores stand in for hyphens.
        /// </summary>
        public const string ROAMING_INSTALLER_CREATION_DATE = "F42EFBA9_5391_432E_B98B_4EEEFEA88827";
        public const string ROAMING_INSTALLER_EXPIRATION_TIME = "A2FC6CFE_A4F0_4B37_8AA0_6D305C8D4C0C";

		private Hashtable parameters;

		/// <summary>
		/// Create container for hash table of MST parameters. 
		/// </summary>
		public MstParameters()
		{
			parameters = new Hashtable();
		}

		/// <summary>
		/// Get or set MST parameter value.
		/// </summary>
		public string this[string paramName]
		{
			get
			{ 
				// Hashtable returns null for an absent key, so a name that was never set reads
				// back as null rather than throwing.
				return (string) parameters[paramName]; 
			}
			set
			{ 
				parameters[paramName] = value; 
			}
		}

		/// <summary>
		/// Get an enumerator to iterate through the params hash table.
		/// </summary>
		public IDictionaryEnumerator GetEnumerator()
		{
			// Enumeration order follows the Hashtable and is not insertion order, so properties
			// are written to the MSI in no fixed order.
			return parameters.GetEnumerator();
		}
	}
}
