/*
 * Drives the detail view for one customs message. Setting a message asks the declaration service
 * for that message's errors, then resolves the view registered under "ALV" and wires itself into
 * it. The view's error button is shown only when errors came back. That button runs
 * ViewErrorsCommand, which publishes the stored errors and the message's reference numbers through
 * the event aggregator. The message and its errors are kept in fields between calls, so SetMessage
 * must run before the command can publish anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.AlvMessage
{
    public class AlvCdsMessageDetailPresenter : IAlvCdsMessageDetailPresenter
    {
        private readonly IEventAggregator m_EventAggregator;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        private readonly IUnityContainer m_UnityContainer;

    	private ICdsMessageDetailView m_View;

        private ICdsMessage m_Message;

        public ICdsMessageDetailView View { get { return m_View;} }

        public ICommand ViewErrorsCommand { get; private set; }

        /// <summary>
        /// Errors for the current message: null when the last fetch failed, otherwise the list the
        /// service returned.
        /// </summary>
        private IList<ICdsError> m_Errors = new List<ICdsError>();

        /// <summary>
        /// One logger per declaring type, shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public AlvCdsMessageDetailPresenter(IServiceClientFactory serviceClientFactory, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider, IDelegateCommandFactory delegateCommandFactory, IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;

            m_EventAggregator = eventAggregator;

            m_DomainEntitiesProvider = domainEntitiesProvider;

            CreateCommands(delegateCommandFactory);

            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        /// <summary>
        /// The message must be stored before FetchErrors, which reads its Id. Errors must be known
        /// before the view is resolved so the button visibility can be set at once.
        /// </summary>
        public void SetMessage(ICdsMessage message)
        {
            m_Message = message;

            m_Errors?.Clear();

            m_Errors = FetchErrors();

            // The view is looked up by the name "ALV" every time a message is set.
            m_View = m_UnityContainer.Resolve<ICdsMessageDetailView>("ALV");

            // Only views implementing the ALV interface get the presenter and the error button;
            // any other view still receives the data source below.
            var alvView = m_View as IAlvCdsMessageDetailView;
            if (alvView != null)
            {
                alvView.SetPresenter(this);
                if (m_Errors != null && m_Errors.Any())
                {
                    alvView.ShowErrorButton(true);
                }
                else
                {
                    alvView.ShowErrorButton(false);
                }
            }
            
            View.SetDataSource(message);
        }

        public void TearDown()
        {
            
        }
        
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            ViewErrorsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewErrorsCommandHandler);
        }

        private void ViewErrorsCommandHandler(object obj)
        {
            // Nothing is published when the fetch failed (null) or returned no errors.
            if(m_Errors == null || !m_Errors.Any())
                return;

            var eventPayload = new ShowCdsDeclarationErrorsEventPayload
            {
                CdsMessageId = m_Message.Id,
                Errors = m_Errors,
                LocalReferenceNumber = m_Message.LocalReferenceNumber,
                MovementReferenceNumber = m_Message.Notification.MovementReferenceNumber
            };

            m_EventAggregator.GetEvent<ShowCdsDeclarationErrorsEvent>().Publish(eventPayload);
        }

        /// <summary>
        /// Wraps the message Id as a notification entity identifier for the service call. Any
        /// exception is logged and turned into null, so SetMessage still shows the view with the
        /// error button hidden.
        /// </summary>
        private IList<ICdsError> FetchErrors()
        {
            try
            {
                var messageEntityId =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsMessageNotification>(m_Message.Id);
                return m_CdsDeclarationServiceClient.GetDeclarationErrorsFromMessage(messageEntityId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred on retrieving declaration messages").Exception(ex));
            }
            return null;
        }
    }
}
