/*
 * Runs a modal lookup where the user finds collection or delivery note addresses in two stages:
 * filter text becomes a query for address summaries, and the summary row that stays current is
 * expanded into its full addresses in a second grid. Initialize reads the note type and an
 * optional starting filter from NamedParameters, builds both grids over BindingList-backed binding
 * sources, and searches at once when a starting filter exists. Both service calls run on
 * background workers and refill the shared lists in their completion handlers. m_LastSummaryQuery
 * and m_AddressIdentifier record what Retry should repeat. Confirming exactly one address row
 * stores it for GetDialogOutput and runs AcceptCommand, and DoLookup returns that address only
 * when the dialog ends with OK.
 */
namespace CYRETIX.Sequoia.Client.Transportation.AddressesLookup
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Transportation.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client.TransportationService;

    public class CollectionDeliveryNoteAddressLookupPresenter : ILookupMultipleAddressesPresenter
    {
        /// <summary>
        /// {0} is the filter with its single quotes already doubled, matched as a substring of
        /// code, name or EORI; {1} is the note type condition. For filter O'Neil on a delivery note
        /// this gives (Code Like '%O''Neil%' OR Name Like '%O''Neil%' OR Eori Like '%O''Neil%') AND
        /// (IsDelivery = 1 OR IsPrimaryAddress = 1), so primary addresses match whatever the note
        /// type.
        /// </summary>
        private const string BaseQueryValue = "(Code Like '%{0}%' OR Name Like '%{0}%' OR Eori Like '%{0}%') " +
                                              "AND ({1} OR IsPrimaryAddress = 1)";

        private readonly ILookupMultipleAddressesView m_LookupView;
        private readonly IModalDialogService m_ModalDialogService;
        /// <summary>
        /// Not readonly because Dispose closes both grid presenters and then sets them to null.
        /// </summary>
        private ISequoiaEntityGridPresenter<ICollectionDeliveryNoteAddressSummary> m_AddressSummaryListPresenter;
        private ISequoiaEntityGridPresenter<ICollectionDeliveryNoteAddress> m_AddressListPresenter;

        private readonly ITransportationServiceClient m_TransportationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ITimerFactory m_TimerFactory;

        /// <summary>
        /// Set by ParseNoteType when the note type parameter is missing or has the wrong type, and
        /// shown by Initialize in the error view.
        /// </summary>
        private string m_ErrorMessage;
        private CollectionDeliveryNote.NoteTypeEnum m_NoteType;
        /// <summary>
        /// Stays null unless NamedParameters holds a string under LookupText.
        /// </summary>
        private string m_InitialFilter;

        private IList<ICollectionDeliveryNoteAddressSummary> m_AddressSummaryList;
        private IList<ICollectionDeliveryNoteAddress> m_AddressList;

        private BindingSource m_AddressSummaryBindingList;
        private BindingSource m_AddressBindingList;

        /// <summary>
        /// Retry reruns the last query built here, and the background worker reads this field when
        /// it runs, not when it is created.
        /// </summary>
        private ISequoiaQuery m_LastSummaryQuery;
        /// <summary>
        /// Non-null only while an address fetch is pending or after one has failed, because a
        /// successful fetch and a new search both clear it. RetryCommandHandler uses it to choose
        /// between refetching addresses and rerunning the summary search.
        /// </summary>
        private IEntityIdentifier m_AddressIdentifier;

        /// <summary>
        /// Created on the first current-row change and then reused to delay address loads.
        /// </summary>
        private IWrappedTimer m_CurrentAddressSummaryChangedTimer;
        /// <summary>
        /// Set only by DialogConfirmedCommandHandler, so GetDialogOutput returns null if the user
        /// never confirmed.
        /// </summary>
        private ICollectionDeliveryNoteAddress m_SelectedAddress;

        public object View
        {
            get { return m_LookupView; }
        }

        public Dictionary<string, object> NamedParameters { get; set; }
        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }

        public Composite.WinForms.Events.ICommand AcceptCommand { get; set; }
        public Composite.WinForms.Events.ICommand CancelCommand { get; set; }
        public Composite.WinForms.Events.ICommand RetryCommand { get; private set; }
        public Composite.WinForms.Events.ICommand SearchCommand { get; private set; }
        public Composite.WinForms.Events.ICommand DialogConfirmedCommand { get; private set; }

        public CollectionDeliveryNoteAddressLookupPresenter(ILookupMultipleAddressesView lookupView, IModalDialogService modalDialogService,
            ISequoiaEntityGridPresenter<ICollectionDeliveryNoteAddressSummary> addressSummaryListPresenter,
            ISequoiaEntityGridPresenter<ICollectionDeliveryNoteAddress> addressListPresenter,
            ITransportationServiceClient transportationServiceClient, IDelegateCommandFactory delegateCommandFactory,
            IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService, ITimerFactory timerFactory)
        {
            m_LookupView = lookupView;
            m_ModalDialogService = modalDialogService;
            m_AddressSummaryListPresenter = addressSummaryListPresenter;
            m_AddressListPresenter = addressListPresenter;
            m_TransportationServiceClient = transportationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_TimerFactory = timerFactory;

            // The commands are created here, before Initialize, because SetupGrids gives
            // DialogConfirmedCommand to the address grid as its double-click command.
            CreateCommands(delegateCommandFactory);
        }

        /// <summary>
        /// prepare to be shown
        /// </summary>
        public void Initialize()
        {
            // If the parameters are parsed successfully and the grids are setup then show the view
            if (ParseParameters() && SetupGrids())
            {
                SetupView();
            }
            else
            {
                // The && short-circuits, so the grids are not built when parameter parsing fails,
                // and SetupView never runs; the view shows the parse message in its error state
                // instead.
                var asynchronousView = (IBaseAsynchronousDataView)m_LookupView;
                asynchronousView.ErrorCode = "790003";
                asynchronousView.ActivityName = "Lookup Collection / Delivery Note Addresses";
                asynchronousView.ErrorMessage = m_ErrorMessage;
                asynchronousView.RetryText = "Retry";
                asynchronousView.IsError = true;
            }
        }

        /// <summary>
        /// Display modal dialog
        /// </summary>
        /// <returns> Selected collection / delivery note address</returns>
        public object DoLookup()
        {
            object selectedAddress;
            // Any result other than OK yields null, whatever selectedAddress holds.
            if (m_ModalDialogService.ShowDialog(this, out selectedAddress) == MessageDialogResult.OK)
            {
                return selectedAddress;
            }
            return null;
        }

        /// <summary>
        /// Create commands
        /// </summary>
        /// <param name="commandFactory">Command factory</param>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            SearchCommand = commandFactory.CreateDelegateCommand<string>(SearchCommandHandler);
            
            DialogConfirmedCommand = commandFactory.CreateDelegateCommand<object>(DialogConfirmedCommandHandler);
        }

        private void DialogConfirmedCommandHandler(object obj)
        {
            var selectedRows = m_AddressListPresenter.SelectedRows;
            // Exactly one address row must be selected. With none or several, an alert names
            // Delivery or Collection (any note type other than Delivery reads as Collection) and
            // AcceptCommand is not run.
            if (selectedRows == null || selectedRows.Count != 1)
            {
                var noteType = m_NoteType == CollectionDeliveryNote.NoteTypeEnum.Delivery ? "Delivery" : "Collection";
                m_MessageBoxService.Alert(string.Format("{0} Note Address", noteType), Resources.NoNoteAddressSelectedMessage,
                    string.Format(Resources.NoNoteAddressSelectedExplanation, noteType));
                return;
            }

            // The address is stored before AcceptCommand runs so that GetDialogOutput can return
            // it; AcceptCommand is assigned from outside and must be set by this point.
            m_SelectedAddress = selectedRows[0];
            AcceptCommand.Execute(null);
        }

        private void SearchCommandHandler(string filter)
        {
            // A null filter searches with an empty pattern. Clearing the identifier makes a later
            // Retry rerun this summary search rather than an earlier address fetch.
            ConstructSummaryQuery(filter ?? string.Empty);
            m_AddressIdentifier = null;
            DoSearchSummariesAsync();
        }

        private void RetryCommandHandler(object obj)
        {
            // A leftover identifier means the last address fetch failed or has not finished, so
            // Retry repeats that fetch.
            if (m_AddressIdentifier != null)
            {
                DoSearchAddressesAsync();
                return;
            }

            // If no query has been built yet, Retry searches with an empty filter.
            if (m_LastSummaryQuery == null)
            {
                ConstructSummaryQuery(string.Empty);
            }
            DoSearchSummariesAsync();
        }

        private void ConstructSummaryQuery(string filter)
        {
            // Doubling single quotes keeps any quote in the filter inside the string literal; the
            // new query replaces the previous one.
            var escapedFilter = (filter ?? string.Empty).Replace("'", "''");
            // Delivery selects IsDelivery = 1, and every other note type selects IsCollection = 1.
            m_LastSummaryQuery = new SequoiaQuery(String.Format(BaseQueryValue, escapedFilter,
                (m_NoteType == CollectionDeliveryNote.NoteTypeEnum.Delivery ? "IsDelivery = 1" : "IsCollection = 1")));
        }

        private void SetupView()
        {
            // This must run after SetupGrids, because it embeds the views of the grid presenters.
            m_LookupView.Presenter = this;
            m_LookupView.SetTitle("Select Collection / Delivery Note Address");
            m_LookupView.SetWindowCaption("Collection / Delivery Note Address Search");
            m_LookupView.SetTitleDescription("Search CRM Accounts and Sheds by Name, Code or EORI");
            m_LookupView.SetSearchResultsControl(m_AddressSummaryListPresenter.View);
            m_LookupView.SetAddressResultsControl(m_AddressListPresenter.View);
            m_LookupView.SetInitialFilter(m_InitialFilter);

            // If no initial filter was supplied then stop here and let the users search for what they want
            if (String.IsNullOrEmpty(m_InitialFilter))
            {
                return;
            }

            ConstructSummaryQuery(m_InitialFilter);
            DoSearchSummariesAsync();
        }

        /// <summary>
        /// Asynchronously search for collection / delivery note address summaries
        /// </summary>
        private void DoSearchSummariesAsync()
        {
            ((IBaseAsynchronousDataView)m_LookupView).IsBusy = true;
            // The first delegate calls the service in the background with whatever
            // m_LastSummaryQuery holds at that moment; the second refills the lists and updates
            // the view.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (sender, args) => args.Result = m_TransportationServiceClient.GetCollectionDeliveryNoteAddressSummaries(m_LastSummaryQuery),
                (sender, args) =>
                    {
                        try
                        {
                            // The current-row handler is detached during the refill, so clearing,
                            // adding and MoveFirst do not start the delay timer; further down, the
                            // first row is loaded directly instead.
                            m_AddressSummaryBindingList.CurrentChanged -= OnCurrentAddressSummaryChanged;
                            m_AddressSummaryList.Clear();
                            ((BindingList<ICollectionDeliveryNoteAddressSummary>)m_AddressSummaryList).RaiseListChangedEvents = false;
                            // List-changed events are off while rows are added, so the grid
                            // refreshes once through ResetBindings rather than once per row.
                            foreach (ICollectionDeliveryNoteAddressSummary addressSummary in (IEnumerable<ICollectionDeliveryNoteAddressSummary>)args.Result)
                            {
                                m_AddressSummaryList.Add(addressSummary);
                            }

                            // The addresses of the previous summary are cleared, so the address
                            // grid stays empty until the new summary's addresses arrive.
                            m_AddressList.Clear();
                            m_AddressSummaryBindingList.ResetBindings(false);
                            m_AddressBindingList.ResetBindings(false);
                            ((BindingList<ICollectionDeliveryNoteAddressSummary>)m_AddressSummaryList).RaiseListChangedEvents = true;
                            // MoveFirst runs after events are back on but before the handler is
                            // reattached, so it selects the first row without starting a delayed
                            // load.
                            m_AddressSummaryListPresenter.MoveFirst();
                            m_AddressSummaryBindingList.CurrentChanged += OnCurrentAddressSummaryChanged;

                            ((IBaseAsynchronousDataView)m_LookupView).IsError = false;
                            ((IBaseAsynchronousDataView)m_LookupView).IsBusy = false;

                            // Load the first selected entity automatically
                            var selectedRows = m_AddressSummaryListPresenter.SelectedRows;
                            // When exactly one row is selected, its addresses load at once,
                            // without the 500 ms delay used for later row changes.
                            if (selectedRows != null && selectedRows.Count == 1)
                            {
                                DoRetrieveAddress(selectedRows[0]);
                            }
                        }
                        catch (Exception exception)
                        {
                            // Any exception in this block, including one from reading or casting
                            // the result, puts the view in its error state with a retry option and
                            // clears the busy flag.
                            var asynchronousView = (IBaseAsynchronousDataView)m_LookupView;
                            asynchronousView.ErrorCode = "790004";
                            asynchronousView.ActivityName = "Lookup Collection / Delivery Note Addresses";
                            asynchronousView.ErrorMessage = exception.Message;
                            asynchronousView.RetryText = "Retry";
                            asynchronousView.IsError = true;
                            ((IBaseAsynchronousDataView)m_LookupView).IsBusy = false;
                        }
                    });

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Asynchronously search for collection / delivery note addresses
        /// </summary>
        private void DoSearchAddressesAsync()
        {
            // Only the address results area is marked busy, so the summary grid stays usable while
            // addresses load.
            m_LookupView.SetResultsBusy = true;
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (sender, args) => args.Result = m_TransportationServiceClient.GetCollectionDeliveryNoteAddresses(m_AddressIdentifier),
                (sender, args) =>
                    {
                        try
                        {
                            m_AddressList.Clear();
                            foreach (ICollectionDeliveryNoteAddress note in (IEnumerable<ICollectionDeliveryNoteAddress>)args.Result)
                            {
                                m_AddressList.Add(note);
                            }

                            m_AddressBindingList.ResetBindings(false);
                            // Clearing the identifier on success tells RetryCommandHandler that no
                            // address fetch is outstanding. On failure it stays set, so Retry
                            // refetches the same summary's addresses.
                            m_AddressIdentifier = null;

                            ((IBaseAsynchronousDataView)m_LookupView).IsError = false;
                            m_LookupView.SetResultsBusy = false;
                        }
                        catch (Exception exception)
                        {
                            var asynchronousView = (IBaseAsynchronousDataView)m_LookupView;
                            asynchronousView.ErrorCode = "790005";
                            asynchronousView.ActivityName = "Lookup Collection / Delivery Note Addresses";
                            asynchronousView.ErrorMessage = exception.Message;
                            asynchronousView.RetryText = "Retry";
                            asynchronousView.IsError = true;

                            // Stop the busy indicator in case the user wants to carry on using the lookup
                            m_LookupView.SetResultsBusy = false;
                        }
                    });

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Setup the result grids and read required values from the view's presenters
        /// </summary>
        /// <returns>True if succesful, false otherwise</returns>
        private bool SetupGrids()
        {
            // The completion handlers later cast m_AddressSummaryList back to BindingList, so it
            // has to stay one; both grids read through BindingSources wrapped around these same
            // list instances.
            m_AddressSummaryList = new BindingList<ICollectionDeliveryNoteAddressSummary>();
            m_AddressSummaryBindingList = new BindingSourceFactory().MakeUpdatableBindingSource((IBindingList)m_AddressSummaryList);
            m_AddressSummaryListPresenter.BuildGrid("grid://collectionDeliveryNoteAddressLookupSummaryList");
            m_AddressSummaryListPresenter.DataSource = m_AddressSummaryBindingList;

            m_AddressList = new BindingList<ICollectionDeliveryNoteAddress>();
            m_AddressBindingList = new BindingSourceFactory().MakeUpdatableBindingSource((IBindingList)m_AddressList);
            m_AddressListPresenter.BuildGrid("grid://collectionDeliveryNoteAddressLookupList");
            m_AddressListPresenter.DataSource = m_AddressBindingList;
            // Double-clicking an address row confirms it just as the confirm command does.
            m_AddressListPresenter.DoubleClickCommand = DialogConfirmedCommand;

            // This always returns true, so Initialize reaches its error branch only through
            // ParseParameters.
            return true;
        }

        private void OnCurrentAddressSummaryChanged(object sender, EventArgs eventArgs)
        {
            // Each current-row change stops and restarts a 500 ms timer, so only a row that stays
            // current for 500 ms loads its addresses. For example, moving through three rows
            // within 300 ms fetches addresses for the third row only.
            if (m_CurrentAddressSummaryChangedTimer == null)
            {
                m_CurrentAddressSummaryChangedTimer = m_TimerFactory.GetTimer();
            }
            m_CurrentAddressSummaryChangedTimer.Stop();
            m_CurrentAddressSummaryChangedTimer.Start(
                CurrentAddressSummaryChanged, new object(), TimeSpan.FromMilliseconds(500), TimeSpan.FromMilliseconds(500));
        }

        private void CurrentAddressSummaryChanged(object state)
        {
            // The timer is stopped first so that its 500 ms period does not repeat the load. Grid
            // access then goes through the view's SafeInvokeAsync rather than running directly in
            // the timer callback.
            m_CurrentAddressSummaryChangedTimer.Stop();
            m_LookupView.SafeInvokeAsync(x =>
            {
                var selectedRows = m_AddressSummaryListPresenter.SelectedRows;
                // The selection is read again inside the invoked action; unless exactly one row is
                // selected, nothing is loaded.
                if (selectedRows == null || selectedRows.Count != 1)
                {
                    return;
                }
                DoRetrieveAddress(selectedRows[0]);
            });
        }

        private void DoRetrieveAddress(ICollectionDeliveryNoteAddressSummary addressSummary)
        {
            // The summary's Id becomes an identifier for the full address entity, and both
            // DoSearchAddressesAsync and Retry read it from this field.
            m_AddressIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICollectionDeliveryNoteAddress>(((IUniqueIdentifier)addressSummary).Id);
            DoSearchAddressesAsync();
        }

        /// <summary>
        /// Parse parameters
        /// </summary>
        /// <returns>True if successful, false otherwise</returns>
        private bool ParseParameters()
        {
            // The note type is required, but the initial filter is optional, so a missing filter
            // never makes parsing fail.
            if (!ParseNoteType())
            {
                return false;
            }

            ParseInitialFilter();
            return true;
        }

        /// <summary>
        /// Parse note type from named parameters
        /// </summary>
        /// <returns>True if success, false otherwise</returns>
        private bool ParseNoteType()
        {
            object value;
            // A missing key and a value of the wrong type give the same message; NamedParameters
            // must be assigned before Initialize runs.
            if (!NamedParameters.TryGetValue("NoteType", out value))
            {
                m_ErrorMessage = "Failed to parse NoteTypeEnum from named parameters";
                return false;
            }

            if (!(value is CollectionDeliveryNote.NoteTypeEnum))
            {
                m_ErrorMessage = "Failed to parse NoteTypeEnum from named parameters";
                return false;
            }

            m_NoteType = (CollectionDeliveryNote.NoteTypeEnum)value;
            return true;
        }

        /// <summary>
        /// Parse initial filter from named parameters
        /// </summary>
        private void ParseInitialFilter()
        {
            object value;
            if (!NamedParameters.TryGetValue("LookupText", out value))
            {
                return;
            }

            // Non-string values are ignored and leave the filter null, so no search runs when the
            // dialog opens.
            var filter = value as string;
            if (filter != null)
            {
                m_InitialFilter = filter;
            }
        }

        public object GetDialogOutput()
        {
            return m_SelectedAddress;
        }

        public void Dispose()
        {
            // Ensure that grid presenters are cleaned up 
            if (m_AddressSummaryListPresenter != null)
            {
                m_AddressSummaryListPresenter.HostClosed();
                m_AddressSummaryListPresenter = null;
            }

            if (m_AddressListPresenter != null)
            {
                m_AddressListPresenter.HostClosed();
                m_AddressListPresenter = null;
            }
            
            if (m_CurrentAddressSummaryChangedTimer != null)
            {
                m_CurrentAddressSummaryChangedTimer.Stop();
                m_CurrentAddressSummaryChangedTimer = null;
            }
        }

    }
}
