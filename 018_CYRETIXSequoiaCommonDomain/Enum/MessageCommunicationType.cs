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
		// the names the export MPE (122) sets and routes on (an event is Helios's own asynchronous call); Error: below
		Send = Request, Response = RequestSuccess, Event = NotificationRequest,
		InboundCorrelatedMessage = NotificationResponse, HttpRequest = Request, Success = RequestSuccess, SyncResponse = RequestSuccess, Error = RequestError, SyncTransientFaultError = RequestError,
		Unknown = -1, // 243 sends the offline import declarations with it; the Helios gateway (084) sets the type of the reply
	}
}
