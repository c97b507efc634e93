using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController
{
    /// <summary>
    /// The Default save failed behaviour, used when no other failure behaviour is set up handle the exception.
    /// </summary>
    public class DefaultSaveErrorBehaviour : ISaveFailedBehaviour
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Instantiates a new instance of the <see cref="DefaultSaveErrorBehaviour"/> class.
        /// </summary>
        /// <param name="messageBoxService">An instance of an <see cref="IMessageBoxService"/> to use to alert the user to the error.</param>
        /// <param name="eventAggregator">An instance of an <see cref="IEventAggregator"/> to use for publishing event.</param>
        public DefaultSaveErrorBehaviour(IMessageBoxService messageBoxService, IEventAggregator eventAggregator)
        {
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Gets the message box service.
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// The Event Aggregator
        /// </summary>
        protected IEventAggregator EventAggregator { get; set; }

        #region ISaveFailedBehaviour Members

        /// <summary>
        /// Handles a save failure.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="handled">if set to <c>true</c> [handled].</param>
        public void HandleFailure(Exception exception, ref bool handled)
        {
            Logger.Error("An unexpected error occured during a save operation. ", exception);


            if (exception.Message.ToLower().StartsWith("unable to connect"))
            {
                Logger.Warn("It appears that sequoia is unable to connect to the publication service");
                EventAggregator.GetEvent<BusinessObjectServerConnectionStatusEvent>().Publish("Disconnected");
            }
            else
            {
                Logger.Warn("Notifying the user that an unexpected error has occured.");
                MessageBoxService.Alert(Resources.DefaultSaveErrorCaption,
                    Resources.DefaultSaveErrorMessage, Resources.DefaultSaveErrorText + Environment.NewLine
                                                       + Environment.NewLine + exception.Message,
                    DialogIcon.Error);


            }
            handled = true;
        }

        #endregion ISaveFailedBehaviour Members
    }
}
