namespace CYRETIX.Sequoia.MessageBroker
{
	/// <summary>
	/// Process FSN message controller interface.
	/// </summary>
	public interface IProcessFsnMessageController
	{
		/// <summary>
		/// Starts this instance.
		/// </summary>
		void Start();

		/// <summary>
		/// Stops this instance.
		/// </summary>
		void Stop();
	}
}
