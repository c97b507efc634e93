/*
 * Drives the detail panel of an import road job editor, connecting an injected view to the
 * JobHeader being edited. The constructor stores its services, builds the commands and attaches
 * itself to the view. SetupPresenter must run before any command handler or SetReadOnly, since
 * those use RecordBeingEdited and PersistenceController, which are null until then. Lookup
 * handlers open a lookup dialog configured by a key/value dictionary and copy any non-null result
 * onto the job header, while the view-account handlers publish an event for the chosen account.
 * Whether the UCN control is enabled follows whether AgentInventory is a null business object,
 * both at setup and whenever that property later changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Windows.Forms;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
	public class ImportRoadJobDetailPresenter : IImportRoadJobDetailPresenter
	{
		#region Fields (1)

		private readonly IServiceClientFactory m_ServiceClientFactory;

		#endregion Fields

		/// <summary>
		/// The importAirJobDetailView parameter supplies the road detail view; it is stored as
		/// ImportRoadJobDetailView, and the service client factory is kept in
		/// m_ServiceClientFactory.
		/// </summary>
		public ImportRoadJobDetailPresenter(IUnityContainer unityContainer, ILookupDialogService lookupDialogService, IImportRoadJobDetailView importAirJobDetailView, IEventAggregator eventAggregator, IEventPublicationService eventPublicationService, IMessageBoxService messageBoxService, IServiceClientFactory serviceClientFactory)
		{
			UnityContainer = unityContainer;
			LookupDialogService = lookupDialogService;
			ImportRoadJobDetailView = importAirJobDetailView;
			EventAggregator = eventAggregator;			
			EventPublicationService = eventPublicationService;
			MessageBoxService = messageBoxService;
			m_ServiceClientFactory = serviceClientFactory;	    
			// CreateCommands resolves its factory from UnityContainer, so the container must be
			// assigned before this call.
			CreateCommands();

			// The view receives the presenter only after the command properties are created, so
			// anything the view reads from the presenter at this point is already non-null.
			ImportRoadJobDetailView.Presenter = this;
		}

		#region Properties (14)

        /// <summary>
        /// The as cast yields null when the view implementation is not a WinForms Control.
        /// </summary>
        public Control View { get { return ImportRoadJobDetailView as Control; } }

        public ICommand LookupCurrencyCommand { get; private set; }

        public ICommand LookupOriginCommand { get; private set; }

        public ICommand LookupDestinationCommand { get; private set; }

        public ICommand ViewConsigneeCommand { get; private set; }

        public ICommand ViewConsignorCommand { get; private set; }

        public ICommand ViewCustomerCommand { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }

	    protected ILookupDialogService LookupDialogService { get; private set; }

		protected IImportRoadJobDetailView ImportRoadJobDetailView { get; private set; }

	    protected IEventAggregator EventAggregator { get; private set; }
        
        protected IEventPublicationService EventPublicationService { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// Assigned only in SetupPresenter and then passed to every lookup dialog.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// Assigned only in SetupPresenter; the command handlers and SetReadOnly dereference it.
        /// </summary>
        protected JobHeader RecordBeingEdited { get; private set; }

		#endregion Properties

		#region Methods (13)

		/// <summary>
		/// Wires up the event model and main binding source.
		/// </summary>
		public void SetupPresenter(BindingSource mainBindingSource, IPersistenceController persistenceController)
		{
			PersistenceController = persistenceController;
			// The edited record is the first item of the binding source, so the source must hold
			// at least one item; BindingSource throws for an index out of range.
			RecordBeingEdited = mainBindingSource[0] as JobHeader;

			// User controls are configured before the binding source is applied.
			ImportRoadJobDetailView.ConfigureUserControls(UnityContainer, persistenceController);
			ImportRoadJobDetailView.SetBindingSource(mainBindingSource, persistenceController);

			// UCN editing is enabled only while the job has no agent inventory: a null-entity
			// AgentInventory passes true.
			ImportRoadJobDetailView.ToggleUcn(RecordBeingEdited.AgentInventory.IsBusinessObjectNull());
		    // Keeps the UCN state in step with later AgentInventory changes made through lookups
		    // or bindings.
		    RecordBeingEdited.PropertyChanged += OnRecordBeingEditedPropertyChanged;
		}      

        private void OnRecordBeingEditedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to changes of AgentInventory, compared with the member name taken from
            // the expression, and only when the sender is a JobHeader that is not a null business
            // object; other property changes are ignored.
            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<JobHeader>(x => x.AgentInventory) && (sender as JobHeader).IsBusinessObjectNotNull())
            {
                // Clearing the agent inventory re-enables the UCN control without restoring any
                // earlier reference.
                if (RecordBeingEdited.AgentInventory.IsBusinessObjectNull())
                {
                    ImportRoadJobDetailView.ToggleUcn(true);
                }
                else
                {
                    ((JobHeaderDataRow) RecordBeingEdited).UniqueConsignmentReference = null;
                    ImportRoadJobDetailView.ToggleUcn(false);
                }
            }
        }

        private void CreateCommands()
        {           
            // Each command pairs a handler with an action string; the command factory takes the
            // parameter type from the generic argument.
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            // The currency command receives a plain string, while the origin and destination
            // commands receive EventArgs<string> and read its Data.
            LookupCurrencyCommand = delegateCommandFactory.CreateDelegateCommand<string>(LookupCurrencyCommandHandler,
                "action://imports/importOcean/lookupCurrency");

            LookupDestinationCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(
				LookupDestinationCommandHandler, "action://imports/importOcean/lookupDestination");

            LookupOriginCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(
                LookupOriginCommandHandler, "action://imports/importOcean/lookupOrigin");

            // All three account commands share the same action string; only their handlers differ,
            // each choosing a different account from the record.
            ViewConsigneeCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler,
                "action://crm/crmModule/openAccount");

            ViewConsignorCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler,
                "action://crm/crmModule/openAccount");

            ViewCustomerCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewCustomerCommandHandler,
                "action://crm/crmModule/openAccount");
        }

	    private void ViewCustomerCommandHandler(object obj)
	    {
	        // The command parameter is ignored; the account always comes from the record being
	        // edited.
	        ViewAccount(RecordBeingEdited.Customer);
	    }

	    private void ViewConsignorCommandHandler(object obj)
	    {
            ViewAccount(RecordBeingEdited.Consignor);
        }

	    private void ViewConsigneeCommandHandler(object obj)
	    {
            ViewAccount(RecordBeingEdited.Consignee);      
        }

        private void ViewAccount(Account account)
        {
            // Nothing is published for a missing, null-entity or single-use account.
            if (account == null || account.IsNullEntity || account.IsSingleUse) return;

            // The account itself is the event payload.
            EventPublicationService.PublishEvent("event://crm/openAccount", account);    
        }

        private void LookupOriginCommandHandler(EventArgs<string> userInput)
		{
			// A null input is normalised to an empty string, so the dialog always receives a
			// string.
			string lookupText = String.IsNullOrEmpty(userInput.Data) ? String.Empty : userInput.Data;

			// Origins are drawn from GetOceanPorts, whereas destinations use GetUkOceanPorts.
			var rdbQuery = UnLocationQueries.GetOceanPorts();

            var inputService = LookupDialogService;
		    // The dictionary keys configure the lookup dialog: the initial search text, caption,
		    // description, persistence controller, query, grid builder and the columns searched
		    // (location code and name).
		    var origin = inputService.Lookup<UnLocation>(null, new Dictionary<string, object>
		                                                            {
                                                                        {"LookupText", lookupText},
		                                                                {"Title", Resources.AirJobDetailPresenterOriginLookupCaption},
		                                                                {"Description", Resources.AirJobDetailPresenterOriginLookupDescription},
		                                                                {"PersistenceController", PersistenceController},
                                                                        {"RdbQuery", rdbQuery},
                                                                        {"GridBuilderName", "grid://UnLocationLookupCodeGrid"},
		                                                                {
		                                                                    "FilterColumns", new[]
		                                                                                        {
		                                                                                            EntityPropertyDescriptors.UnLocation.
		                                                                                                Code.Name,
		                                                                                             EntityPropertyDescriptors.UnLocation.
		                                         Name_.Name
		                                                                                        }
		                                                                }
		                                                            });
            
			// A null or null-entity result leaves the current origin unchanged.
			if (origin.IsBusinessObjectNotNull())
			{
				RecordBeingEdited.Origin = origin;				
			}
		}
        
		private void LookupDestinationCommandHandler(EventArgs<string> userInput)
		{
			string lookupText = String.IsNullOrEmpty(userInput.Data) ? String.Empty : userInput.Data;

			// Destinations are limited to the query from GetUkOceanPorts, unlike the origin
			// lookup.
			var rdbQuery = UnLocationQueries.GetUkOceanPorts();

            var inputService = LookupDialogService;
		    var destination = inputService.Lookup<UnLocation>(null, new Dictionary<string, object>
		                                                                {
                                                                            {"LookupText", lookupText},
		                                                                    {"Title", Resources.AirJobDetailPresenterDestinationLookupCaption},
		                                                                    {"Description", Resources.AirJobDetailPresenterDestinationLookupDescription},
		                                                                    {"PersistenceController", PersistenceController},
                                                                            {"RdbQuery", rdbQuery},
                                                                            {"GridBuilderName", "grid://UnLocationLookupCodeGrid"},
		                                                                    {
		                                                                        "FilterColumns", new[]
		                                                                                            {
		                                                                                                EntityPropertyDescriptors.UnLocation.
		                                                                                                    Code.Name,
		                                                                                                 EntityPropertyDescriptors.UnLocation.
		                                             Name_.Name
		                                                                                            }
		                                                                    }
		                                                                });
            
            // As with origin, only a real entity replaces the existing destination.
            if (destination.IsBusinessObjectNotNull())
			{
				RecordBeingEdited.Destination = destination;
			}
		}
		
	    private void LookupCurrencyCommandHandler(string userInput)
		{
            // Same null-to-empty normalisation as the location lookups, applied directly to the
            // string parameter.
            var lookupText = string.IsNullOrEmpty(userInput) ? string.Empty : userInput;

		    var rdbQuery = CurrencyQueries.GetAllCurrencies();

            var inputService = LookupDialogService;
            // Unlike the location lookups, no GridBuilderName is supplied, and the filter columns
            // are the currency code and name.
            var currency = inputService.Lookup<Currency>(null, new Dictionary<string, object>
		                                                           {
                                                                       {"LookupText", lookupText},
		                                                               {"Title", Resources.AirJobDetailPresenterCurrencyLookupCaption},
		                                                               {"Description", Resources.AirJobDetailPresenterCurrencyLookupDescription},
		                                                               {"PersistenceController", PersistenceController},
                                                                       {"RdbQuery", rdbQuery},
		                                                               {
		                                                                   "FilterColumns", new[]
		                                                                                        {
		                                                                                            EntityPropertyDescriptors.Currency. Code.Name,
		                                                                                             EntityPropertyDescriptors.Currency.
		                                         Name_.Name
		                                                                                        }
		                                                               }
		                                                           });
            
            // A null or null-entity result leaves the current currency unchanged.
            if (currency.IsBusinessObjectNotNull())
			{
                RecordBeingEdited.Currency = currency;
			}
		}


		public void SetReadOnly(string objectChanging,bool setReadOnly)
		{
			// An agent inventory forces read-only regardless of the request. For example,
			// SetReadOnly("x", false) with an inventory present calls SetControlReadOnly("x",
			// true); without one, the flag is passed through unchanged.
			if(RecordBeingEdited.AgentInventory.IsBusinessObjectNotNull())
			{
				ImportRoadJobDetailView.SetControlReadOnly(objectChanging,true);
			}
			else
			{
				ImportRoadJobDetailView.SetControlReadOnly(objectChanging, setReadOnly);
			}
		}

        public void HostClosed()
        {
            // Forwards the host-closed notification to the view.
            ImportRoadJobDetailView.HostClosed();
        }

        public bool ValidateWarnings()
        {
            // Returns true unconditionally, without inspecting the record.
            return true;
        }
	    #endregion Methods
	}
}
