using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.CfspDeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationFindPage;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.Events;
using CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation;
using CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.ReportNotification;
using CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Client.Customs.UK.ArrivePreArrivalRoadDeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.DevForce.Filtering;
using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using IDeleteDeclarationController = CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage.IDeleteDeclarationController;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    /// <summary>
    /// Everything is set up from the constructor, so creating an instance is enough to make its
    /// commands available and its event handlers live.
    /// </summary>
    internal class UKCustomsModuleController
    {
        #region Fields

        /// <summary>
        /// Created here rather than injected and named for this type; used for report tracing,
        /// deferred view-add failures and cutoff-date parse warnings.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(UKCustomsModuleController));

        private DeclarationReportNotificationController m_DeclarationReportNotificationController;
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        private readonly ISendMessageService m_SendMessageService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISubscriptionService m_SubscriptionService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IJsonSerializer m_JsonSerializer;
        private readonly IPublisherServiceClient m_PublisherServiceClient;
        private readonly IPdfDocumentFileManager m_PdfDocumentFileManager;
        /// <summary>
        /// Token for the OpenDeclarationByDeclarationUcr subscription, created in BindToEvents and
        /// handed to the subscription service with the callback.
        /// </summary>
        private SubscriptionServiceToken m_OpenDeclarationByDeclarationUcrToken;
        /// <summary>
        /// Not set by the constructor: it is created from the service client factory the first time
        /// a UCR open request gets past the modal-dialog check, then reused for later requests.
        /// </summary>
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private readonly IUserInfoService m_UserInfoService;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The property and field assignments must come before the four setup calls. CreateCommands
        /// reads DelegateCommandFactory, RegisterListConverters reads ListConverterService,
        /// RegisterDeclarationCreationDefaulters reads Container and BindToEvents reads
        /// EventAggregator, so moving a setup call above these assignments would leave it with
        /// null.
        /// </summary>
        public UKCustomsModuleController(IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IMessageBoxService messageBoxService,
            IListConverterService listConverterService,
            IDelegateCommandFactory delegateCommandFactory,
            IEventPublicationService eventPublicationService,
            IPersistenceControllerService persistenceControllerService,
            ISendMessageService sendMessageService,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISubscriptionService subscriptionService,
            IServiceClientFactory serviceClientFactory,
            IJsonSerializer jsonSerializer,
            IPublisherServiceClient publisherServiceClient,
            IPdfDocumentFileManager pdfDocumentFileManager,
            IModalDialogService modalDialogService,
            ISequoiaEntityLookupService sequoiaEntityLookupService,
            IUserInfoService userInfoService)
        {
            m_PersistenceControllerService = persistenceControllerService;
            m_SendMessageService = sendMessageService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SubscriptionService = subscriptionService;
            m_ServiceClientFactory = serviceClientFactory;
            m_JsonSerializer = jsonSerializer;
            m_PublisherServiceClient = publisherServiceClient;
            m_PdfDocumentFileManager = pdfDocumentFileManager;
            m_ModalDialogService = modalDialogService;

            Container = container;
            RegionManager = regionManager;
            EventAggregator = eventAggregator;
            MessageBoxService = messageBoxService;
            ListConverterService = listConverterService;
            DelegateCommandFactory = delegateCommandFactory;
            EventPublicationService = eventPublicationService;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_UserInfoService = userInfoService;

            CreateCommands();
            RegisterListConverters();
            RegisterDeclarationCreationDefaulters();
            BindToEvents();

            // Resolved last, after every handler is subscribed, and held in a field by this
            // controller.
            m_DeclarationReportNotificationController = Container.Resolve<DeclarationReportNotificationController>();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Each identifier is reloaded with the query built for sending to CSP and passed to the
        /// send service with the "CUSDEC" message type. An identifier that matches nothing is
        /// skipped without any message. All identifiers share the one persistence controller
        /// created first.
        /// </summary>
        private void SendDeclarationEventHandler(IList<IEntityIdentifier> entityList)
        {
            var localController = m_PersistenceControllerService.CreatePersistenceController();

            foreach (var entity in entityList)
            {
                var declarations = localController.FetchEntities<Declaration>(DeclarationQueries.GetDeclarationDetailsForSendingToCsp(entity.Id));

                if (declarations.Any())
                {
                    var declaration = declarations[0];
                    // The gateway name comes from the first gateway row of the SAD header's badge,
                    // and the last argument is the declaration type code. This relies on the badge
                    // having at least one gateway row and on each navigation object being of the
                    // data-row type it is cast to.
                    m_SendMessageService.Send(declaration, ((BadgeGatewayDataRow)((BadgeDataRow)((SadHeaderDataRow)declaration.SadHeader).Badge).BadgeGateways[0]).Gateway.GatewayName, "CUSDEC", ((DeclarationTypeDataRow)((DeclarationDataRow)declaration).DeclarationType).Code);
                }
            }
        }
        /// <summary>
        /// Shows the arrival dialog modally for the job named by the identifier. The dialog result
        /// is written to a local and never read.
        /// </summary>
        private void ArrivePreArrivalRoadDeclarationsEventHandler(IEntityIdentifier entityIdentifier)
        {
            var presenter = Container.Resolve<IArrivePreArrivalRoadDeclarationsPresenter>();
            presenter.SetupPresenter(entityIdentifier);
            object obj;
            m_ModalDialogService.ShowDialog(presenter, out obj);
        }
        /// <summary>
        /// Opens a new editor with declaration type "FSD", passing the event's objects as creation
        /// context, and adds it to the child-forms region without a view name. Repeated events
        /// therefore add further editors.
        /// </summary>
        private void CreateFsdDeclarationEventHandler(IEnumerable<object> obj)
        {
            var presenter = Container.Resolve<IDeclarationEditorHostPresenter>();
            presenter.NewDeclaration("FSD", obj);
            RegionManager.Regions["region://childForms"].Add(presenter.View);
        }
        /// <summary>
        /// The delete controller runs with ImportEntities switched on. The job task status is then
        /// read from the same in-memory entity, after the delete call.
        /// </summary>
        private void DeleteDeclarationCommandHandler(Declaration declarationToDelete)
        {
            var deleteController = Container.Resolve<IDeleteDeclarationController>();
            deleteController.ImportEntities = true;
            deleteController.DeleteDeclaration(declarationToDelete);

            var jobTaskStatus = declarationToDelete.JobTaskStatus;

            // A declaration without a job task status publishes nothing. Otherwise a summary of
            // the status goes out as a CancelTaskButtonEvent.
            if (!jobTaskStatus.IsBusinessObjectNull())
            {
                EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(jobTaskStatus));
            }
        }
        /// <summary>
        /// Looks the id up through a new persistence controller and hands the entity to
        /// DeleteDeclarationCommandHandler. An id that matches nothing returns here without any
        /// message.
        /// </summary>
        private void DeleteDeclarationByIdCommandHandler(Guid declarationId)
        {
            var query = new RdbQuery(typeof(Declaration), DeclarationDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);

            var deleteController = m_PersistenceControllerService.CreatePersistenceController();
            var declarations = deleteController.FetchEntities<Declaration>(query);

            var declaration = declarations.Any() ? declarations[0] : null;

            if (declaration == null)
            {
                return;
            }

            DeleteDeclarationCommandHandler(declaration);
        }
        /// <summary>
        /// Accepts a Guid, a Declaration or any other object. Guids and Declarations are replaced
        /// by a copy fetched from the data source, so the editor opens current stored data rather
        /// than the instance the publisher held. Any other object goes to the editor factory
        /// unchanged.
        /// </summary>
        private void OpenDeclarationEventHandler(object declarationToOpen)
        {
            object pendingDeclaration = declarationToOpen;

            if (declarationToOpen is Guid)
            {
                pendingDeclaration = FetchLatestDeclaration((Guid)declarationToOpen);
            }
            else if (declarationToOpen is Declaration)
            {
                pendingDeclaration = FetchLatestDeclaration(((Declaration)declarationToOpen).DeclarationID);
            }

            // Reached when the id matched no stored declaration, or when the event carried null
            // itself.
            if (pendingDeclaration == null)
                return;

            if (IsRemoval(pendingDeclaration))
                return;

            OpenDeclaration(pendingDeclaration);
        }

        /// <summary>
        /// Returns true and shows an alert when the object is a Declaration whose type code is ISR,
        /// TSR or IAR, compared case-insensitively under the current culture. For example, code
        /// "isr" raises the alert and stops OpenDeclarationEventHandler. Objects that are not
        /// Declarations always return false.
        /// </summary>
        private bool IsRemoval(object declarationToOpen)
        {
            var declaration = declarationToOpen as Declaration;

            if (declaration == null)
                return false;

            if (!((DeclarationTypeDataRow)((DeclarationDataRow)declaration).DeclarationType).Code.Equals("ISR", StringComparison.CurrentCultureIgnoreCase)
                && !((DeclarationTypeDataRow)((DeclarationDataRow)declaration).DeclarationType).Code.Equals("TSR", StringComparison.CurrentCultureIgnoreCase)
                && !((DeclarationTypeDataRow)((DeclarationDataRow)declaration).DeclarationType).Code.Equals("IAR", StringComparison.CurrentCultureIgnoreCase))
                return false;

            MessageBoxService.Alert(Properties.Resources.CreateInventoryLinkedDeclarationCaption, Properties.Resources.CreateInventoryLinkedDeclarationValidationFailureMessage, Properties.Resources.NewDeclarationCannotBeCompleted);

            return true;
        }

        /// <summary>
        /// QueryStrategy.DataSourceOnly sends the query to the data source instead of answering
        /// from entities already cached. The method returns the first match, or null when none is
        /// found.
        /// </summary>
        private Declaration FetchLatestDeclaration(Guid declarationId)
        {
            var query = new RdbQuery(typeof(Declaration), DeclarationDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);

            var fetchController = m_PersistenceControllerService.CreatePersistenceController();
            var declarations = fetchController.FetchEntities<Declaration>(query, QueryStrategy.DataSourceOnly);

            if (!declarations.Any())
            {
                return null;
            }

            return declarations[0];
        }

        /// <summary>
        /// The editor factory is resolved and the editor opened inside SafeInvokeAsync on the shell
        /// view, which posts the work to the shell's UI thread. Handlers running off that thread
        /// can therefore open editors. The call returns before the editor opens, and the shell view
        /// must implement ISynchronizeInvoke or the cast throws.
        /// </summary>
        private void OpenDeclaration(object declarationToOpen)
        {
            ((ISynchronizeInvoke)Container.Resolve<IShellView>()).SafeInvokeAsync(x => Container.Resolve<IDeclarationEditorFactory>().GetEditor(declarationToOpen).Open(declarationToOpen));
        }

        private void NewDeclarationCommandHandler(IEnumerable<object> arguments)
        {
            // Materialised once so the same array is scanned for a job header and then passed on.
            var objectsPassedIn = arguments.ToArray();

            // A true result sends the objects to the inventory-linked controller instead of the
            // creation dialog.
            if (DoesJobContainUnhandledInventory(objectsPassedIn))
            {
                Container.Resolve<IInventoryLinkedDeclarationController>().OpenDeclaration(objectsPassedIn);
                return;
            }

            var declarationCreationPresenter = Container.Resolve<IDeclarationCreationPresenter>();
            declarationCreationPresenter.SetupPresenter(objectsPassedIn);
            declarationCreationPresenter.ShowDialog(objectsPassedIn);
        }

        /// <summary>
        /// Only the first JobHeader among the objects decides the result; later ones are ignored.
        /// For example, with [Account, JobHeader A, JobHeader B] only A is checked. When no
        /// JobHeader is present, including for an empty array, the method returns true, so
        /// NewDeclarationCommandHandler takes the inventory-linked path.
        /// </summary>
        private bool DoesJobContainUnhandledInventory(object[] objectsPassedIn)
        {
            foreach (var objPassedIn in objectsPassedIn)
            {
                var jobHeader = objPassedIn as JobHeader;
                if (jobHeader != null)
                {
                    return Container.Resolve<IJobInventoryLinkInformationProvider>().JobContainsUnhandledInventory(jobHeader);
                }
            }

            return true;
        }

        private void RegisterListConverters()
        {
            // This controller is passed to the setup together with the list converter service.
            var setup = new ListConverterServiceSetup(ListConverterService, this);
            setup.RegisterListConverters();
        }

        /// <summary>
        /// Each defaulter is registered under the full type name of a matching object type, for
        /// example the full name of Template for TemplateDeclarationDefaulter. If the container
        /// yields null, nothing is registered and the constructor carries on.
        /// </summary>
        private void RegisterDeclarationCreationDefaulters()
        {
            var builderService = Container.Resolve<IDeclarationBuilderService>();

            if (builderService == null)
            {
                return;
            }

            builderService.Register<TemplateDeclarationDefaulter>(typeof(Template).ToString());
            builderService.Register<DeclarantDefaulter>(typeof(Account).ToString());
            builderService.Register<JobHeaderDeclarationDefaulter>(typeof(JobHeader).ToString());
            builderService.Register<ShipmentDeclarationDefaulter>(typeof(Shipment).ToString());
            builderService.Register<UserDeclarationDefaulter>(typeof(User).ToString());
            builderService.Register<JobTaskStatusDefaulter>(typeof(JobTaskStatus).ToString());
            builderService.Register<SupplementaryDeclarationDefaulter>(typeof(Declaration).ToString());
            builderService.Register<DocumentDefaulter>(typeof(DeclarationDocumentSanitizer).ToString());
            builderService.Register<AiStatementDefaulter>(typeof(DeclarationAiStatementSanitizer).ToString());
            builderService.Register<SubDivisionDefaulter>(typeof(CrmDeclarationDefault).ToString());
        }

        /// <summary>
        /// Most commands get a second string argument from the factory.
        /// ShowFullTemplatesListCommand and ShowItemTemplatesListCommand share the same string, and
        /// ActivateMainPageCommand and ShowQueryBuilderCommand get none.
        /// </summary>
        private void CreateCommands()
        {
            ActivateMainPageCommand = DelegateCommandFactory.CreateDelegateCommand<INavigationFolderNode>(ActivateMainPageHandler);
            CreateDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(CreateDeclarationCommandHandler, "action://declaration/uk/createDeclarationDialog");
            CreateTemplateCommand = DelegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(CreateTemplateCommandHandler, "action://declaration/uk/createTemplate");
            ShowFullTemplatesListCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ShowFullTemplatesListCommandHandler, "action://declaration/uk/viewTemplateList");
            ShowItemTemplatesListCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ShowItemTemplatesListCommandHandler, "action://declaration/uk/viewTemplateList");
            OpenDeclarationFromInventoryCommand = DelegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenDeclarationFromInventoryHandler, "action://declaration/uk/openDeclaration");
            ShowCustomsTariffBrowserCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ShowCustomsTariffBrowserCommandHandler, "action://declaration/uk/viewTariff");
            ShowQueryBuilderCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ShowQueryBuilder);
            ArrivePreArrivalDeclarationsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ArrivePreArrivalDeclarationsCommandHandler, "action://declaration/uk/amend");
        }
        /// <summary>
        /// Acts only when args is a List&lt;object&gt; with exactly one element that is an
        /// IJobListItem. An array or any other sequence fails the cast and is ignored. The job
        /// header id becomes an entity identifier and is re-published as
        /// ArrivePreArrivalRoadDeclarationsEvent, which this controller handles itself in
        /// ArrivePreArrivalRoadDeclarationsEventHandler.
        /// </summary>
        private void ArrivePreArrivalDeclarationsCommandHandler(object args)
        {
            var compositeInfoList = args as List<Object>;

            if (compositeInfoList == null || compositeInfoList.Count != 1)
            {
                return;
            }

            var jobInfo = compositeInfoList[0] as IJobListItem;
            if (jobInfo == null)
            {
                return;
            }

            var jobEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobInfo.JobHeaderID);
            EventAggregator.GetEvent<ArrivePreArrivalRoadDeclarationsEvent>().Publish(jobEntityIdentifier);
        }

        /// <summary>
        /// Uses the same view URI as the navigation node for the find page, so the command and the
        /// node share one page in the main panel.
        /// </summary>
        private void ShowQueryBuilder(object obj)
        {
            DisplayFindView(Properties.Resources.FindDeclarationCaption, "presenter://ukCustomSearchMainPage");
        }

        private void ShowCustomsTariffBrowserCommandHandler(object obj)
        {
            if (RegionManager.Regions["region://childForms"].GetView("view://customsTariffBrowser") == null)
            {
                var customsTariffPresenter = Container.Resolve<ICustomsTariffBrowserPresenter>();
                customsTariffPresenter.ShowBrowser();

                RegionManager.Regions["region://childForms"].Add(customsTariffPresenter.CustomsTariffView, "view://customsTariffBrowser");
            }
        }

        /// <summary>
        /// Requires exactly one associated object; any other count, including zero, does nothing.
        /// </summary>
        private void OpenDeclarationFromInventoryHandler(IEnumerable<object> associatedObjects)
        {
            if (associatedObjects.Count() != 1)
            {
                return;
            }

            Container.Resolve<IInventoryLinkedDeclarationController>().OpenDeclaration(associatedObjects);
        }

        private void ShowItemTemplatesListCommandHandler(object obj)
        {
            if (RegionManager.Regions["region://childForms"].GetView("view://itemTemplateList/") == null)
            {
                var listPresenter = Container.Resolve<IStaticDataListPresenter<Template>>("presenter://ukCustomsItemTemplatesPage");
                listPresenter.LoadStaticDataList();

                RegionManager.Regions["region://childForms"].Add(listPresenter.View, "view://itemTemplateList/");
            }
        }

        /// <summary>
        /// Keyed separately from the item template list, so both lists can be open at once.
        /// </summary>
        private void ShowFullTemplatesListCommandHandler(object obj)
        {
            if (RegionManager.Regions["region://childForms"].GetView("view://fullTemplateList/") == null)
            {
                var listPresenter = Container.Resolve<IStaticDataListPresenter<Template>>("presenter://ukCustomsFullTemplatesPage");
                listPresenter.LoadStaticDataList();
                RegionManager.Regions["region://childForms"].Add(listPresenter.View, "view://fullTemplateList/");
            }
        }

        /// <summary>
        /// Unlike NewDeclarationCommandHandler, this handler skips the inventory check and passes
        /// null to SetupPresenter. The context is used only by ShowDialog.
        /// </summary>
        private void CreateDeclarationCommandHandler(IEnumerable<object> declarationCreationContext)
        {
            var presenter = Container.Resolve<IDeclarationCreationPresenter>();
            presenter.SetupPresenter(null);
            presenter.ShowDialog(declarationCreationContext);
        }

        private void CreateTemplateCommandHandler(IEnumerable<object> declarationCreationContext)
        {
            var presenter = Container.Resolve<ITemplateCreationPresenter>();
            presenter.ShowDialog(declarationCreationContext);
        }

        private void ActivateMainPageHandler(INavigationFolderNode targetNode)
        {
            if (targetNode == null)
                return;

            if (targetNode.ViewUri == "presenter://oliCustomsMainPage")
            {
                DisplayOliDeclarationsList(targetNode, targetNode.ViewUri);
                return;
            }

            if (targetNode.ViewUri == "presenter://oleDeclarationsMainPage")
            {
                DisplayOleDeclarationsList(targetNode, targetNode.ViewUri);
                return;
            }

            if (targetNode.ViewUri == "presenter://ukCustomSearchMainPage")
            {
                DisplayFindView(targetNode.Caption, targetNode.ViewUri);
                return;
            }

            // The safety and security, ICS and CDS OLE find lists are requested by publishing
            // aggregator events that carry the view URI, rather than by adding views here.
            if (targetNode.ViewUri == "presenter://findSafetyAndSecurityDeclaration")
            {
                DisplaySafetyAndSecurityDeclarationList(targetNode.ViewUri);
                return;
            }

            // The ICS template list goes through the event publication service instead, with the
            // URI string as payload rather than the node.
            if (targetNode.ViewUri == "presenter://findIcsDeclarationTemplate")
            {
                DisplayIcsDeclarationTemplateList(targetNode);
                return;
            }

            if (targetNode.ViewUri == "presenter://findIcsDeclaration")
            {
                DisplayIcsDeclarationList(targetNode.ViewUri);
                return;
            }

            if (targetNode.ViewUri == "presenter://ukCustomsMainPage")
            {
                DisplayDeclarationList(targetNode, targetNode.ViewUri);
                return;
            }

            if (targetNode.ViewUri == "presenter://ukCustomsCfspMainPage")
            {
                DisplayCfspDeclarationList(targetNode, targetNode.ViewUri);
                return;
            }

            if (targetNode.ViewUri == "presenter://ukCustomSearchOleDeclarationMainPage")
            {
                DisplayCdsOleDeclarationList(targetNode.ViewUri);
                return;
            }

            // An InvalidOperationException from publishing is turned into the access-to-module
            // alert; other exceptions propagate.
            try
            {
                EventPublicationService.PublishEvent(string.Format("event://{0}", targetNode.ViewUri), targetNode);
            }
            catch (InvalidOperationException)
            {
                var nameOfModuleInError = GetNameOfModuleInError(targetNode.ViewUri);
                MessageBoxService.Alert(Infrastructure.Properties.Resources.AccessToModuleDeniedErrorCaption,
                                     string.Format(Infrastructure.Properties.Resources.AccessToModuleErrorMessage, nameOfModuleInError),
                                     Infrastructure.Properties.Resources.AccessToModuleErrorText);
            }
        }

        private void DisplayCdsOleDeclarationList(string targetNodeViewUri)
        {
            EventAggregator.GetEvent<ShowCdsOleDeclarationFindViewEvent>().Publish(new ShowCdsOleDeclarationFindViewEventPayload { ViewUri = targetNodeViewUri });
        }
        private void DisplaySafetyAndSecurityDeclarationList(string targetNodeViewUri)
        {
            EventAggregator.GetEvent<ShowSafetyAndSecurityDeclarationFindViewEvent>().Publish(new ShowSafetyAndSecurityDeclarationFindViewEventPayload { ViewUri = targetNodeViewUri });
        }
        private void DisplayIcsDeclarationList(string targetNodeViewUri)
        {
            EventAggregator.GetEvent<ShowIcsDeclarationFindViewEvent>().Publish(new ShowIcsDeclarationFindViewEventPayload { ViewUri = targetNodeViewUri });
        }

        private void DisplayIcsDeclarationTemplateList(INavigationFolderNode targetNode)
        {
            EventPublicationService.PublishEvent(string.Format("event://{0}", targetNode.ViewUri), targetNode.ViewUri);
        }

        /// <summary>
        /// Lower-cases the URI and returns the worksheet module name when it contains "worksheet".
        /// Otherwise it returns an empty string, which leaves the module name blank in the alert
        /// message.
        /// </summary>
        private string GetNameOfModuleInError(string viewUri)
        {
            if (viewUri.ToLower().Contains("worksheet"))
                return Properties.Resources.WorksheetModuleName;

            return string.Empty;
        }

        /// <summary>
        /// If a find page already exists under viewName, it is activated and re-initialised.
        /// Otherwise the presenter registered under viewName is resolved, its view is added under
        /// that name and it is initialised. The caption is passed for both Initialise arguments.
        /// </summary>
        private void DisplayFindView(string caption, string viewName)
        {
            IRegion mainRegion = RegionManager.Regions["region://mainPanel"];
            var foundView = mainRegion.GetView(viewName) as IQueryHostSplitViewControl<IFindDeclarationMainPagePresenter>;

            if (foundView == null)
            {
                var mainPagePresenter = Container.Resolve<IFindDeclarationMainPagePresenter>(viewName);
                mainRegion.Add(mainPagePresenter.View, viewName);
                mainPagePresenter.Initialise(caption, caption);
            }
            else
            {
                mainRegion.Activate(foundView);
                foundView.Presenter.Initialise(caption, caption);
            }
        }

        /// <summary>
        /// Uses the same find-or-create pattern for the offline-entry page. An existing page is
        /// re-initialised with the node on every activation, not just the first.
        /// </summary>
        private void DisplayOleDeclarationsList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion mainRegion = RegionManager.Regions["region://mainPanel"];
            var foundView = mainRegion.GetView(viewName) as ISplitViewControl<IOfflineEntryMainPagePresenter>;

            if (foundView == null)
            {
                var mainPagePresenter = Container.Resolve<IOfflineEntryMainPagePresenter>(viewName);
                mainRegion.Add(mainPagePresenter.View, viewName);
                mainPagePresenter.Initialise(targetNode);
            }
            else
            {
                mainRegion.Activate(foundView);
                foundView.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Uses the same find-or-create pattern for the offline-import page, keyed by the node's
        /// view URI.
        /// </summary>
        private void DisplayOliDeclarationsList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion mainRegion = RegionManager.Regions["region://mainPanel"];
            var foundView = mainRegion.GetView(viewName) as ISplitViewControl<IOfflineImportMainPagePresenter>;

            if (foundView == null)
            {
                var mainPagePresenter = Container.Resolve<IOfflineImportMainPagePresenter>(viewName);
                mainRegion.Add(mainPagePresenter.View, viewName);
                mainPagePresenter.Initialise(targetNode);
            }
            else
            {
                mainRegion.Activate(foundView);
                foundView.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Uses the same find-or-create pattern for the main declarations list page.
        /// </summary>
        private void DisplayDeclarationList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion mainRegion = RegionManager.Regions["region://mainPanel"];
            var foundView = mainRegion.GetView(viewName) as ISplitViewControl<IDeclarationMainPagePresenter>;

            if (foundView == null)
            {
                var mainPagePresenter = Container.Resolve<IDeclarationMainPagePresenter>(viewName);
                mainRegion.Add(mainPagePresenter.View, viewName);
                mainPagePresenter.Initialise(targetNode);
            }
            else
            {
                mainRegion.Activate(foundView);
                foundView.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Unlike the other list pages, the new view is added asynchronously on its own control's
        /// thread through SafeInvokeAsync, while Initialise runs straight away. Initialisation can
        /// therefore happen before the view is in the region.
        /// </summary>
        private void DisplayCfspDeclarationList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion mainRegion = RegionManager.Regions["region://mainPanel"];
            var foundView = mainRegion.GetView(viewName) as ISplitViewControl<ICfspDeclarationMainPagePresenter>;

            if (foundView == null)
            {
                var mainPagePresenter = Container.Resolve<ICfspDeclarationMainPagePresenter>(viewName);

                ((Control)mainPagePresenter.View).SafeInvokeAsync(x => AddView(mainRegion, mainPagePresenter.View, viewName));

                // Called without waiting for the queued add to run.
                mainPagePresenter.Initialise(targetNode);
            }
            else
            {
                mainRegion.Activate(foundView);
                foundView.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Wraps region.Add so that an InvalidOperationException from the deferred add is logged as
        /// an error instead of escaping the UI callback. Other exception types still propagate.
        /// </summary>
        private void AddView(IRegion region, object view, string viewName)
        {
            try
            {
                region.Add(view, viewName);
            }
            catch (InvalidOperationException e)
            {
                m_Logger.Error($"An unexpected error occured: {e}");
            }
        }

        #endregion Private Methods

        #region Protected Properties

        /// <summary>
        /// Used as a service locator throughout. Presenters, controllers and factories are resolved
        /// when each handler runs, not cached here.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// The only property here with a non-private setter. The list converters, however, are
        /// registered once in the constructor against the value held at that time.
        /// </summary>
        protected IListConverterService ListConverterService { get; set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        protected IEventPublicationService EventPublicationService { get; private set; }

        #endregion Protected Properties

        #region Public Properties

        /// <summary>
        /// All command properties are set once in CreateCommands during construction, and their
        /// private setters keep them fixed afterwards.
        /// </summary>
        public ICommand ActivateMainPageCommand { get; private set; }

        public ICommand CreateTemplateCommand { get; private set; }

        public ICommand CreateDeclarationCommand { get; private set; }

        public ICommand ShowFullTemplatesListCommand { get; private set; }

        public ICommand ShowItemTemplatesListCommand { get; private set; }

        public ICommand OpenDeclarationFromInventoryCommand { get; private set; }

        public ICommand ShowCustomsTariffBrowserCommand { get; private set; }

        public ICommand ShowQueryBuilderCommand { get; private set; }

        public ICommand ArrivePreArrivalDeclarationsCommand { get; private set; }

        #endregion Public Properties

        /// <summary>
        /// Subscribes nine aggregator events and one subscription-service token. Two of these loop
        /// back into this class: the UCR callback publishes OpenDeclarationEvent, and
        /// ArrivePreArrivalDeclarationsCommand publishes ArrivePreArrivalRoadDeclarationsEvent.
        /// </summary>
        private void BindToEvents()
        {
            EventAggregator.GetEvent<NewDeclarationEvent>().Subscribe(NewDeclarationCommandHandler);
            EventAggregator.GetEvent<OpenDeclarationEvent>().Subscribe(OpenDeclarationEventHandler);
            EventAggregator.GetEvent<DeleteDeclarationEvent>().Subscribe(DeleteDeclarationCommandHandler);
            EventAggregator.GetEvent<DeleteDeclarationByIdEvent>().Subscribe(DeleteDeclarationByIdCommandHandler);
            EventAggregator.GetEvent<PrintDutyVatReportEvent>().Subscribe(ShowDutyReportHandler);
            EventAggregator.GetEvent<NewFsdDeclarationEvent>().Subscribe(NewFsdDeclarationCommandHandler);
            EventAggregator.GetEvent<CreateFsdDeclarationEvent>().Subscribe(CreateFsdDeclarationEventHandler);
            EventAggregator.GetEvent<SendDeclarationEvent>().Subscribe(SendDeclarationEventHandler);
            EventAggregator.GetEvent<ArrivePreArrivalRoadDeclarationsEvent>().Subscribe(ArrivePreArrivalRoadDeclarationsEventHandler);

            m_OpenDeclarationByDeclarationUcrToken = new SubscriptionServiceToken(Constants.SubscriptionServiceEvents.OpenDeclarationByDeclarationUcr);
            m_SubscriptionService.Subscribe(m_OpenDeclarationByDeclarationUcrToken, OpenDeclarationByDeclarationUcrCallback);
        }

        /// <summary>
        /// Content must be a non-empty string holding an InteropDto envelope; empty content or an
        /// envelope that deserialises to null returns with no reply, since there is no correlation
        /// id to answer. The envelope's payload is the request DTO, and the declaration is looked
        /// up by UCR and part number. Every later exit sends a reply before returning.
        /// </summary>
        private void OpenDeclarationByDeclarationUcrCallback(object sender, MessageReceivedEventArgs e)
        {
            var jsonString = e.Content as string;
            if (string.IsNullOrEmpty(jsonString))
            {
                return;
            }

            var interopDto = m_JsonSerializer.JsonDeserialize<InteropDto>(jsonString);
            if (interopDto == null)
            {
                return;
            }

            //If a modal dialog is open refuse the request
            if (RegionManager.IsModalDialogOpen())
            {
                // Every reply, error or success, carries the request's correlation id so the
                // requester can pair them.
                BuildResponseToOpenDeclarationByDeclarationUcr(e, interopDto.CorrelationId, "Modal dialog open");
                return;
            }

            if (m_DeclarationServiceClient == null)
            {
                m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            }

            var requestDto = m_JsonSerializer.JsonDeserialize<OpenDeclarationByDeclarationUcrRequestDto>(interopDto.Payload);
            var declaration = m_DeclarationServiceClient.GetGbDeclaration(requestDto.DeclarationUcr, requestDto.DeclarationUcrPartNumber, m_DomainEntitiesProvider);

            if (declaration == null)
            {
                BuildResponseToOpenDeclarationByDeclarationUcr(e, interopDto.CorrelationId, "No matching Declaration found");
                return;
            }

            // The success reply goes out before the open event is published, so it reports that a
            // match was found, not that an editor opened. The published id then goes through
            // OpenDeclarationEventHandler, which refetches the declaration and opens it on the UI
            // thread.
            BuildResponseToOpenDeclarationByDeclarationUcr(e, interopDto.CorrelationId, string.Empty);
            EventAggregator.GetEvent<OpenDeclarationEvent>().Publish(declaration.Id);
        }

        /// <summary>
        /// Puts the error text, empty on success, into a response DTO and serialises it as the
        /// payload of a new envelope with the same correlation id. It then passes on the incoming
        /// message's sender and recipient.
        /// </summary>
        private void BuildResponseToOpenDeclarationByDeclarationUcr(MessageReceivedEventArgs args, Guid correlationId, string optionalErrorMessage)
        {
            var responseDto = new OpenDeclarationByDeclarationUcrResponseDto
            {
                ErrorMessage = optionalErrorMessage
            };
            var interopResponseDto = new InteropDto
            {
                Payload = m_JsonSerializer.JsonSerialize(responseDto),
                CorrelationId = correlationId
            };
            SendOpenDeclarationByDeclarationUcrResponseMesssage(args.Sender, args.Recipient, interopResponseDto);
        }

        /// <summary>
        /// The roles are swapped: the reply is addressed to the request's originator and sent from
        /// the request's recipient. The envelope is serialised again as the message content, so the
        /// payload is JSON inside JSON. Publishing is started asynchronously, and this method does
        /// not wait for it.
        /// </summary>
        private void SendOpenDeclarationByDeclarationUcrResponseMesssage(string originator, string recipient, InteropDto responseDto)
        {
            IPublicationMessage outgoingMessage = new PublicationMessage();
            outgoingMessage.EventOperation = Constants.SubscriptionServiceEvents.InteropResponseEvent;
            outgoingMessage.Recepient = originator;
            outgoingMessage.Sender = recipient;
            outgoingMessage.Content = m_JsonSerializer.JsonSerialize(responseDto);
            m_PublisherServiceClient.PublishMessageAsync(outgoingMessage);
        }

        /// <summary>
        /// Looks up metadata for the document-store id and takes the first entry whose Name equals
        /// the report name (exact, case-sensitive). It then fetches the document by that entry's
        /// own id and opens it as a PDF with the print dialog. No matching entry returns silently;
        /// a null stream gives an alert and a debug log.
        /// </summary>
        private void ShowDutyReportHandler(IReportNotificationArgs reportInformation)
        {
            m_Logger.TraceFormat("Trying to fetch report for reportInformation id: {0}", reportInformation.DocumentStoreIdentifier);

            var documentStoreService = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();

            var documentMetaData = documentStoreService.GetDocumentMetaData(new List<IEntityIdentifier>
                                                                                {
                                                                                    m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(reportInformation.DocumentStoreIdentifier)
                                                                                })
                                                       .FirstOrDefault(x => x.Name == reportInformation.ReportName);

            if (documentMetaData == null)
            {
                return;
            }

            var documentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(documentMetaData.Id);

            var stream = documentStoreService.GetDocument(documentIdentifier);
            if (stream != null)
            {
                m_Logger.Trace("Opening document");
                m_PdfDocumentFileManager.OpenDocumentFromStream(stream, reportInformation.ReportName, PrintAction.PrintDialog);
            }
            else
            {
                MessageBoxService.Alert(UK.Properties.Resources.DutyAndVatReportErrorCaption,
                    UK.Properties.Resources.UnableToRetrieveReportDataMessage, UK.Properties.Resources.UnableToRetrieveReportDataInstruction);
                m_Logger.DebugFormat("Unable to find report for ID: {0}", reportInformation.DocumentStoreIdentifier);
            }
        }

        #region FSD

        /// <summary>
        /// The CFSP start date must be set and reached, otherwise an alert is shown and nothing
        /// opens. With the CDS module enabled, the chief/CDS choice can divert to the CDS editor or
        /// cancel. Only the chief path, or any path with the CDS module disabled, adds the FSD
        /// calculation view to child forms.
        /// </summary>
        private void NewFsdDeclarationCommandHandler(IEnumerable<object> obj)
        {
            if (HasCfspStartDateNotBeenSetOrNotReached())
            {
                MessageBoxService.Alert(UK.Properties.Resources.CfspReportingCaption,
                    UK.Properties.Resources.CfspReportingMessage, UK.Properties.Resources.CfspReportingExplanation);
                return;
            }

            if (m_UserInfoService.IsCdsModuleEnabled())
            {

                if (!HasUserSelectedChiefType())
                    return;
            }

            var presenter = Container.Resolve<IFsdCalculationViewPresenter>();

            RegionManager.Regions["region://childForms"].Add(presenter.View);
        }

        /// <summary>
        /// Compares against local time from DateTime.Now. For example, a start date of tomorrow
        /// returns true and blocks the FSD; a start date of yesterday returns false.
        /// </summary>
        private bool HasCfspStartDateNotBeenSetOrNotReached()
        {
            var userInfo = m_UserInfoService.DeclarationUserInfo;

            if (userInfo.CfspStartDate == null)
                return true;

            if (userInfo.CfspStartDate > DateTime.Now)
                return true;

            return false;
        }

        /// <summary>
        /// A true result means continue to the chief calculation view. With no cutoff, the method
        /// returns true without prompting. At or after the cutoff, for example a cutoff of
        /// yesterday, the CDS editor event is published and false is returned. Before the cutoff,
        /// the user chooses from three buttons.
        /// </summary>
        private bool HasUserSelectedChiefType()
        {
            var cutOffDate = GetCutoffDate();

            if (cutOffDate == null)
                return true;

            // From the cutoff date onwards the new cds calculator screen is displayed
            // Open it automatically
            if (DateTime.Now >= cutOffDate.Value)
            {
                EventAggregator.GetEvent<ShowCdsFsdCalculationEditorEvent>().Publish(null);

                // The user shouldn't see the chief screen
                return false;
            }

            // At this point the cutoff date has not been reached. The user needs to decide which they want to edit
            var config = new CustomDialogConfig
            {
                WindowTitle = Properties.Resources.CreateNewFsdCaption,
                MainInstruction = Properties.Resources.CreateNewFsdQuestion,
                Buttons = new[]
                            {
                                new CustomDialogButton((int)ModuleDialogButtons.Chief, Properties.Resources.CreateNewFsdChiefButtonCaption), 
                                new CustomDialogButton((int)ModuleDialogButtons.Cds, Properties.Resources.CreateNewFsdCdsButtonCaption),
                                new CustomDialogButton((int)ModuleDialogButtons.Cancel, "Cancel"), 
                            }
            };

            // The chosen button's integer id is compared with the enum values. Any value outside
            // the three listed falls through to true, the chief path.
            var result = MessageBoxService.PromptCustom(config);

            switch (result)
            {
                case (int)ModuleDialogButtons.Chief:
                    return true;

                case (int)ModuleDialogButtons.Cds:
                    EventAggregator.GetEvent<ShowCdsFsdCalculationEditorEvent>().Publish(null);
                    return false;

                case (int)ModuleDialogButtons.Cancel:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the distributed client setting with key "CHIEFImportsCFSPCutoffDate" through a
        /// filter string. A missing setting gives null. The value is parsed with DateTime.Parse
        /// under the current culture; on failure a warning is logged and null returned, which
        /// HasUserSelectedChiefType treats as no cutoff, so the chief path opens.
        /// </summary>
        private DateTime? GetCutoffDate()
        {
            var setting = m_SequoiaEntityLookupService.GetSingleLookup<IDistributedClientSettingLookup>(
                "Key = '{0}'", "CHIEFImportsCFSPCutoffDate");

            if (setting == null)
                return null;

            try
            {
                return DateTime.Parse(setting.Value);
            }
            catch (Exception e)
            {
                m_Logger.Warn(l => l.Message("Unable to parse ChiefImportsCfspCutoffDate value.").Exception(e));
                return null;
            }
        }

        #endregion FSD
    }
}
