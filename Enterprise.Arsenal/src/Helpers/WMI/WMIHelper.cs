namespace Enterprise.Arsenal.Helpers.WMI
{
	using System;
	using System.Management;

	using Enterprise.Logging;

	/// <summary>
	/// WMI look-ups on remote computers.
	/// </summary>
	public static class WMIHelper
	{
		/// <summary>
		/// Hyper-V WMI namespaces, newest first.
		/// </summary>
		private static readonly string[] VirtualizationNamespaces = { @"root\virtualization\v2", @"root\virtualization" };

		/// <summary>
		/// Connects to the Hyper-V WMI namespace of the computer, as the given user or, with a null
		/// user, as the current account. Returns the connected scope, or null when the computer has
		/// no Hyper-V role or cannot be reached.
		/// </summary>
		public static ManagementScope IsHyperVRoleEnabled(string computerNameOrIP, string userName, string password)
		{
			ConnectionOptions options = new ConnectionOptions { Timeout = new TimeSpan(0, 0, 30) };
			if (userName != null)
			{
				options.Username = userName;
				options.Password = password;
			}

			foreach (string virtualizationNamespace in VirtualizationNamespaces)
			{
				try
				{
					ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\{1}", computerNameOrIP, virtualizationNamespace), options);
					scope.Connect();
					return scope;
				}
				catch (Exception ex)
				{
					Logger.Instance.Debug("Hyper-V WMI namespace {0} not available on {1}: {2}", virtualizationNamespace, computerNameOrIP, ex.Message);
				}
			}

			return null;
		}
	}
}
