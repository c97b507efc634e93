namespace CYRETIX.Sequoia.Server.Installer.Events
{
    /// <summary>
    /// Common threading options used when publishing or subscribing to events
    /// </summary>
    /// <remarks>
    /// This is a wrapper around the CAB library ThreadOption so we can 
    /// avoid having to include the library reference here just for the enum
    /// </remarks>
    public enum ThreadOption
    {
        /// <summary>
        /// Publishing runs on the publishing thread.
        /// </summary>
        PublisherThread, 
        /// <summary>
        /// Every subscriber with the same <see cref="Microsoft.Practices.CompositeUI.EventBroker.UIThreadExecutor"/> is invoked in the same thread, 
        /// regardless of the publisher.
        /// </summary>
        SubscriberAffinityThread, 
        /// <summary>
        /// New background thread is always created for delivery of events.
        /// </summary>
        BackgroundThread
    }
}
