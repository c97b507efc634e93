namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    using CYRETIX.Sequoia.Client.Infrastructure.Properties;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using Microsoft.Practices.Composite.Events;

    /// <summary>EventPublicationService</summary>
    public class EventPublicationService : IEventPublicationService
    {
        #region Fields

        /// <summary>m_EventInformation</summary>
        private readonly List<EventPublicationServiceEventInfo> m_EventInformation = new List<EventPublicationServiceEventInfo>();

        #endregion

        #region Constructors and Destructors

        /// <summary>Initializes a new instance of the <see cref="EventPublicationService"/> class.</summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        public EventPublicationService(IEventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the event aggregator.</summary>
        protected IEventAggregator EventAggregator { get; set; }

        #endregion

        #region Public Methods

        /// <summary>RegisterEvent</summary>
        ///
        /// <typeparam name="TEventType">The event type to register.</typeparam>
        /// <typeparam name="TArgumentType">Type of the argument.</typeparam>
        /// <param name="eventUri">The event uri.</param>
        /// <param name="allowNullArgument">Whether to allow null arguments.</param>
        public void RegisterEvent<TEventType, TArgumentType>(string eventUri, NullArgument allowNullArgument)
            where TEventType : CompositeEvent<TArgumentType>
        {
            // Check that we haven't already registered this URI
            if (m_EventInformation.Find(x => x.EventUri == eventUri) != null)
            {
                throw new InvalidOperationException(Resources.EventPublicationServiceDuplicateUri);
            }

            m_EventInformation.Add(new EventPublicationServiceEventInfo
                {
                    EventType = typeof(TEventType),
                    ArgumentType = typeof(TArgumentType),
                    AllowNullArgument = allowNullArgument,
                    EventUri = eventUri
                });
        }

        /// <summary>PublishEvent</summary>
        ///
        /// <param name="eventUri">The event uri.</param>
        /// <param name="argument">The argument.</param>
        public void PublishEvent(string eventUri, object argument)
        {
            // Check that the event was registered
            EventPublicationServiceEventInfo eventInfo = m_EventInformation.Find(x => x.EventUri == eventUri);
            if (eventInfo == null)
            {
                throw new InvalidOperationException(Resources.EventPublicationServiceUnregisteredUri);
            }

            // Publish the event            
            object eventArgument = argument;
            GetType()
                .GetMethod("DoEventPublish", BindingFlags.Instance | BindingFlags.NonPublic)
                .MakeGenericMethod(new[] { eventInfo.EventType, eventInfo.ArgumentType })
                .Invoke(this, new[] { eventArgument, eventInfo.AllowNullArgument });
        }

        #endregion

        #region Methods

        /// <summary>DoEventPublish</summary>
        ///
        /// <typeparam name="TEventType">The event type.</typeparam>
        /// <typeparam name="TArgumentType">Type of the argument.</typeparam>
        /// <param name="eventArgument">The event argument.</param>
        /// <param name="nullArgumentType">Whether to allow null arguments.</param>
        private void DoEventPublish<TEventType, TArgumentType>(TArgumentType eventArgument, NullArgument nullArgumentType)
            where TEventType : CompositeEvent<TArgumentType>
        {
            if (eventArgument == null && nullArgumentType == NullArgument.DisallowNull)
            {
                throw new ArgumentException("argument");
            }

            EventAggregator.GetEvent<TEventType>().Publish(eventArgument);
        }

        #endregion
    }

    /// <summary>The event publication service instance management and validation facility.</summary>
    internal class EventPublicationServiceEventInfo
    {
        #region Properties

        /// <summary>Gets or sets Event Type.</summary>
        internal Type EventType { get; set; }

        /// <summary>Gets or sets whether a null argument is allowed.</summary>
        internal NullArgument AllowNullArgument { get; set; }

        /// <summary>Gets or sets Argument Type.</summary>
        internal Type ArgumentType { get; set; }

        /// <summary>Gets or sets string.</summary>
        internal string EventUri { get; set; }

        #endregion
    }
}
