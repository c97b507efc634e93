namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    using System;
    using CYRETIX.Sequoia.Service.Contracts.DataContracts;
    
    /// <summary>
    /// Service client for the Publisher Service 
    /// </summary>
    public interface ISubscriberServiceClient : IDisposable
    {
        /// <summary>
        /// Gets a representation of the service who is subscriber
        /// </summary>
        IServicePrincipal ServicePrincipal { get; }
            
        /// <summary>
        /// If Subscriber is connected to the Publisher service
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Subscribe to the publisher service
        /// </summary>
        void LogOn();

        /// <summary>
        /// Unsubscribe from the publisher service
        /// </summary>
        void LogOff();

        /// <summary>
        /// Subscribe to an event
        /// </summary>
        /// <param name="eventName">Name of the event</param>
        void Subscribe(string eventName);

        /// <summary>
        /// Unsubscribes from an event.
        /// </summary>
        /// <param name="eventName">Name of the event</param>
        void UnSubscribe(string eventName);
            
        /// <summary>
        /// Unsubscribes from an event. Called when service is shutting down. Supress exceptions that might be thrown
        /// Exceptions are not thrown as we need to call this method during clean up.
        /// </summary>
        void SafeUnsubscribe(string eventName);

        /// <summary>
        /// Method to be called when host is shutting down
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Raised for each message published to a subscribed event
        /// </summary>
        event Action<PublicationMessage> MessageReceived;

        /// <summary>
        /// Raised when the subscriber has connected (and logged on) to the publisher service
        /// </summary>
        event Action Connected;

        /// <summary>
        /// Raised when the connection to the publisher service has closed
        /// </summary>
        event Action Disconnected;
    }
}
