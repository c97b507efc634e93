using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Represents the resource containing the information on when to synchronise controls
    /// </summary>
    internal interface ISyncTrigger : IDisposable
    {
        /// <summary>
        /// Subscribes to the resource
        /// </summary>
        void Subscribe();
        /// <summary>
        /// Unsubscribes to the resource
        /// </summary>
        void Unsubscribe();
        /// <summary>
        /// Occurs when a subscribed entity table has been updated in the resource
        /// </summary>
        event EventHandler TableUpdated;
        /// <summary>
        /// Returns true if currently subscribed to the source
        /// </summary>
        bool IsSubscribed { get; }
    }
}
