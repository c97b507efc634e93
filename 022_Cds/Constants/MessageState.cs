namespace CYRETIX.Sequoia.Mpe.Cds.Constants
{
	/// <summary>
	/// Used for Message state e.g. Submitting, communication error.
	/// </summary>
	public class MessageState
	{
		/// <summary>
		/// Communication error
		/// </summary>
		public const string CommunicationError = "Communication Error";

		/// <summary>
		/// Notification
		/// </summary>
		public const string Notification = "Populated";

		/// <summary>
		/// Request
		/// </summary>
		public const string Request = "Submitting";
	}
}
