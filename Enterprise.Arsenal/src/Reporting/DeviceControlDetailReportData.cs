using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Device Control Detail Report
	/// </summary>
	[Serializable]
	public class DeviceControlDetailReportData
	{
		/// <summary>
		/// Gets or sets the time when the event was generated.
		/// </summary>
		public DateTime ScanAt { get; set; }

		/// <summary>
		/// Gets or sets the event type of the device event.
		/// </summary>
		public string EventType { get; set; }

		/// <summary>
		/// Gets or sets the logged-in user on the machine.
		/// </summary>
		public string LoggedInUser { get; set; }

		/// <summary>
		/// Gets or sets the type of the device event.
		/// </summary>
		public string DeviceType { get; set; }

		/// <summary>
		/// Gets or sets the unique identifier of the device.
		/// </summary>
		public string UniqueID { get; set; }

		/// <summary>
		/// Gets or sets the name of the computer where the event was recorded.
		/// </summary>
		public string MachineName { get; set; }

		/// <summary>
		/// Gets or sets the policy that provides configurations for the agent.
		/// </summary>
		public string PolicyName { get; set; }

		/// <summary>
		/// Gets or sets the name of the group where the agent is a member.
		/// </summary>
		public string SiteName { get; set; }
	}
}
