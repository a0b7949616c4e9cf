namespace ZENVIVIO.Business.Common.Enums
{
	/// <summary>
	/// The kind of computer an agent runs on; agents send the name (WORKSTATION, LAPTOP, SERVER).
	/// </summary>
	public enum ComputerTypeEnum
	{
		UNKNOWN = 0,
		WORKSTATION,
		LAPTOP,
		SERVER
	}
}
