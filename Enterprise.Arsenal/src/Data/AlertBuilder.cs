/*
 * Turns an alert type and a format template into the alert message text. Each supported type picks
 * which of the caller's values fill the template's numbered placeholders, and any other type
 * throws.
 */
using System;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Arsenal.Data
{
	/// <summary>
	/// Responsible for creating the syslog message contents.
	/// </summary>
	public static class AlertBuilder
	{
		/// <summary>
		/// Creates the syslog message based on the alert type and parameters provided.
		/// </summary>
		public static string GetAlertString(AlertTypeEnum alertType, string alertDesc, string agentName, string patchTitle, int missingPatchCount, string errorMessage)
		{
			string alertString = string.Empty;
			// Arguments a type does not use are ignored, so callers may pass null for them.
			switch (alertType)
			{
				case AlertTypeEnum.FailedPatch:
					alertString = string.Format(alertDesc, agentName, patchTitle);
					break;
				case AlertTypeEnum.RebootRequired:
					// The argument order is reversed here: {0} is the patch title and {1} is the
					// agent, unlike FailedPatch.
					alertString = string.Format(alertDesc, patchTitle, agentName);
					break;
				case AlertTypeEnum.InfectedMissingPatch:
					alertString = string.Format(alertDesc, agentName);
					break;
				case AlertTypeEnum.InfectedMissingPatches:
					// Example: the template "{0} is missing {1} patches" with agent PC1 and count
					// 3 gives "PC1 is missing 3 patches".
					alertString = string.Format(alertDesc, agentName, missingPatchCount);
					break;
				case AlertTypeEnum.WindowsUpdateDisabled:
					alertString = string.Format(alertDesc, agentName);
					break;
				case AlertTypeEnum.APAgentInstallationFailed:
					alertString = string.Format(alertDesc, agentName, errorMessage);
					break;
				case AlertTypeEnum.NeedsCredentials:
					alertString = string.Format(alertDesc, agentName);
					break;
				// These two types return the template unformatted, so any braces in it are kept as
				// written.
				case AlertTypeEnum.DeviceControlManagedByLumension:
					alertString = alertDesc;
					break;
				case AlertTypeEnum.ExceedingLicense:
					alertString = alertDesc;
					break;
				default:
					throw new NotSupportedException("Only following alerts supported: InfectedMissingPatch(es), RebootRequired and FailedPatch");
			}

			return alertString;
		}
	}
}
