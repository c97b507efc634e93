/*
 * Shows one agent inventory record in a consignment view and keeps that record current while the
 * view is open. The constructor creates commands, attaches itself to the view, and subscribes to a
 * local deletion event and three server message topics. OpenEntity must run next to load the
 * record and bind it to the view. Server messages about the same record either re-fetch it or
 * close the view, and that work is marshalled through the synchronization object. Each command
 * publishes the current record, or something derived from it, as an event. HostClosed releases
 * every subscription and disposes the persistence controller.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.Events;
using CYRETIX.Sequoia.Client.TorroVik.Events;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using FensaFen.Persistence;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.ConsignmentViewer
{
    internal class ConsignmentViewerPresenter : IConsignmentViewerPresenter
    {
        /// <summary>
        /// The one record the view shows. OpenEntity and RefreshData replace it, and every command
        /// handler and message callback reads it.
        /// </summary>
        private AgentInventory m_RecordBeingEdited;
        private BindingSource m_MainBindingSource;
        /// <summary>
        /// A one-element list that backs the binding source. RefreshData swaps its item in place,
        /// so the view keeps the same binding source.
        /// </summary>
        private EntityList<AgentInventory> m_AgentInventoryList;
        /// <summary>
        /// Server callbacks call BeginInvoke on this object so that refresh and close work runs on
        /// the thread that owns it, not on the thread that delivered the message.
        /// </summary>
        private readonly ISynchronizeInvoke m_SynchronizationObject;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private SubscriptionToken m_InventoryDeletedToken;
        /// <summary>
        /// Created once in SubscribeToEvents and passed to BeginInvoke on each matching message, so
        /// no new delegate is built per message.
        /// </summary>
        private Action m_RefreshDataAction;
        private Action m_InventoryDeletedAction;
        private SubscriptionServiceToken m_InventoryUpdatedToken;
        private SubscriptionServiceToken m_InventoryDeletedByMessageToken;
        /// <summary>
        /// This topic shares InventoryUpdateCallback with the agentInventoryUpdate topic. A freight
        /// status message for this record therefore triggers the same re-fetch.
        /// </summary>
        private SubscriptionServiceToken m_FreightStatusupDatedToken;

        #region Interface properties

        public ICommand DeleteCommand { get; private set; }
        public ICommand InterAirportRemovalCommand { get; private set; }
        public ICommand TranshipmentRemovalCommand { get; private set; }
        public ICommand QueryCcsukCommand { get; private set; }
        public ICommand RequestRenominationCommand { get; private set; }
        public ICommand PrintCommand { get; private set; }
        public ICommand OpenJobCommand { get; private set; }

        public IConsignmentViewerView View { get; private set; }

        #endregion

        #region Public Interface

        public ICommand OpenCollectionNoteSelectorCommand { get; private set; }

        #endregion

        #region Protected Properties

        protected IUnityContainer Container { get; set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected ISubscriptionService SubscriptionService { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// No argument is null-checked, and persistenceControllerService is dereferenced at once.
        /// Each presenter gets its own persistence controller, which HostClosed disposes.
        /// Initialise runs last so that every service is assigned before commands are resolved and
        /// subscriptions are made.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public ConsignmentViewerPresenter(IUnityContainer container, IConsignmentViewerView view,
                                          IPersistenceControllerService persistenceControllerService,
                                          IEventAggregator eventAggregator,
                                          IMessageBoxService messageBoxService,
                                          ISubscriptionService subscriptionService,
                                          ISynchronizeInvoke synchronizationObject,
                                          IEventPublicationService eventPublicationService,
                                          IDomainEntitiesProvider domainEntitiesProvider)
        {
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            View = view;
            EventAggregator = eventAggregator;
            MessageBoxService = messageBoxService;
            SubscriptionService = subscriptionService;
            EventPublicationService = eventPublicationService;

            m_SynchronizationObject = synchronizationObject;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Initialise();
        }


        /// <summary>
        /// The record is imported into the local cache and then fetched again by its
        /// AgentInventoryID. The copy held is therefore the one returned from the data source, not
        /// the instance passed in. The fetch result must contain at least one row, because only
        /// records[0] is used.
        /// </summary>
        public void OpenEntity(AgentInventory inventoryRecord)
        {
            // First import the inventory record into the local cache
            PersistenceController.ImportEntities(new Entity[] { inventoryRecord});

            // Re-fetch the record to clean Dirty, InRejectedState etc
            var query = new PrimaryKeyList(new PrimaryKey(typeof(AgentInventory),((AgentInventoryDataRow)inventoryRecord).AgentInventoryID));
            // DataSourceOnly makes the fetch go to the data source rather than answer from the
            // cache the record was just imported into.
            var records = PersistenceController.FetchEntities<AgentInventory>(query, QueryStrategy.DataSourceOnly);

            m_RecordBeingEdited = records[0];

            // Setup the view with loaded record.
            SetupView();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Commands are created before View.Presenter is assigned, so they already exist when the
        /// view receives the presenter.
        /// </summary>
        private void Initialise()
        {
            CreateCommands();
            View.Presenter = this;
            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            // This is an in-process event-aggregator subscription, separate from the server topics
            // below. Its token is kept so that HostClosed can unsubscribe it.
            m_InventoryDeletedToken = EventAggregator.GetEvent<ObjectDeletedEvent<AgentInventory>>().Subscribe(OnObjectDeleted);

            m_RefreshDataAction = RefreshData; 
            m_InventoryDeletedAction = InventoryDeleted;

            // Each topic gets its own token, and HostClosed needs those tokens to unsubscribe. A
            // token with no stored field could not be released.
            m_InventoryUpdatedToken = new SubscriptionServiceToken(@"agentInventoryUpdate");
            SubscriptionService.Subscribe(m_InventoryUpdatedToken, InventoryUpdateCallback);

            m_FreightStatusupDatedToken = new SubscriptionServiceToken(@"cimFsnReceived");
            SubscriptionService.Subscribe(m_FreightStatusupDatedToken, InventoryUpdateCallback);


            m_InventoryDeletedByMessageToken = new SubscriptionServiceToken(@"agentInventoryDeleted");
            SubscriptionService.Subscribe(m_InventoryDeletedByMessageToken, InventoryDeletedCallback);
        }

        /// <summary>
        /// Message content is expected as a byte array holding a serialized BusinessObjectSummary.
        /// Summaries whose Id differs from the open record are ignored. A match closes the view
        /// asynchronously through BeginInvoke, so this callback does not wait for the UI work.
        /// </summary>
        private void InventoryDeletedCallback(object sender, MessageReceivedEventArgs e)
        {
            var businessObjectInformation = Utilities.BinaryDeserializeObject<BusinessObjectSummary>(e.Content as byte[]);

            if (businessObjectInformation.Id != m_RecordBeingEdited.AgentInventoryID)
            {
                return;
            }

            m_SynchronizationObject.BeginInvoke(m_InventoryDeletedAction, null);
        }

        /// <summary>
        /// Uses the same Id filter as the deletion callback, but a match queues RefreshData instead
        /// of closing the view.
        /// </summary>
        private void InventoryUpdateCallback(object sender, MessageReceivedEventArgs e)
        {
            var businessObjectInformation = Utilities.BinaryDeserializeObject<BusinessObjectSummary>(e.Content as byte[]);

            if (businessObjectInformation.Id != m_RecordBeingEdited.AgentInventoryID)
            {
                return;
            }

            m_SynchronizationObject.BeginInvoke(m_RefreshDataAction, null);
        }

        /// <summary>
        /// Builds a key list from the current record's primary key and re-reads that record from
        /// the data source, skipping the cache. The fresh instance then replaces the list's
        /// content, so the existing binding source shows it. The form caption is not rebuilt here.
        /// </summary>
        private void RefreshData()
        {
            PrimaryKeyList primaryKeys = new PrimaryKeyList{m_RecordBeingEdited.PrimaryKey};
            m_RecordBeingEdited = PersistenceController.FetchEntities<AgentInventory>(primaryKeys, QueryStrategy.DataSourceOnly)[0];
            m_AgentInventoryList.ReplaceRange(new[] { m_RecordBeingEdited });
        }

        private void InventoryDeleted()
        {
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Handles in-process deletions. Payloads that are not AgentInventory are ignored, and
        /// records are matched with AreRecordsTheSame rather than by reference. The view itself is
        /// the payload of CloseViewEvent.
        /// </summary>
        private void OnObjectDeleted(object obj)
        {
            if (!(obj is AgentInventory deletedAgentInventory))
                return;

            if (!BusinessObjectFunctions.AreRecordsTheSame(deletedAgentInventory, m_RecordBeingEdited))
                return;

            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Every command except the collection note selector is created with an action URI string.
        /// The selector command is created without one.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = Container.Resolve<IDelegateCommandFactory>();

            DeleteCommand = commandFactory.CreateDelegateCommand<object>(
                DeleteCommandHandler, "action://imports/ccsukModule/deleteConsignment");

            InterAirportRemovalCommand = commandFactory.CreateDelegateCommand<object>(
                InterAirportRemovalCommandHandler, "action://imports/interAirportRemovalEditor/createIar");

            TranshipmentRemovalCommand = commandFactory.CreateDelegateCommand<object>(
                TranshipmentRemovalCommandHandler, "action://imports/transhipmentEditor/createTsr");

            QueryCcsukCommand = commandFactory.CreateDelegateCommand<object>(
                QueryCcsukCommandHandler, "action://imports/ccsukModule/queryCcsuk");

            RequestRenominationCommand = commandFactory.CreateDelegateCommand<object>(
                RequestRenominationCommandHandler, "action://imports/ccsukModule/renominateConsignment");

            PrintCommand = commandFactory.CreateDelegateCommand<object>(
                PrintCommandHandler, "action://imports/ccsukModule/printConsignmentReport");

            OpenJobCommand = commandFactory.CreateDelegateCommand<object>(
                OpenJobCommandHandler, "action://jobs/jobModule/openImportAirJob");

            OpenCollectionNoteSelectorCommand = commandFactory.CreateDelegateCommand<object>(OpenCollectionNoteSelectorCommandHandler);
        }

        /// <summary>
        /// Publishes an entity identifier built from the record's ID, not the AgentInventory entity
        /// itself.
        /// </summary>
        private void OpenCollectionNoteSelectorCommandHandler(object obj)
        {
            EventAggregator.GetEvent<OpenCollectionNoteSelectorEvent>().Publish(
                m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(m_RecordBeingEdited.AgentInventoryID));
        }

        /// <summary>
        /// Publishes an open-job event only when a job header exists and is not deleted. Otherwise
        /// it asks for a new job, passing this record in a one-item list.
        /// </summary>
        private void OpenJobCommandHandler(object obj)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(m_RecordBeingEdited.JobHeader)
                && !m_RecordBeingEdited.JobHeader.IsDeleted)
            {
                EventPublicationService.PublishEvent(@"event://job/openJob", m_RecordBeingEdited.JobHeader);
            }
            else
            {
                // create a job and associate this inventory record with job
                EventPublicationService.PublishEvent(@"event://job/newJob", new List<object> { m_RecordBeingEdited });
            }
        }

        /// <summary>
        /// This handler and the ones below publish the current record unchanged on a
        /// record-specific aggregator event.
        /// </summary>
        private void PrintCommandHandler(object obj)
        {
            EventAggregator.GetEvent<AgentInventoryReportEvent>().Publish(m_RecordBeingEdited);
        }

        private void RequestRenominationCommandHandler(object obj)
        {
            EventAggregator.GetEvent<AgentInventoryRequestRenominationEvent>().Publish(m_RecordBeingEdited);
        }

        private void QueryCcsukCommandHandler(object obj)
        {
            EventAggregator.GetEvent<AgentInventoryQueryCcsukEvent>().Publish(m_RecordBeingEdited);
        }

        private void TranshipmentRemovalCommandHandler(object obj)
        {
            EventAggregator.GetEvent<AgentInventoryTranshipRecordEvent>().Publish(m_RecordBeingEdited);
        }

        private void InterAirportRemovalCommandHandler(object obj)
        {
            EventAggregator.GetEvent<AgentInventoryInterAirportRemovalEvent>().Publish(m_RecordBeingEdited);
        }

        private void DeleteCommandHandler(object args)
        {
            EventAggregator.GetEvent<AgentInventoryDeleteRecordEvent>().Publish(m_RecordBeingEdited);
        }

        /// <summary>
        /// Builds a new list and binding source on each call. This runs only from OpenEntity; later
        /// refreshes reuse the list.
        /// </summary>
        private void SetupView()
        {
            //Set-up BindingSource.
            m_AgentInventoryList = new EntityList<AgentInventory> { m_RecordBeingEdited };
            m_MainBindingSource = new BindingSource {DataSource = m_AgentInventoryList};

            //Setup View
            View.SetBindingSource(m_MainBindingSource);

            SetFormCaption();
        }

        /// <summary>
        /// With shed code ABC, IATA code LHR, prefix 125, master 12345678, house H1 and split 2,
        /// the caption is the resource prefix followed by "ABC LHR 125-12345678-H1/2". The caption
        /// is left unchanged when the record is null.
        /// </summary>
        private void SetFormCaption()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(m_RecordBeingEdited))
            {
                return;
            }

            var viewCaption = new StringBuilder(Resources.ConsignmentViewCaptionPrefix);

            viewCaption.Append(m_RecordBeingEdited.Shed.Code);
            viewCaption.Append(@" ");
            viewCaption.Append(m_RecordBeingEdited.Shed.UnLocation.IataPortCode);
            viewCaption.AppendFormat(@" {0}-{1}", m_RecordBeingEdited.AirWaybillPrefix, m_RecordBeingEdited.AirWaybillMaster);

            AppendConsignmentHouseAndSplitDetailsToStringBuilder(viewCaption);

            View.SetFormCaption(viewCaption.ToString());
        }

        /// <summary>
        /// Each part is appended only when it is non-empty, and the two checks are independent.
        /// With no house and split 2, the caption ends "125-12345678/2".
        /// </summary>
        private void AppendConsignmentHouseAndSplitDetailsToStringBuilder(StringBuilder viewCaption)
        {
            if (!string.IsNullOrEmpty(m_RecordBeingEdited.AirWaybillHouse))
            {
                viewCaption.AppendFormat(@"-{0}", m_RecordBeingEdited.AirWaybillHouse);
            }

            if (!string.IsNullOrEmpty(m_RecordBeingEdited.AirWaybillSplitReference))
            {
                viewCaption.AppendFormat(@"/{0}", m_RecordBeingEdited.AirWaybillSplitReference);
            }
        }

        #endregion

        #region IHostAwareController Members

        /// <summary>
        /// Leaves cancel untouched, so closing the host is never blocked.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        /// <summary>
        /// Releases the three server topics and the aggregator subscription before disposing the
        /// persistence controller that RefreshData and OpenEntity fetch through.
        /// </summary>
        public void HostClosed()
        {
            SubscriptionService.Unsubscribe(m_InventoryUpdatedToken);
            SubscriptionService.Unsubscribe(m_InventoryDeletedByMessageToken);
            SubscriptionService.Unsubscribe(m_FreightStatusupDatedToken);

            EventAggregator.GetEvent<ObjectDeletedEvent<AgentInventory>>().Unsubscribe(m_InventoryDeletedToken);

            PersistenceController.Dispose();
        }

        #endregion
    }
}
