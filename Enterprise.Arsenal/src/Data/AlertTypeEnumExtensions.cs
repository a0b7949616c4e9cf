using System;
using System.Text;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Arsenal.Data
{
	/// <summary>
	/// This static class provides convenience routines for the AlertTypeEnum
	/// </summary>
	public static class AlertTypeEnumExtensions
	{
		#region Patch Management Alert methods

		/// <summary>
		/// Lazily built without locking; concurrent first calls may each build an array, all with
		/// the same contents.
		/// </summary>
		private static AlertTypeEnum[] _patchManagementAlerts;

		/// <summary>
		/// Returns the list of alerts under Patch Management
		/// </summary>
		public static AlertTypeEnum[] PatchManagementAlerts
		{
			get
			{
				if (_patchManagementAlerts == null)
				{
					_patchManagementAlerts = new AlertTypeEnum[] {
					    AlertTypeEnum.InfectedMissingPatch,
					    AlertTypeEnum.InfectedMissingPatches,
					    AlertTypeEnum.WindowsUpdateDisabled,
					    AlertTypeEnum.NewPatch,
					    AlertTypeEnum.FailedPatch,
					    AlertTypeEnum.NewProduct,
					    AlertTypeEnum.RebootRequired
					};
				}

				// The same array is handed to every caller, so writing to it changes the set for
				// the whole process.
				return _patchManagementAlerts;
			}
		}

		/// <summary>
		/// Determines whether an alert is part of the patch management alert set or not.
		/// </summary>
		public static bool IsPatchManagement(this AlertTypeEnum alert)
		{
			// Linear search; fine for these few entries.
			return (Array.IndexOf<AlertTypeEnum>(PatchManagementAlerts, alert) >= 0);
		}

		#endregion

		#region Critical Alerts

		private static AlertTypeEnum[] _criticalAlerts;

		/// <summary>
		/// Array of critical alerts.
		/// </summary>
		public static AlertTypeEnum[] CriticalAlerts
		{
			get
			{
				if (_criticalAlerts == null)
				{
					_criticalAlerts = new AlertTypeEnum[] { AlertTypeEnum.APAgentInstallationFailed, AlertTypeEnum.NeedsCredentials };
				}

				return _criticalAlerts;
			}
		}

		/// <summary>
		/// ExceedingLicense is both sticky and informational.
		/// </summary>
		private static AlertTypeEnum[] _stickyAlerts;
		/// <summary>
		/// List of sticky alerts
		/// </summary>
		public static AlertTypeEnum[] StickyAlerts
		{
			get
			{
				if (_stickyAlerts == null)
				{
					_stickyAlerts = new AlertTypeEnum[] { AlertTypeEnum.ExceedingLicense };
				}

				return _stickyAlerts;
			}
		}

		/// <summary>
		/// Returns true if the given alert type is a critical alert.
		/// </summary>
		public static bool IsCritical(this AlertTypeEnum alert)
		{
			return Array.IndexOf(CriticalAlerts, alert) >= 0;
		}

		/// <summary>
		/// Returns true if the given alert type is a sticky alert.
		/// </summary>
		public static bool IsSticky(this AlertTypeEnum alert)
		{
			return Array.IndexOf(StickyAlerts, alert) >= 0;
		}

		/// <summary>
		/// Returns a string where alert type enums are comma seperated for use in a SQL query. 
		/// For example: (2, 3, 4, 5) when all critical alerts are in that set.
		/// Note: Because alert types are patch management critical alerts are grouped together 
		/// in the database (2, 3, 4, and 5), we simply can use: alert_type >= 2 AND alert_type <= 5
		/// However, future enhancements may be order independent so it may be easier just to fetch
		/// the top X alerts in the alert type field.
		/// Both of the above methods work. I included a call to the "IN" clause instead of "IN (query)" just to make things flexible.
		/// </summary>
		public static string GetCriticalAlertsForSQLQuery()
		{
			// Example: if CriticalAlerts held values 2 and 3 the result would be "(2,3) ", with a
			// trailing space.
			return ConvertToCommaSeparatedString(CriticalAlerts);
		}
		#endregion

		#region Informational Alerts

		private static AlertTypeEnum[] _informationalAlerts;

		/// <summary>
		/// Array of informational alerts.
		/// </summary>
		public static AlertTypeEnum[] InformationalAlerts
		{
			get
			{
				if (_informationalAlerts == null)
				{
					_informationalAlerts = new AlertTypeEnum[]{
					        AlertTypeEnum.DeviceControlManagedByLumension,AlertTypeEnum.ExceedingLicense
					 };
				}

				return _informationalAlerts;
			}
		}

		/// <summary>
		/// Returns true if the given alert type is an informational alert.
		/// </summary>
        public static bool IsInformational(this AlertTypeEnum alert)
        {
            return Array.IndexOf(InformationalAlerts, alert) >= 0;
        }

		/// <summary>
		/// Returns a string where alert type enums are comma seperated for use in a SQL query. 
		/// For example: (2, 3, 4, 5) when all informational alerts are in that set.
		/// Note: Because alert types are patch management critical alerts are grouped together 
		/// in the database (2, 3, 4, and 5), we simply can use: alert_type >= 2 AND alert_type <= 5
		/// However, future enhancements may be order independent so it may be easier just to fetch
		/// the top X alerts in the alert type field.
		/// Both of the above methods work. I included a call to the "IN" clause instead of "IN (query)" just to make things flexible.
		/// </summary>
        public static string GetInformationalAlertsForSQLQuery()
        {
            return ConvertToCommaSeparatedString(InformationalAlerts);
        }

		#endregion

		#region Private helper methods

		/// <summary>
		/// Converts the given set of alerts to string and separates them using commas
		/// </summary>
		/// <param name="alertTypes">The set of alert types to covert to string</param>
		/// <returns>String form of the given set of alerts where elements are separated by commas.</returns>
		private static string ConvertToCommaSeparatedString(AlertTypeEnum[] alertTypes)
		{
			StringBuilder strBuilder = new StringBuilder();
			strBuilder.Append("(");

			foreach (AlertTypeEnum alert in alertTypes)
			{
				// Casts through AgentStatusEnum before taking the integer; the number written is
				// the enum's underlying value.
				strBuilder.AppendFormat("{0},", (int)((AgentStatusEnum)alert));
			}

			// Drops the last comma; on an empty set this would remove the "(" instead, leaving ")
			// ".
			strBuilder.Remove(strBuilder.Length - 1, 1); //remove trailing comma
			strBuilder.Append(") ");

			return strBuilder.ToString();
		}


		#endregion
	}
}
