namespace Gatherer
{
	public interface IGathererModel
	{
		/// <summary>
		/// Gathers the support logs and places them in the presupplied destination directory
		/// </summary>
		void GatherLogs();
		/// <summary>
		/// Read after GatherLogs finishes to learn whether the gather worked.
		/// </summary>
		bool Succeeded { get; }
        CustomerInfo Info { get; set; }
        bool IsInstalled();
        void SetLocalMode();
        string GetCultureCode();
        /// <summary>
        /// The folder where gathered logs are left, which is reported when they are collected but
        /// not sent.
        /// </summary>
        string LogPathLocation { get; }
	}
}
