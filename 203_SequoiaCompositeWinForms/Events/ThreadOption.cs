namespace CYRETIX.Sequoia.Composite.WinForms.Events
{
	/// <summary>
	/// Specifies the thread that the event handler will be invoked on
	/// </summary>
	public enum ThreadOption
	{
		/// <summary>
		/// Event handler invoked on same thread as Publish. 
		/// It's Publisher's responsibility to marshal to the correct thread, if required.
		/// </summary>
		PublisherThread,

		/// <summary>
		/// Event handler invoked on main UI thread.
		/// </summary>
		SubscriberAffinityThread,

		/// <summary>
		/// Event handler invoked asynchronously on background thread.
		/// </summary>
		BackgroundThread
	}
}
