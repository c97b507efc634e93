namespace CYRETIX.Sequoia.MessageBroker
{
	/// <summary>
    /// Message broker service interface.
	/// </summary>
    public interface IMessageBrokerService
	{
		/// <summary>
		/// Starts the message broker service.
		/// </summary>
		void Start();

		/// <summary>
		/// Stops the message broker service.
		/// </summary>
		void Stop();
	}
}
