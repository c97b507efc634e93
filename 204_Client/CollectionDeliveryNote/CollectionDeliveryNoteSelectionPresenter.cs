/*
 * Lists the collection or delivery notes of one parent record and turns grid actions into
 * published events or service calls. A host calls OpenSelectionPresenter with the parent
 * identifier and the note type. That call stores both values, subscribes to saved and deleted
 * notifications for that type, sets the dialog title and starts FetchData. FetchData loads
 * summaries on a background worker and refills the shared m_NoteList. On the first successful load
 * it also builds the grid, and the BindingSource over that list then supplies the current row to
 * Open and Delete. A saved notification for the same parent triggers a reload, a deleted event
 * removes the row locally, and HostClosed releases whichever subscriptions were made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Microsoft.Practices.Composite.Events;


namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public class CollectionDeliveryNoteSelectionPresenter : ICollectionDeliveryNoteSelectionPresenter
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private ICollectionDeliveryNoteSelectionView m_View;
        /// <summary>
        /// The field is static, so all instances share one logger; the initializer runs inside this
        /// class's static constructor, so GetCurrentMethod().DeclaringType is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly ITransportationServiceClient m_TransportationServiceClient;
        /// <summary>
        /// The BindingSource wraps this exact list instance, so FetchData clears and refills it in
        /// place instead of assigning a new list.
        /// </summary>
        private List<ICollectionDeliveryNoteSummary> m_NoteList = new List<ICollectionDeliveryNoteSummary>();
        /// <summary>
        /// Stays null until the first successful fetch, when SetupGrid creates it once; Open and
        /// Delete read the selected row from its Current property.
        /// </summary>
        private BindingSource m_RowBindingList;
        private readonly ISequoiaEntityGridPresenter<ICollectionDeliveryNoteSummary> m_GridPresenter;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISubscriptionService m_SubscriptionService;
        /// <summary>
        /// Set to Unknown in the constructor and replaced by OpenSelectionPresenter; it decides
        /// which events, service calls and grid builder are used.
        /// </summary>
        private NoteTypeEnum m_NoteType;
        /// <summary>
        /// The record whose notes are listed; it is sent to the fetch call, attached as Parent to
        /// opened note identifiers and used to filter saved notifications.
        /// </summary>
        private IEntityIdentifier m_ParentIdentifier;
        /// <summary>
        /// The saved tokens are created here for the subscription service, while the deleted tokens
        /// are returned by the event aggregator; only the pair for the chosen note type is
        /// assigned, and the other pair stays null.
        /// </summary>
        private SubscriptionServiceToken m_CollectionNoteSavedSubscriptionToken;
        private SubscriptionServiceToken m_DeliveryNoteSavedSubscriptionToken;
        private SubscriptionToken m_DeliveryNoteDeletedSubscriptionToken;
        private SubscriptionToken m_CollectionNoteDeletedSubscriptionToken;

        public ICollectionDeliveryNoteSelectionView View
        {
            get { return m_View; }
            set { m_View = value; }
        }

        public ICommand RetryCommand { get; set; }

        public ICommand CreateNewCommand { get; set; }

        public ICommand OpenCommand { get; set; }

        public ICommand DeleteCommand { get; set; }

        public ICommand DoubleClickCommand { get; set; }

        public CollectionDeliveryNoteSelectionPresenter(
            IDelegateCommandFactory commandFactory,
            IEventAggregator eventAggregator,
            ICollectionDeliveryNoteSelectionView view,
            IServiceClientFactory serviceClientFactory,
            ISequoiaEntityGridPresenter<ICollectionDeliveryNoteSummary> gridPresenter,
            IMessageBoxService messageBoxService,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISubscriptionService subscriptionService)
        {
            m_CommandFactory = commandFactory;
            m_EventAggregator = eventAggregator;
            m_View = view;
            m_GridPresenter = gridPresenter;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SubscriptionService = subscriptionService;
            // The service client is resolved once and reused for every fetch and delete.
            m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
            // The commands exist before the view receives the presenter, so anything the view
            // reads from them during SetPresenter is already non-null.
            CreateCommands();
            m_View.SetPresenter(this);
            m_NoteType = NoteTypeEnum.Unknown;
        }

        private void CreateCommands()
        {
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            CreateNewCommand = m_CommandFactory.CreateDelegateCommand<object>(CreateNewCommandHandler);
            OpenCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenCommandHandler);
            DeleteCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            // Typed with a list of summaries so it can be handed to the grid presenter's
            // DoubleClickCommand in SetupGrid.
            DoubleClickCommand =
                m_CommandFactory.CreateDelegateCommand<IList<ICollectionDeliveryNoteSummary>>(
                    DoubleClickCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            FetchData();
        }

        /// <summary>
        /// The rows passed in are ignored; the open works on whichever row the binding source holds
        /// as current.
        /// </summary>
        private void DoubleClickCommandHandler(IList<ICollectionDeliveryNoteSummary> obj)
        {
            OpenCommand.Execute(null);
        }

        private void CreateNewCommandHandler(object obj)
        {
            // Both a parent and a known type are required. After these checks, Collection
            // publishes the create-collection event and any other type publishes the
            // create-delivery event, each carrying the parent identifier.
            if (m_ParentIdentifier == null)
            {
                m_MessageBoxService.Alert("New Collection/Delivery Note", "Unable to create new collection/delivery note",
                    "Missing parent identifier");
                return;
            }

            if (m_NoteType == NoteTypeEnum.Unknown)
            {
                m_MessageBoxService.Alert("New Collection/Delivery Note", "Unable to create new collection/delivery note",
                    "Note type (collection/delivery) not specified");
                return;
            }
            if (m_NoteType == NoteTypeEnum.Collection)
            {
                m_EventAggregator.GetEvent<CreateCollectionNoteEvent>().Publish(m_ParentIdentifier);
            }
            else
            {
                m_EventAggregator.GetEvent<CreateDeliveryNoteEvent>().Publish(m_ParentIdentifier);
            }
        }

        private void OpenCommandHandler(object obj)
        {
            // Current is null when the list is empty, so an empty grid leads to the alert rather
            // than an open.
            var selected = m_RowBindingList.Current as ICollectionDeliveryNoteSummary;
            if (selected == null)
            {
                m_MessageBoxService.Alert("Open Collection/Delivery Note", "Unable to open collection/delivery note",
                    "No collection/delivery record selected");
                return;
            }

            if (m_NoteType == NoteTypeEnum.Collection)
            {
                // The identifier is built from the summary's Id, and its Parent is set to the
                // current parent so the opened note is tied to the listed record.
                var collectionNoteIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICollectionNote>(selected.Id);
                collectionNoteIdentifier.Parent = m_ParentIdentifier;
                m_EventAggregator.GetEvent<OpenCollectionNoteEvent>().Publish(collectionNoteIdentifier);
            }
            else
            {
                var deliveryNoteIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IDeliveryNote>(selected.Id);
                deliveryNoteIdentifier.Parent = m_ParentIdentifier;
                m_EventAggregator.GetEvent<OpenDeliveryNoteEvent>().Publish(deliveryNoteIdentifier);
            }
        }

        private void DeleteCommandHandler(object obj)
        {
            var selected = m_RowBindingList.Current as ICollectionDeliveryNoteSummary;
            if (selected == null)
            {
                m_MessageBoxService.Alert("Delete Collection/Delivery Note", "Unable to delete collection/delivery note",
                    "No collection/delivery record selected");
                return;
            }

            // The prompt shows the note's Reference; only an explicit No stops the delete, and any
            // other result goes ahead.
            if (m_MessageBoxService.PromptDelete(selected.Reference) == PromptDeleteResult.No)
            {
                return;
            }

            if (m_NoteType == NoteTypeEnum.Collection)
            {
                m_TransportationServiceClient.DeleteCollectionNote(m_DomainEntitiesProvider.MakeEntityIdentifier<ICollectionNote>(selected.Id));
            }
            else
            {
                m_TransportationServiceClient.DeleteDeliveryNote(m_DomainEntitiesProvider.MakeEntityIdentifier<IDeliveryNote>(selected.Id));
            }

            // Reloads from the server after the delete call, so the grid shows the server's list
            // rather than a local edit.
            FetchData();
        }

        public void OpenSelectionPresenter(IEntityIdentifier parentIdentifier, NoteTypeEnum noteType)
        {
            m_ParentIdentifier = parentIdentifier;
            m_NoteType = noteType;

            // Title and description split on Collection versus everything else, while
            // subscriptions are made only for Collection or Delivery; Unknown gets delivery text
            // and no subscriptions.
            var title = noteType == NoteTypeEnum.Collection ? "Collection Notes" : "Delivery Notes";

            var description = noteType == NoteTypeEnum.Collection
                ? "Collection notes created for this record"
                : "Delivery notes created for this record";

            if (noteType == NoteTypeEnum.Collection)
            {
                BindToCollectionNoteEvents();
            }
            else if (noteType == NoteTypeEnum.Delivery)
            {
                BindToDeliveryNoteEvents();
            }

            m_View.SetDialogTitleText(title, description);
            FetchData();
        }

        private void BindToDeliveryNoteEvents()
        {
            // Saved notifications arrive from the subscription service under a named topic, and
            // both note types share the same handler.
            m_DeliveryNoteSavedSubscriptionToken = new SubscriptionServiceToken("deliveryNoteSavedEvent");
            m_SubscriptionService.Subscribe(m_DeliveryNoteSavedSubscriptionToken, OnCollectionDeliveryNoteSaved);

            // Deleted notifications come through the event aggregator; the returned token is kept
            // for Unsubscribe in HostClosed.
            m_DeliveryNoteDeletedSubscriptionToken =
                m_EventAggregator.GetEvent<DeliveryNoteDeletedEvent>().Subscribe(OnCollectionDeliveryNoteDeleted);
        }

        private void BindToCollectionNoteEvents()
        {
            m_CollectionNoteSavedSubscriptionToken = new SubscriptionServiceToken("collectionNoteSavedEvent");
            m_SubscriptionService.Subscribe(m_CollectionNoteSavedSubscriptionToken, OnCollectionDeliveryNoteSaved);

            m_CollectionNoteDeletedSubscriptionToken = m_EventAggregator.GetEvent<CollectionNoteDeletedEvent>().Subscribe(OnCollectionDeliveryNoteDeleted);
        }
        private void OnCollectionDeliveryNoteSaved(object sender, MessageReceivedEventArgs e)
        {
            // Stays null unless the message content is a byte array that deserializes to an
            // EntityIdentifierDto, which is then mapped to a domain identifier.
            IEntityIdentifier identifier = null;
            var content = e?.Content as byte[];
            if (content != null)
            {
                var dto = Utilities.BinaryDeserializeObject<EntityIdentifierDto>(content);
                if (dto != null)
                {
                    identifier = dto.ToDomain(m_DomainEntitiesProvider);
                }
            }

            // A refresh happens only when the notified identifier's Id equals the current parent's
            // Id; with no parent set, every notification is ignored.
            if (m_ParentIdentifier == null || m_ParentIdentifier.Id != identifier?.Id)
            {
                return;
            }
            
            // FetchData runs through the view's SafeInvokeSync rather than directly in the
            // notification callback, because it sets IsBusy and starts a worker.
            View.SafeInvokeSync(FetchData);
        }
        private void OnCollectionDeliveryNoteDeleted(IEntityIdentifier collectionDeliveryNoteIdentifier)
        {
            // Removes the row locally by Id without a server call; with no match nothing is
            // removed, but the bindings are still reset.
            var toDelete = m_NoteList.FirstOrDefault(x => x.Id == collectionDeliveryNoteIdentifier.Id);
            if (toDelete != null)
            {
                m_NoteList.Remove(toDelete);
            }

            // Null-conditional because a delete event can arrive before the first load has created
            // the binding source.
            m_RowBindingList?.ResetBindings(false);
        }

        private void FetchData()
        {
            // The first delegate does the service call on the worker and stores the list in
            // args.Result; the second handles completion, refilling the list, building the grid
            // once, resetting bindings and clearing the busy flag.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (sender, args) =>
                {
                    args.Result = m_TransportationServiceClient.GetCollectionDeliveryNotes(m_ParentIdentifier);
                },
                (sender, args) =>
                {
                    if (args.Error == null)
                    {
                        try
                        {
                            if (m_NoteList == null)
                            {
                                m_NoteList = new List<ICollectionDeliveryNoteSummary>();
                            }

                            m_NoteList.Clear();
                            // The result is cast to IList of summaries; a failed cast or any grid
                            // setup error falls into the catch and shows the error view.
                            m_NoteList.AddRange((IList<ICollectionDeliveryNoteSummary>)args.Result);
                            SetupGrid();
                            m_RowBindingList.ResetBindings(false);
                            m_View.IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            ShowErrorView(ex);
                        }
                    }
                    else
                    {
                        ShowErrorView(args.Error);
                    }
                });
            // IsBusy is set before the worker starts and cleared only on the success path; on
            // failure the error view takes over, and RetryCommand calls FetchData again.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowErrorView(Exception ex)
        {
            // The view gets a fixed code, title, message and a Retry label, and the exception
            // itself goes only to the log.
            m_View.ShowError("790013", "Fetching Collection/Delivery Summary Data",
                "Failed to fetch Collection/Delivery Summary data",
                "Retry");

            Logger.Error(msg => msg.Message("Unable to fetch batch collection/delivery summary data").Exception(ex));
        }
        
        private void SetupGrid()
        {
            // Makes grid setup one-time, so later fetches only reset bindings; the grid builder is
            // therefore chosen from the note type in force at the first successful load.
            if (m_RowBindingList != null) return;
            m_RowBindingList = new BindingSource { DataSource = m_NoteList };

            // Collection selects the collection-note builder, and any other type selects the
            // delivery-note builder.
            m_GridPresenter.BuildGrid(m_NoteType == NoteTypeEnum.Collection
                ? "grid://collectionNoteSummaryGridBuilderName"
                : "grid://deliveryNoteSummaryGridBuilderName");

            m_GridPresenter.DataSource = m_RowBindingList;
            m_GridPresenter.DoubleClickCommand = DoubleClickCommand;
            m_View.SetGrid(m_GridPresenter.View);
        }

        /// <summary>
        /// Never cancels closing; cancel is left unchanged.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        /// <summary>
        /// Unsubscribes each token that was assigned; tokens for the note type not chosen are still
        /// null and are skipped.
        /// </summary>
        public void HostClosed()
        {
            if (m_CollectionNoteDeletedSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CollectionNoteDeletedEvent>().Unsubscribe(m_CollectionNoteDeletedSubscriptionToken);
            }
            
            if (m_DeliveryNoteDeletedSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<DeliveryNoteDeletedEvent>().Unsubscribe(m_DeliveryNoteDeletedSubscriptionToken);
            }   
            if (m_CollectionNoteSavedSubscriptionToken != null)
            {
                m_SubscriptionService.Unsubscribe(m_CollectionNoteSavedSubscriptionToken);
            }
            
            if (m_DeliveryNoteSavedSubscriptionToken != null)
            {
                m_SubscriptionService.Unsubscribe(m_DeliveryNoteSavedSubscriptionToken);
            }
        }
    }
}
