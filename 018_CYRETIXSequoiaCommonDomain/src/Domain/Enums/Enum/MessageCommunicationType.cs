namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	/// <summary>
	/// Types of messages being communicated between Sequoia and Aviator
	/// </summary>
	public enum MessageCommunicationType
	{
		/// <summary>
		/// Call from Sequoia to Aviator
		/// </summary>
		Request = 0,

		/// <summary>
		/// Callback on the reply channel from Aviator to Sequoia for a request
		/// </summary>
		Notification = 1,

		/// <summary>
		/// Success response for a request
		/// </summary>
		RequestSuccess = 2,

		/// <summary>
		/// Error response for a request
		/// </summary>
		RequestError = 3,

		/// <summary>
		/// Asynchronous call from Aviator to Sequoia
		/// </summary>
		NotificationRequest = 4,

		/// <summary>
		/// Callback on the reply channel from Sequoia to Aviator for a notification request
		/// </summary>
		NotificationResponse = 5,

		/// <summary>
		/// Manually initiated test message to check connectivity
		/// </summary>
		ConnectionStatus = 6,

		// the names the MPE (243, 249) sets and routes on
		Outbound = Request, SuccessfulRequest = RequestSuccess, ConnectionStatusNotification = ConnectionStatus, FireAndForgetRequest = NotificationRequest,
	}
}
