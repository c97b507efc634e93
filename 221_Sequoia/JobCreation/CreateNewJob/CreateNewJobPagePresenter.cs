/*
 * Drives a WinForms page where the user picks a job type and a customer and creates a new job,
 * optionally from a source object such as a declaration or a job mode. The constructor builds the
 * commands and links the view back to this presenter. SetupForDisplay must run before GetJob: it
 * fills the job-type list, configures the view's sub-presenters against the host's persistence
 * controller and auto-populates fields from the source object. The commands then record the chosen
 * builder and customer in shared state. GetJob validates that state, builds and saves a JobHeader
 * through the host controller, calls follow-up services chosen by the source object's type, and
 * sends an after-create message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.CustomObjects.SafetyAndSecurity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Job.JobCreation.AutoPopulation;
using CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;


namespace CYRETIX.Sequoia.Client.Job.JobCreation.CreateNewJob
{
	/// <summary>
	/// 
	/// Class for an implementation of ICreateNewJobPagePresenter
	/// 
	/// </summary>
	public class CreateNewJobPagePresenter : ICreateNewJobPagePresenter
	{
		#region Fields
		/// <summary>
		/// Gets a logger named after the type declaring the current method, which is this
		/// presenter.
		/// </summary>
		private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IJobBuilderAuthorisationProvider m_JobBuilderAuthorisationProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Holds the source object passed to SetupForDisplay. ImportEntity may replace it with an
        /// instance fetched into the host controller. GenerateJob's type checks on it decide which
        /// builder overload runs and which services are called after the save.
        /// </summary>
        private object m_ObjectToCreateFrom;
        /// <summary>
        /// Set only by JobBuilderSelectedCommand. While it is null, ValidateContent reports a
        /// missing job type, so GenerateJob never runs with no builder.
        /// </summary>
        private IJobBuilder m_JobBuilder;
        /// <summary>
        /// A new instance is made and attached to the host controller on each SetupForDisplay.
        /// GenerateJob points its JobHeader at the job being saved and clears it when the save
        /// fails.
        /// </summary>
        private JobReferenceDatabaseErrorMessage m_JobReferenceDatabaseErrorMessage;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
		#endregion

		#region Properties

        /// <summary>
        /// The client is created on first use and then reused for the rest of this presenter's
        /// life.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient { get {
            return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient =
                                                     m_ServiceClientFactory
                                                         .GetServiceClient<ICdsDeclarationServiceClient>());
        } }

		protected IUnityContainer UnityContainer { get; set; }

		protected ICreateNewJobPageView View { get; private set; }

		protected IRelationshipLookupControlPresenter RelationshipLookupControlPresenter { get; private set; }

		protected IMessageBoxService MessageBoxService { get; private set; }

		protected ISendMessageService SendMessageService { get; private set; }

		protected IEventPublicationService EventPublicationService { get; set; }

		/// <summary>
		/// Gets the persistence controler that has been passed to this presenter.
		/// </summary>
		/// <value>
		/// The controler.
		/// </value>
		
		public IPersistenceController PersistenceController { get; }

		#endregion

		#region ICreateNewJobPagePresenter Members

		/// <summary>
		/// Gets the View that this presenter is associated with.
		/// </summary>
		/// <value></value>
		public Control PageView
		{
			// Returns null if the view implementation is not a Control.
			get { return View as Control; }
		}

		/// <summary>
		/// Gets or sets the host presenter for coordination between a presenter and its
		/// host.
		/// </summary>
		/// <value>The host presenter.</value>
		public IJobCreationHostPresenter HostPresenter { get; set; }

		public ICommand JobBuilderSelectedCommand { get; private set; }

		public ICommand CustomerChangedCommand { get; private set; }

		public ICommand ViewCustomerCommand { get; private set; }

		/// <summary>
		/// Set by the customer-changed command, by auto-population, or by
		/// RestoreCustomerAfterRollback. ValidateContent rejects a null business object here.
		/// </summary>
		public Account Customer { get; private set; }

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor to be used by the CAL
		/// </summary>
		public CreateNewJobPagePresenter(IUnityContainer unityContainer, 
            ICreateNewJobPageView view,
			IRelationshipLookupControlPresenter relationshipLookupControlPresenter,
            IPersistenceControllerService persistenceControllerService,
			IMessageBoxService messageBoxService,
			ISendMessageService sendMessageService,
            IEventPublicationService eventPublicationService,
            IJobBuilderAuthorisationProvider jobBuilderAuthorisationProvider,
            IServiceClientFactory ServiceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
		{
            m_JobBuilderAuthorisationProvider = jobBuilderAuthorisationProvider;
		    m_ServiceClientFactory = ServiceClientFactory;
		    m_DomainEntitiesProvider = domainEntitiesProvider;
			UnityContainer = unityContainer;
			View = view;
			RelationshipLookupControlPresenter = relationshipLookupControlPresenter;
			MessageBoxService = messageBoxService;
			SendMessageService = sendMessageService;
		    EventPublicationService = eventPublicationService;
		    m_PersistenceControllerService = persistenceControllerService;
		    // CreateCommands resolves its factory from UnityContainer, so it has to run after
		    // UnityContainer is assigned above.
		    CreateCommands();

			// Gives the view its back-reference so it can reach the commands and the page
			// services.
			view.Presenter = this;
		}

		#endregion

		#region Methods
        private void CreateCommands()
        {
            // Each command wraps one private handler below. The view-customer handler ignores its
            // argument and works from Customer.
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            ViewCustomerCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewCustomerCommandHandler);
            JobBuilderSelectedCommand = delegateCommandFactory.CreateDelegateCommand<IJobBuilder>(JobBuilderSelectedCommandHandler);
            CustomerChangedCommand = delegateCommandFactory.CreateDelegateCommand<Account>(CustomerChangedCommandHandler);
        }

        private void ViewCustomerCommandHandler(object obj)
        {
            // Returns early when no customer is selected, so nothing is published.
            if (BusinessObjectFunctions.IsBusinessObjectNull(Customer))
                return;

            // Uses a separate, short-lived persistence controller that the using block disposes,
            // rather than the host's controller. The account is only opened if a query by its key
            // finds it in the database.
            using (var persistence = m_PersistenceControllerService.CreatePersistenceController())
            {
                if (!persistence.FetchEntities<Account>(
                         GenericQueries.GetEntityByKey<Account>(Customer)).Any())
                    return;
            }

            // Publishes the current customer so that a subscriber can open the account view.
            EventPublicationService.PublishEvent("event://crm/openAccount", Customer);
        }

	    private void CustomerChangedCommandHandler(Account account)
        {
            Customer = account;
            // Keeps the relationship lookup in step with the selected customer, so the consignor
            // and consignee choices relate to it.
            RelationshipLookupControlPresenter.SetCustomer(account);
        }

        private void JobBuilderSelectedCommandHandler(IJobBuilder jobBuilder)
        {
            m_JobBuilder = jobBuilder;
        }

		/// <summary>
		/// Used to decouple the page from the host components and to allow the page to free any
		/// composite resources.
		/// </summary>
		public void HostClosed()
		{
			// Only the relationship lookup presenter is released here. The view and the commands
			// are left as they are.
			RelationshipLookupControlPresenter.StopPresenting();
		}

        #region Implementation of ICreateNewJobPageServices

        /// <summary>
        /// Setups the page ready for display
        /// </summary>
        public void SetupForDisplay(TypeOfJob typeOfJob, object entityToCreateFrom)
        {
            m_ObjectToCreateFrom = entityToCreateFrom;
            m_JobReferenceDatabaseErrorMessage = new JobReferenceDatabaseErrorMessage();
            // Links the database error message to the host controller, so that errors during a
            // later save can be shown through MessageBoxService.
            HostPresenter
                .PersistenceController
                .Behaviours
                .Attach(new ErrorMessageHandlerBehaviour(MessageBoxService)
                            .AddMessage(m_JobReferenceDatabaseErrorMessage));
            // Is null when there is no source object, when the source type has no registered
            // provider, or when resolution throws.
            var b = GetJobBuilderProvider(entityToCreateFrom);

            // Without a provider, every IJobBuilder registered in the container is offered.
            // Otherwise the provider picks the builders for this source.
            var jobBuilders = b == null ? UnityContainer.ResolveAll<IJobBuilder>() : b.GetBuilders(entityToCreateFrom);

            // A JobMode source keeps only builders for that direction. Any other source is
            // filtered by authorisation alone.
            if (entityToCreateFrom is JobMode)
            {
                AddJobTypesByMode(entityToCreateFrom, jobBuilders);
            }
            else
            {
                foreach (var jobBuilder in jobBuilders)
                {
                    if (m_JobBuilderAuthorisationProvider.IsJobBuilderAuthorised(jobBuilder))
                        View.AddListViewItem(jobBuilder.Title, jobBuilder.Icon, jobBuilder);
                }
            }

            // Runs after the list is filled, so that the item for the requested job type already
            // exists.
            View.SelectJobType(typeOfJob);

            View.SetRelationshipControlPresenter(RelationshipLookupControlPresenter, HostPresenter.PersistenceController);
            View.ConfigureCustomerAccountPresenter(UnityContainer, HostPresenter.PersistenceController);

            // Runs after both sub-presenters are configured, because it pushes the customer and
            // accounts into them.
            AutoPopulateJobControls(entityToCreateFrom, HostPresenter.PersistenceController);
        }

        private void AddJobTypesByMode(object entityToCreateFrom, IEnumerable<IJobBuilder> jobBuilders)
        {
            foreach (var builder in jobBuilders)
            {
                // For example, with JobMode.Export a builder of type Import is skipped, while
                // Export, CdsExport and CdsExportSafetyAndSecurity builders are kept.
                if ((JobMode)entityToCreateFrom == JobMode.Export &&
                     !(builder.TypeOfJob == TypeOfJob.Export || builder.TypeOfJob == TypeOfJob.CdsExport || builder.TypeOfJob == TypeOfJob.CdsExportSafetyAndSecurity))
                    continue;

                // Any mode other than Export keeps only Import, CdsImport and CdsSafetyAndSecurity
                // builders. All other job types are dropped in both directions.
                if ((JobMode)entityToCreateFrom != JobMode.Export &&
                     !(builder.TypeOfJob == TypeOfJob.Import || builder.TypeOfJob == TypeOfJob.CdsImport || builder.TypeOfJob == TypeOfJob.CdsSafetyAndSecurity))
                    continue;

                // Builders that pass the direction filter still have to pass the authorisation
                // check before they are listed.
                if (m_JobBuilderAuthorisationProvider.IsJobBuilderAuthorised(builder))
                    View.AddListViewItem(builder.Title, builder.Icon, builder);
            }
        }

        private IJobBuilderProvider GetJobBuilderProvider(object objectToCreateFrom)
        {
            IJobBuilderProvider jobBuilderProvider = null;
            try
            {
                if (objectToCreateFrom != null)
                {
                    var shipmentProvider = objectToCreateFrom as IShipmentTypeProvider;
                    if (shipmentProvider != null)
                    {
                        switch (shipmentProvider.TypeOfShipment)
                        {
                            case ShipmentProviderType.Import:
                                jobBuilderProvider =
                                    UnityContainer.Resolve<IJobBuilderProvider>("builder://jobbuilderProvider/import/" +
                                                                                objectToCreateFrom.GetType().Name);
                                break;
                            case ShipmentProviderType.Export:
                                jobBuilderProvider =
                                    UnityContainer.Resolve<IJobBuilderProvider>("builder://jobbuilderProvider/export/" +
                                                                                objectToCreateFrom.GetType().Name);
                                break;
                        }
                    }
                    else
                        jobBuilderProvider =
                            UnityContainer.Resolve<IJobBuilderProvider>("builder://jobbuilderProvider/" +
                                                                        objectToCreateFrom.GetType().Name);
                }
            }
            catch (Exception)
            {
            }
            return jobBuilderProvider;
        }

        /// <summary>
        /// Nothing is done for a null source. Otherwise the auto-population component is looked up
        /// by the source type name.
        /// </summary>
        private void AutoPopulateJobControls(object objectToCreateFrom, IPersistenceController persistenceController)
        {
            if (objectToCreateFrom == null)
                return;

            var name = "jobCreationInformationProvider://" + objectToCreateFrom.GetType().Name;
            try
            {
                // A ResolutionFailedException here means the type has no auto-population.
                // Exceptions thrown by ExposeDetails or by the view calls still reach the caller.
                var jobViewAutoPopulation = UnityContainer.Resolve<IJobViewAutoPopulation>(name);
                jobViewAutoPopulation.ExposeDetails(objectToCreateFrom, persistenceController);

                // Consignor, consignee and job reference are always pushed. The customer is pushed
                // only when it is not a null business object, so an existing customer is kept
                // otherwise.
                RelationshipLookupControlPresenter.SetAccounts(jobViewAutoPopulation.Consignor, jobViewAutoPopulation.Consignee);
                View.SetJobReference(jobViewAutoPopulation.JobReference);
                if (!BusinessObjectFunctions.IsBusinessObjectNull(jobViewAutoPopulation.Customer))
                {
                    View.SetCustomer(jobViewAutoPopulation.Customer);
                    Customer = jobViewAutoPopulation.Customer;
                    RelationshipLookupControlPresenter.SetCustomer(jobViewAutoPopulation.Customer);
                }

            }
            catch (ResolutionFailedException)
            {
                // Auto Population not resolved as this type is not required
            }
        }

        /// <summary>
        /// Gets the job if it was possible to create it
        /// </summary>
        public JobHeader GetJob()
        {
            // Each of the three stages can stop the call with a null result. If the after-create
            // message fails to send, the job has already been saved, yet null is still returned.
            if (ValidateContent() == false)
                return null;
            JobHeader jobHeader;
            if (!GenerateJob(out jobHeader))
                return null;
            if (!SendMessageService.Send(jobHeader, "process://process.aftercreate.job"))
                return null;
            m_Logger.DebugFormat("Rowversion for job: {0} is {1} in CreateNewJobPagePresenter", jobHeader.JobReference, jobHeader.RowVersion);
            return jobHeader;
        }

        private bool GenerateJob(out JobHeader jobHeader)
        {
            // Builds the job in the host's controller, so the job header and any new customer are
            // saved together by one SaveChanges.
            var persistenceController = HostPresenter.PersistenceController;

            // SetupJobHeader also registers the new header with the database error message.
            jobHeader = SetupJobHeader(persistenceController);

            m_Logger.DebugFormat("Genrating for job: {0} in CreateNewJobPagePresenter", jobHeader.JobReference);

            // With no source object the two-argument BuildJob is used. Otherwise the source is
            // passed to the builder.
            if (m_ObjectToCreateFrom == null)
            {
                m_JobBuilder.BuildJob(jobHeader, persistenceController);
                m_Logger.DebugFormat("Built new job: {0} in CreateNewJobPagePresenter", jobHeader.JobReference);
            }
            else
            {
                // A source Entity is first fetched into the host controller, so the builder
                // receives an instance that belongs to that controller.
                if (m_ObjectToCreateFrom is Entity)
                    ImportEntity(persistenceController);

                m_JobBuilder.BuildJob(jobHeader, persistenceController, m_ObjectToCreateFrom);
                m_Logger.DebugFormat("Built new job: {0} from entity: {1} in CreateNewJobPagePresenter", jobHeader.JobReference, m_ObjectToCreateFrom.GetType());
            }
            m_JobReferenceDatabaseErrorMessage.JobHeader = jobHeader;
            m_Logger.Debug("About to get save order for job header creation");
            // The job header decides the order in which its entities are saved.
            persistenceController.SetDefaultSaveOrder(jobHeader.GetSaveOrder());
            m_Logger.DebugFormat("About to save new job: {0} in CreateNewJobPagePresenter", jobHeader.JobReference);

            // Backup the Customer object before SaveChanges() in case we need to roll it back
            var temporaryCustomer = new TemporaryCustomer();
            // InjectFrom copies the properties whose names match, so the snapshot keeps only the
            // fields declared in TemporaryCustomer and TemporaryCustomerAddress.
            temporaryCustomer.InjectFrom(Customer);
            var temporaryCustomerAddress = new TemporaryCustomerAddress();
            temporaryCustomerAddress.InjectFrom(Customer.PrimaryAddress);
            // The customer counts as new when its row state is Added. Only then is it rebuilt
            // after a failed save.
            var rollbackCustomer = ((Entity)Customer).RowState == DataRowState.Added;
            
            // On failure the header is detached from the error message and the pending changes are
            // rejected. A new customer is then recreated from the snapshot, so that the page still
            // shows it.
            if (persistenceController.SaveChanges() == false)
            {
                m_Logger.DebugFormat("Save failed for new job: {0} in CreateNewJobPagePresenter", jobHeader.JobReference);

                m_JobReferenceDatabaseErrorMessage.JobHeader = null;
                persistenceController.RejectChanges();

                // If the new customer was not created in the database, we have to restore the customer in memory, including its primary address
                if (rollbackCustomer)
                    RestoreCustomerAfterRollback(temporaryCustomer, temporaryCustomerAddress, persistenceController);

                return false;
            }

            

            
            // These are independent type checks that run only after a successful save. An
            // exception from any of the follow-up calls leaves the job saved but propagates out of
            // GetJob.
            var declaration = m_ObjectToCreateFrom as Declaration;
            if (declaration != null)
                UpdateDeclarationAfterJobCreated();

            var cdsDeclaration = m_ObjectToCreateFrom as ICdsDeclaration;
            if (cdsDeclaration != null)
                UpdateDataWarehouseDb(cdsDeclaration);

            var safetyAndSecurityJobOpenerDetailsWrapper =
                m_ObjectToCreateFrom as SafetyAndSecurityJobOpenerDetailsWrapper;
            if (safetyAndSecurityJobOpenerDetailsWrapper != null)
                LinkSafetyAndSecurityDeclarationToJob(jobHeader);

            return true;
        }

        /// <summary>
        /// Wraps the declaration id in an entity identifier and asks the CDS declaration service to
        /// update the data-warehouse copy of that one declaration.
        /// </summary>
        private void UpdateDataWarehouseDb(ICdsDeclaration cdsDeclaration)
        {
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclaration.Id);
            CdsDeclarationServiceClient.UpdateDataWarehouseCdsDeclarations(new List<IEntityIdentifier> { identifier });
        }

        /// <summary>
        /// Checks first and then links. A non-null result from
        /// GetJobLinkedWithSafetyAndSecurityDeclaration means another job already holds the
        /// declaration, and an InvalidOperationException is raised. Any exception, including that
        /// one, is logged with the new job's id and rethrown.
        /// </summary>
        private void LinkSafetyAndSecurityDeclarationToJob(JobHeader jobHeader)
        {
            var safetyAndSecurityJobOpenerDetailsWrapper = (SafetyAndSecurityJobOpenerDetailsWrapper)m_ObjectToCreateFrom;
            try
            {
                m_Logger.DebugFormat("Calling Job Service to update declaration with Id:[{0}] after new job created.",
                                 safetyAndSecurityJobOpenerDetailsWrapper.SafetyAndSecurityDeclarationLocalDetail.Id);
                var jobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();

                var jobEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);
                var safetyAndSecurityDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(safetyAndSecurityJobOpenerDetailsWrapper.SafetyAndSecurityDeclarationLocalDetail.Id);

                m_Logger.Debug(
                        x =>
                        x.Message(
                            "Invoking job service to determine if S&S declaration can be linked to job where S&S declaration ID: [{0}]",
                            safetyAndSecurityDeclarationIdentifier.Id));
                var isSafetyAndSecurityDeclarationLinkedToJob =
                    jobServiceClient.GetJobLinkedWithSafetyAndSecurityDeclaration(
                        safetyAndSecurityDeclarationIdentifier);
                if (isSafetyAndSecurityDeclarationLinkedToJob != null)
                {
                    m_Logger.Error(
                        x =>
                        x.Message(
                            "S&S declaration matching ID: [{0}] is already linked to a job",
                            safetyAndSecurityDeclarationIdentifier.Id));
                    throw new InvalidOperationException(string.Format("S&S declaration matching ID: [{0}] is already linked to a job", safetyAndSecurityJobOpenerDetailsWrapper.SafetyAndSecurityDeclarationLocalDetail.Id));
                }
                m_Logger.Debug(
                        x =>
                        x.Message(
                            "Invoking job service to link S&S declaration to job ID: [{0}]",
                            jobEntityIdentifier.Id));
                jobServiceClient.LinkSafetyAndSecurityDeclarationToJob(jobEntityIdentifier, safetyAndSecurityDeclarationIdentifier);
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                    x.Message(
                        "An unexpected exception occurred when trying to LinkSafetyAndSecurityDeclarationToJob with Id: [{0}].",
                        jobHeader.JobHeaderID).Exception(ex));
                throw;
            }
           

        }

        /// <summary>
        /// Tells the declaration service that the declaration a job was created from has been
        /// saved. A failure is logged with the declaration id and rethrown.
        /// </summary>
        private void UpdateDeclarationAfterJobCreated()
        {
            var declaration = (Declaration)m_ObjectToCreateFrom;

            try
            {
                m_Logger.DebugFormat("Calling Declaration Service to update declaration with Id:[{0}] after new job created from it.",
                                 declaration.DeclarationID);
                var declarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();
                declarationServiceClient.AfterDeclarationSaved(declaration.DeclarationID);
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                    x.Message(
                        "An unexpected exception occured when trying to update declaration with Id:[{0}].",
                        declaration.DeclarationID).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Builds a new Account in the controller, copies the snapshot fields back, and adds one
        /// address filled from the address snapshot. The view is reset to this new object, which
        /// also replaces Customer.
        /// </summary>
        private void RestoreCustomerAfterRollback(TemporaryCustomer temporaryCustomer, TemporaryCustomerAddress temporaryCustomerAddress, IPersistenceController persistenceController)
        {
            Customer = persistenceController.CreateEntity<Account>(pm => Account.Create(pm));
            Customer.InjectFrom(temporaryCustomer);
            Customer.AddAddress().InjectFrom(temporaryCustomerAddress);
            View.ResetCustomer(Customer);
        }

        /// <summary>
        /// Fetches the source by its primary key through the host controller and keeps the first
        /// result in place of the original object.
        /// </summary>
        private void ImportEntity(IPersistenceController persistenceController)
        {
            m_ObjectToCreateFrom =
                persistenceController.FetchEntities<Entity>(
                    new PrimaryKeyList(new[] {
                        ((FensaFen.Persistence.Entity) m_ObjectToCreateFrom).PrimaryKey}))[0];
        }

        private JobHeader SetupJobHeader(IPersistenceController persistenceController)
        {
            // The header is registered with the error message before any field is set, so a later
            // save error can refer to it.
            var jobHeader = persistenceController.CreateEntity<JobHeader>(pm => JobHeader.Create(pm));
            m_JobReferenceDatabaseErrorMessage.JobHeader = jobHeader;
            // The reference, customer, consignee and consignor are taken from the view and the
            // relationship lookup at the moment GetJob is called.
            jobHeader.JobReference = View.JobReference;
            jobHeader.Customer = Customer;
            jobHeader.Consignee = RelationshipLookupControlPresenter.Consignee;
            jobHeader.Consignor = RelationshipLookupControlPresenter.Consignor;
            return jobHeader;
        }

        /// <summary>
        /// When the view's own validation fails, false is returned without a further alert.
        /// Otherwise both checks run and their messages are joined, one per line. For example, with
        /// no job type and no customer the single alert lists two lines.
        /// </summary>
        private bool ValidateContent()
        {
            if (!View.Validate())
            {
                return false;
            }

            var errorMessage = new System.Text.StringBuilder();

            if (m_JobBuilder == null)
                errorMessage.Append(string.Format("{0}\r\n", Resources.MissingJobTypeErrorMessage));

            if (BusinessObjectFunctions.IsBusinessObjectNull(Customer))
                errorMessage.Append(string.Format("{0}\r\n", Resources.MissingCustomerErrorMessage));

            if (errorMessage.Length > 0)
            {
                MessageBoxService.Alert(Resources.CreateNewJobCaption, Resources.CreateNewJobErrorMessage, errorMessage.ToString());
                return false;
            }

            return true;
        }

        #endregion
        #endregion

        /// <summary>
        /// Holds the customer fields that are restored after a rolled-back save. Properties are
        /// matched to Account by name through InjectFrom.
        /// </summary>
        private class TemporaryCustomer
        {
            public Guid CountryID { get; set; }
            public Guid SiteID { get; set; }
            public string ShortCode { get; set; }
            public string Name { get; set; }
            public string Eori { get; set; }
            public string MainPhone { get; set; }
            public string AccountNumber { get; set; }
        }

        /// <summary>
        /// Holds the primary-address fields that are copied onto the address added during the
        /// restore.
        /// </summary>
        private class TemporaryCustomerAddress
        {
            public string Street1 { get; set; }
            public string Street2 { get; set; }
            public string City { get; set; }
            public string PostCode { get; set; }
            public string State { get; set; }
            public string Description { get; set; }
            public Guid CountryID { get; set; }
        }
        
	}
}
