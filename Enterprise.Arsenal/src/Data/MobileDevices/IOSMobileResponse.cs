namespace Enterprise.Arsenal.Data.MobileDevices
{
	/// <summary>
	/// SuccessfulRequest is kept apart from code and message; this class does not set it from them.
	/// </summary>
	public class IOSMobileResponse : IMobileResponse
	{
		private bool _successfulRequest;

		/// <summary>
		/// Gets the message UUID.
		/// </summary>
		/// <value>
		/// The message UUID.
		/// </value>
		public string msg_uuid { get; set; }

		public bool SuccessfulRequest
		{
			get { return _successfulRequest; }
			set { _successfulRequest = value; }
		}

		public int code { get; set; } //response code
		public string message { get; set; } //response message
	}
}
