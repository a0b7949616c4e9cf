using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;

namespace Enterprise.Console
{
	/// <summary>
	/// Values some pages test for that the library's enums do not hold. Each takes the next
	/// number after the last member of the library enum beside it, so no stored value matches it
	/// by chance; DataCenter is the library's server policy type.
	/// </summary>
	public enum ThreatCategoryTypeEnum
	{
		LiveGridCheck = ThreatCategoryEnum.Dialer + 1
	}

	public enum DeviceType
	{
		WPD = DeviceTypeEnum.macOS + 1
	}

	public enum DeviceControlAuditType
	{
		WPDDevice = DeviceControlEventTypeEnum.SXS_EVENT_MEDIUM_ENCRYPTED + 1
	}

	public static class PolicyTypes
	{
		public enum PolicyType
		{
			DataCenter = PolicyTypeEnum.Server,
			Global = PolicyTypeEnum.PatchManagement + 1
		}
	}

	public enum ZENVIVIO_POLICY_TYPE
	{
		ACCESS_PROTECTION_SETTINGS = PolicyTypeEnum.PatchManagement + 2
	}
}
