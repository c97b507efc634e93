namespace CYRETIX.Sequoia.MessageBroker
{
	/// <summary>
	/// Auto reprocess controller interface.
	/// </summary>
	public interface IAutoReprocessController
	{
		/// <summary>
		/// Stops this instance.
		/// </summary>
		void Stop();

		/// <summary>
		/// Starts the specified sync.
		/// </summary>
		/// <param name="syncObject">The sync object.</param>
		void Start(object syncObject);

		/// <summary>
		/// Resets this instance.
		/// </summary>
		void Reset();
	}
}
