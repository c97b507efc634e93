using System.Collections.Generic;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Errors;
using CYRETIX.Sequoia.Client.Interface.Template;
using CYRETIX.Sequoia.Client.Interface.CdsDeclarationReport;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.DeclarationReplicator;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers;
using CYRETIX.Sequoia.ValidationRulesEngine;
using CYRETIX.Sequoia.Client.Customs.CDS.ArriveDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AccountNotes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AdditionalInformationSelection;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CommodityDocumentSelection;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationDataElement;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationReportsDialog;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor.MessageInfoProviders;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor.MessageInfoProviders;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.RequestDeletionDialog;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationDocumentSelectionValidation;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationUcrCreation;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentsSelection;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentUpload;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder.Export;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder.Import;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.AccMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.AlvMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.CleMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.CommunicationError;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.CpiMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.CprMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.CtlMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.CusdecGpnMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.CusdecMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.CusdecXtcMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.DocMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.EogMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.GerMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.InvMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.QryMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.RcvMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.RejMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.ReqMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.RogMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.TaxMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage.MessageDetailImplementation.QueryMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage.MessageDetailImplementation.ResponseMessage;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.DialogEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.SummaryEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.DeclarationDefaults;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.Templates;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor.DeclarationStateHostControl;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationValidation;
using CYRETIX.Sequoia.Client.Customs.CDS.FinalSupplementaryDeclarationReport;
using CYRETIX.Sequoia.Client.Customs.CDS.FindOleDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation;
using CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders;
using CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders.Lookups;
using CYRETIX.Sequoia.Client.Customs.CDS.Job;
using CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.DeclarationReportsDialog;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Header;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Item;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.ViewObjectBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.FindSafetyAndSecurityDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Job;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers.Factories;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateList;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateManagers;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateSaveDialog;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.DeclarationCreation;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.TemplateList;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    /// <summary>
    /// This module is primarily developed for the purpose of submission of declaration to CDS (primarily Imports). A special feature is
    /// provisioning to Create/Edit/Save templates which can be applied to new or existing declarations. Various behaviours are enabled
    /// through Traders as well as Operators with restrictions based on type of horizon license. Additionally this module is also used
    /// by operators to maintain commodity codes and procedure codes.
    /// </summary>
    public partial class CdsModule : IModule
    {
        /// <summary>
        /// Registers everything against m_Container in one pass. ICredentialService,
        /// IDomainEntitiesProvider and the named IOnDemandValidationRuleProvider are resolved while
        /// this method runs, not later, so they must already be registered. If one is missing,
        /// Unity throws at that Resolve call and none of the registrations after it take place.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            // Runs before everything below. If it maps a type under the same name as a later line
            // here, the later line replaces its mapping in Unity. Mappings it makes that nothing
            // here repeats stay in force.
            RegisterLicenseDependentViewsAndServices();

            // Uses a ContainerControlledLifetimeManager, so resolving CdsModuleController from
            // this container returns one shared instance, and any state it holds is seen by every
            // part of the module that resolves it.
            m_Container.RegisterType<CdsModuleController>(new ContainerControlledLifetimeManager());

            // Resolved once here and used by the five credential-carrying client registrations
            // below. GetCredential is called inside each dictionary initializer at registration
            // time, so those factories hold whatever credential the service returns now, not a
            // value fetched when a client is later resolved.
            var credentialService = m_Container.Resolve<ICredentialService>();

            #region Domain service & other service registrations

            // The declaration service client is produced by a factory that is handed a dictionary
            // of named values: an endpoint configuration name and a credential. The dictionary is
            // filled when this line runs, so both entries are fixed now. The key strings must be
            // spelled exactly as the factory expects them.
            m_Container.RegisterType<CYRETIX.Sequoia.Server.Client.CdsService.ICdsDeclarationServiceClient, CYRETIX.Sequoia.Server.Client.CdsService.CdsDeclarationServiceClient>(
                new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                  {
                                                                {
                                                                    "configurationEndPointName",
                                                                    "endPointCdsDeclarationServiceNetTcp"
                                                                },
                                                                {
                                                                    "credential",credentialService.GetCredential()
                                                                }
                                                            }));

            // Same pattern as the declaration service client; only the endpoint name string
            // differs. GetCredential is called again, separately, for this dictionary.
            m_Container.RegisterType<CYRETIX.Sequoia.Server.Client.CustomsWarehousingService.ICustomsWarehousingServiceClient, CYRETIX.Sequoia.Server.Client.CustomsWarehousingService.CustomsWarehousingServiceClient>(
                new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                  {
                                                                {
                                                                    "configurationEndPointName",
                                                                    "endPointCustomsWarehousingServiceNetTcp"
                                                                },
                                                                {
                                                                    "credential",credentialService.GetCredential()
                                                                }
                                                            }));

            // The declaration builder service client follows the same two-entry dictionary:
            // endpoint name "endPointCdsDeclarationBuilderServiceNetTcp" plus a credential fetched
            // at this point.
            m_Container.RegisterType<CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService.ICdsDeclarationBuilderServiceClient,
                                     CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService.CdsDeclarationBuilderServiceClient>
                                     (new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                  {
                                                                {
                                                                    "configurationEndPointName",
                                                                    "endPointCdsDeclarationBuilderServiceNetTcp"
                                                                },
                                                                {
                                                                    "credential",credentialService.GetCredential()
                                                                }
                                                            }));

            // The message log client uses the same scheme, so the message log viewer registered
            // further down can depend on it without knowing about endpoints or credentials.
            m_Container.RegisterType<CYRETIX.Sequoia.Server.Client.MessageLogService.IMessageLogServiceClient,
                                     CYRETIX.Sequoia.Server.Client.MessageLogService.MessageLogServiceClient>
                                     (new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                  {
                                                                {
                                                                    "configurationEndPointName",
                                                                    "endPointMessageLogServiceNetTcp"
                                                                },
                                                                {
                                                                    "credential",credentialService.GetCredential()
                                                                }
                                                            }));

            // Its endpoint string is "endPointCdsMessageProcessingNetTcp", which has no "Service"
            // segment, unlike the clients above. It must be used exactly as written.
            m_Container.RegisterType<CYRETIX.Sequoia.Server.Client.MessageProcessingService.ICdsMessageProcessingServiceClient,
                                     CYRETIX.Sequoia.Server.Client.MessageProcessingService.CdsMessageProcessingServiceClient>
                                     (new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                  {
                                                                {
                                                                    "configurationEndPointName",
                                                                    "endPointCdsMessageProcessingNetTcp"
                                                                },
                                                                {
                                                                    "credential",credentialService.GetCredential()
                                                                }
                                                            }));

             // Unlike the five clients above, this one gets no credential. Its second entry is an
             // IDomainEntitiesProvider resolved from the container during registration, so the
             // dictionary stores that single resolved object. Its endpoint name also has no
             // "NetTcp" ending.
             m_Container.RegisterType<CYRETIX.Sequoia.Server.Client.MessageProcessingService.IExportMessageProcessingServiceClient,
                                     CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportMessageProcessingServiceClient>
                                     (new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                  {
                                                                {
                                                                    "configurationEndPointName",
                                                                    "endPointExportMessageProcessing"
                                                                },
                                                                {
                                                                    "domainEntitiesProvider",m_Container.Resolve<CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider>()
                                                                }
                                                            }));
            #endregion

            #region view registrations

            #region endecoration specific

            // Host view and presenter have no lifetime manager, so each resolve creates a fresh
            // object. Two open declarations therefore do not get the same host instance from the
            // container.
            m_Container.RegisterType<ICdsDeclarationEditorHostView, CdsDeclarationEditorHostView>();
            m_Container.RegisterType<ICdsDeclarationEditorHostPresenter, CdsDeclarationEditorHostPresenter>();

            // Transient mappings: each component that asks for the Lrn manager or the optional
            // data element manager receives its own instance, so these managers cannot hold state
            // across editors through the container.
            m_Container.RegisterType<ICdsDeclarationLrnManager, CdsDeclarationLrnManager>();
            m_Container.RegisterType<ICdsDeclarationOptionalDataElementManager, CdsDeclarationOptionalDataElementManager>();

            // The offline export data editor view and presenter are written with their namespace
            // path from CdsDeclarationEditor, because their own namespace is not among the using
            // directives.
            m_Container.RegisterType<ICdsOfflineExportDeclarationDataEditorHostView, CdsDeclarationEditor.ExportDeclaration.OfflineExportDeclarationData.CdsOfflineExportDeclarationDataEditorHostView>();
            m_Container.RegisterType<ICdsOfflineExportDeclarationDataEditorHostPresenter, CdsDeclarationEditor.ExportDeclaration.OfflineExportDeclarationData.CdsOfflineExportDeclarationDataEditorHostPresenter>();

            m_Container.RegisterType<ICdsImportDeclarationHeaderView, CdsDeclarationEditor.ImportDeclaration.CdsImportDeclarationHeaderView>();
            // A caller that wants this presenter must resolve ICdsDeclarationHeaderPresenter with
            // exactly this string. A different or misspelt name does not fall back to another
            // header presenter.
            m_Container.RegisterType<ICdsDeclarationHeaderPresenter, CdsDeclarationEditor.ImportDeclaration.CdsImportDeclarationHeaderPresenter>("presenter://cdsDeclaration/import");

            m_Container.RegisterType<ICdsExportDeclarationHeaderView, CdsDeclarationEditor.ExportDeclaration.CdsExportDeclarationHeaderView>();
            m_Container.RegisterType<ICdsDeclarationHeaderPresenter, CdsDeclarationEditor.ExportDeclaration.CdsExportDeclarationHeaderPresenter>("presenter://cdsDeclaration/export");

            m_Container.RegisterType<ICdsExportDeclarationItemView, CdsDeclarationEditor.ExportDeclaration.CdsExportDeclarationItemView>();
            m_Container.RegisterType<ICdsDeclarationItemPresenter, CdsDeclarationEditor.ExportDeclaration.CdsExportDeclarationItemPresenter>("presenter://cdsDeclarationItem/export");

            m_Container.RegisterType<ICdsImportDeclarationItemView, CdsDeclarationEditor.ImportDeclaration.CdsImportDeclarationItemView>();
            m_Container.RegisterType<ICdsDeclarationItemPresenter, CdsDeclarationEditor.ImportDeclaration.CdsImportDeclaratonItemPresenter>("presenter://cdsDeclarationItem/import");

            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.ImportItemSelectionGridBuilder>("grid://importItemSelectionGrid");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.ExportItemSelectionGridBuilder>("grid://exportItemSelectionGrid");

            // These are closed generic registrations. Unity treats
            // SequoiaEntityGridPresenter<CdsDeclarationItemViewObject> as its own key, separate
            // from the same presenter over any other view object. That is why the presenter and
            // grid view pair is repeated for each view object type below.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<CdsDeclarationItemViewObject>, SequoiaEntityGridPresenter<CdsDeclarationItemViewObject>>();
            m_Container.RegisterType<IGridView<CdsDeclarationItemViewObject>, GridViewControl<CdsDeclarationItemViewObject>>();

            // Three list presenters under one interface, chosen by name: the declaration items
            // summary, commodity additional codes and procedure codes.
            m_Container.RegisterType<IExpandingItemListPresenter, ExpandingItemListPresenter>("presenter://declarationItemsSummary");
            m_Container.RegisterType<IExpandingItemListPresenter, CommodityAdditionalCodesListPresenter>("presenter://commodityAdditionalCodes");
            m_Container.RegisterType<IExpandingItemListPresenter, AdditionalProcedureCodesListPresenter>("presenter://procedureCodes");
            // The list view is registered once, without a name, while the three presenters above
            // are named. Each resolve of the view yields a new ExpandingItemListView.
            m_Container.RegisterType<IExpandingItemListView, ExpandingItemListView>();

            #region business element lists

            // The list controller view is unnamed and not generic. The controller presenters below
            // are generic, one registration per pair of entity interface and view object.
            m_Container.RegisterType<IExpandableListControllerView, ExpandableListControllerView>();
            // The business element lists from here to routing countries share one recipe. Each has
            // a controller presenter generic over the entity interface and its view object, a grid
            // presenter and grid view over that view object, and at least one named grid builder.
            // This first group covers authorisation holders.
            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject>,
                                     ExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<AuthorisationHolderViewObject>, SequoiaEntityGridPresenter<AuthorisationHolderViewObject>>();
            m_Container.RegisterType<IGridView<AuthorisationHolderViewObject>, GridViewControl<AuthorisationHolderViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.AuthorisationHolderGridBuilder>("grid://authorisationHolderGridBuilder");

            // Containers follow the same recipe. Their grid presenter and view are shared by two
            // builders registered below, a standard one and a C21 one.
            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject>, ExpandableListControllerPresenter<ICdsContainer, ContainerViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ContainerViewObject>, SequoiaEntityGridPresenter<ContainerViewObject>>();
            m_Container.RegisterType<IGridView<ContainerViewObject>, GridViewControl<ContainerViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.ContainerGridBuilder>("grid://containerGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.C21ContainerGridBuilder>("grid://c21ContainerGridBuilder");

            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsSupplyChainActor, SupplyChainActorViewObject>,
                                     ExpandableListControllerPresenter<ICdsSupplyChainActor, SupplyChainActorViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<SupplyChainActorViewObject>, SequoiaEntityGridPresenter<SupplyChainActorViewObject>>();
            m_Container.RegisterType<IGridView<SupplyChainActorViewObject>, GridViewControl<SupplyChainActorViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.SupplyChainActorGridBuilder>("grid://supplyChainActorGrid");

            // Guarantees register the controller presenter and builders before the grid presenter
            // and view. Unity only cares about order between registrations with the same type and
            // name, so the different ordering here changes nothing.
            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsGuarantee, GuaranteeViewObject>, ExpandableListControllerPresenter<ICdsGuarantee, GuaranteeViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.GuaranteeGridBuilder>("grid://guaranteeGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.GuaranteeDataElementGridBuilder>(string.Format("{0}DataElement", "grid://guaranteeGridBuilder"));
            m_Container.RegisterType<ISequoiaEntityGridPresenter<GuaranteeViewObject>, SequoiaEntityGridPresenter<GuaranteeViewObject>>();
            m_Container.RegisterType<IGridView<GuaranteeViewObject>, GridViewControl<GuaranteeViewObject>>();

            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsFiscalReference, FiscalReferenceViewObject>,
                                     ExpandableListControllerPresenter<ICdsFiscalReference, FiscalReferenceViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<FiscalReferenceViewObject>, SequoiaEntityGridPresenter<FiscalReferenceViewObject>>();
            m_Container.RegisterType<IGridView<FiscalReferenceViewObject>, GridViewControl<FiscalReferenceViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.FiscalReferenceGridBuilder>("grid://fiscalReferenceGrid");

            // Previous documents get a standard builder and a C21 builder. As with containers,
            // both are paired with the one presenter and grid view registered for
            // PreviousDocumentViewObject.
            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject>,
                                     ExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<PreviousDocumentViewObject>, SequoiaEntityGridPresenter<PreviousDocumentViewObject>>();
            m_Container.RegisterType<IGridView<PreviousDocumentViewObject>, GridViewControl<PreviousDocumentViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.PreviousDocumentGridBuilder>("grid://previousDocumentGrid");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.C21PreviousDocumentGridBuilder>("grid://c21PreviousDocumentGrid");

            // Additional information has one presenter and grid view pair but three builders
            // below, for import, export and C21. Which columns appear depends only on the builder
            // name a caller resolves.
            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject>,
                                     ExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<AdditionalInformationViewObject>, SequoiaEntityGridPresenter<AdditionalInformationViewObject>>();
            m_Container.RegisterType<IGridView<AdditionalInformationViewObject>, GridViewControl<AdditionalInformationViewObject>>();
            // Import builder key. It pairs with the export key below, which differs only in
            // "import" versus "export" inside the name.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.ImportDeclarationAdditionalInformationGridBuilder>(
                "grid://importDeclarationAdditionalInformationGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.ExportDeclarationAdditionalInformationGridBuilder>(
                "grid://exportDeclarationAdditionalInformationGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.C21AdditionalInformationGridBuilder>(
                "grid://c21additionalInformationGridBuilder");

            // Additions and deductions follow the same recipe, over ICdsAdditionsDeductions and
            // AdditionsAndDeductionsViewObject.
            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsAdditionsDeductions, AdditionsAndDeductionsViewObject>,
                                     ExpandableListControllerPresenter<ICdsAdditionsDeductions, AdditionsAndDeductionsViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<AdditionsAndDeductionsViewObject>, SequoiaEntityGridPresenter<AdditionsAndDeductionsViewObject>>();
            m_Container.RegisterType<IGridView<AdditionsAndDeductionsViewObject>, GridViewControl<AdditionsAndDeductionsViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.AdditionsAndDeductionsGridBuilder>(
                "grid://additionsAndDeductionsGridBuilder");

            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsDeclarationSeal, SealViewObject>,
                                     ExpandableListControllerPresenter<ICdsDeclarationSeal, SealViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<SealViewObject>, SequoiaEntityGridPresenter<SealViewObject>>();
            m_Container.RegisterType<IGridView<SealViewObject>, GridViewControl<SealViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.SealGridBuilder>("grid://sealGridBuilder");

            // Routing countries close the business element lists, using the same four
            // registrations.
            m_Container.RegisterType<IExpandableListControllerPresenter<ICdsDeclarationRoutingCountry, RoutingCountryViewObject>,
                                     ExpandableListControllerPresenter<ICdsDeclarationRoutingCountry, RoutingCountryViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<RoutingCountryViewObject>, SequoiaEntityGridPresenter<RoutingCountryViewObject>>();
            m_Container.RegisterType<IGridView<RoutingCountryViewObject>, GridViewControl<RoutingCountryViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.RoutingCountryGridBuilder>("grid://routingCountryGridBuilder");

            // Commodity additional codes use the toolbar grid presenter and view rather than an
            // expandable list controller. Each has its own named builder.
            m_Container.RegisterType<IToolbarGridPresenter<CommodityAdditionalCodeViewObject>, ToolbarGridPresenter<CommodityAdditionalCodeViewObject>>();
            m_Container.RegisterType<IToolbarGridView<CommodityAdditionalCodeViewObject>, ToolbarGridView<CommodityAdditionalCodeViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.CommodityAdditionalCodeGridBuilder>("grid://commodityAddCodeGrid");

            m_Container.RegisterType<IToolbarGridPresenter<ProcedureCodeViewObject>, ToolbarGridPresenter<ProcedureCodeViewObject>>();
            m_Container.RegisterType<IToolbarGridView<ProcedureCodeViewObject>, ToolbarGridView<ProcedureCodeViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.ProcedureCodeGridBuilder>("grid://procedureCodeGrid");
            // The warehouse premises lookup grid presenter is registered here and its grid view a
            // few lines down. Because each targets a distinct type key, splitting them apart has
            // no effect on what resolves.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IWarehousePremisesLookup>, SequoiaEntityGridPresenter<IWarehousePremisesLookup>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.WarehouseGridBuilder>(
                "grid://WarehouseLookupSequoiaEntityLookupGrid");

            // Grid view for the warehouse premises lookup. It completes the pair begun by the
            // presenter registered above.
            m_Container.RegisterType<IGridView<IWarehousePremisesLookup>, GridViewControl<IWarehousePremisesLookup>>();

            #endregion

            #region cds message service view registration

            m_Container.RegisterType<ISequoiaEntityGridPresenter<CdsMessageLogViewObject>, SequoiaEntityGridPresenter<CdsMessageLogViewObject>>();
            m_Container.RegisterType<IGridView<CdsMessageLogViewObject>, GridViewControl<CdsMessageLogViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.MessagesGridBuilder>("grid://messagesGridBuilderGridBuilder");
            // The message log viewer's view and presenter are transient, so each viewer opened
            // gets its own pair and its own grid presenter.
            m_Container.RegisterType<IMessageLogViewerView, MessageLogViewerView>();
            m_Container.RegisterType<IMessageLogViewerPresenter, MessageLogViewerPresenter>();
            // The XML content view and presenter are registered separately from the viewer and can
            // be resolved on their own.
            m_Container.RegisterType<IXmlMessageContentView, XmlMessageContentView>();
            m_Container.RegisterType<IXmlMessageContentPresenter, XmlMessageContentPresenter>();


            #endregion

            #region cds file upload view registration

            m_Container.RegisterType<IGridView<FileUploadViewObject>, GridViewControl<FileUploadViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.FileUploadGridBuilder>("grid://fileUploadGridBuilderGridBuilder");
            // Toolbar grid presenter and view for file uploads. They resolve independently of the
            // plain grid view above because the interfaces differ.
            m_Container.RegisterType<IToolbarGridPresenter<FileUploadViewObject>, ToolbarGridPresenter<FileUploadViewObject>>();
            m_Container.RegisterType<IToolbarGridView<FileUploadViewObject>, ToolbarGridView<FileUploadViewObject>>();

            #endregion

            #region cds documents selection view registration

            // The CRM document selection dialog's view and presenter. Its grid pieces over
            // CrmProducedDocumentsCertificatesViewObject follow.
            m_Container.RegisterType<ICrmDocumentSelectionView, CrmDocumentSelectionView>();
            m_Container.RegisterType<ICrmDocumentSelectionPresenter, CrmDocumentSelectionPresenter>();

            m_Container.RegisterType<IGridView<CrmProducedDocumentsCertificatesViewObject>, GridViewControl<CrmProducedDocumentsCertificatesViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.CrmDocumentCertificateAuthorisationSelectionGridBuilder>(
                "grid://producedDocumentCertificateAuthorisationAdditionalReferenceGridBuilder");
            // Grid presenter for the selection grid. It is registered after its builder and view,
            // which Unity does not mind since the keys are distinct.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<CrmProducedDocumentsCertificatesViewObject>, SequoiaEntityGridPresenter<CrmProducedDocumentsCertificatesViewObject>>();

            #endregion

            #region cds additional selection view registration

            // The CRM additional information selection dialog follows the same three-part grid
            // setup as document selection.
            m_Container.RegisterType<ICrmAdditionalInformationSelectionView, CrmAdditionalInformationSelectionView>();
            m_Container.RegisterType<ICrmAdditionalInformationSelectionPresenter, CrmAdditionalInformationSelectionPresenter>();

            m_Container.RegisterType<IGridView<CrmCdsDeclarationAdditionalInformationViewObject>, GridViewControl<CrmCdsDeclarationAdditionalInformationViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.CrmAdditionalInformationSelectionGridBuilder>("grid://crmCdsAdditionalInformationGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridPresenter<CrmCdsDeclarationAdditionalInformationViewObject>, SequoiaEntityGridPresenter<CrmCdsDeclarationAdditionalInformationViewObject>>();

            #endregion

            #region cds crm view registration
            // Templates

            m_Container.RegisterType<ITemplatesView, TemplatesView>(); 
            #endregion

            #region Branch Reference

            // Item Favourites
            m_Container.RegisterType<IAccountPagePresenter, CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites.ItemFavouritesPresenter>("presenter://crm/ItemFavourites");
            // The same ItemFavouritesPresenter class is also mapped to IItemFavouritesPresenter
            // further down. With no lifetime manager, resolving it through the two interfaces
            // produces two separate instances.
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites.IItemFavouritesView,
                                     CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites.ItemFavouritesView>();

            // AI Statements
            m_Container.RegisterType<IAccountPagePresenter, AdditionalInformationPresenter>("presenter://crm/AiStatements");
            m_Container.RegisterType<IAdditionalInformationView, AdditionalInformationView>();

            // Produced Documents Certificates
            m_Container.RegisterType<IAccountPagePresenter, AdditionalReferencePresenter>("presenter://crm/ProducedDocuments");
            m_Container.RegisterType<IAdditionalReferenceView, AdditionalReferenceView>();

            // Client Relationships
            m_Container.RegisterType<IAccountPagePresenter, ClientRelationshipMainPagePresenter>("presenter://crm/ClientRelationships");
            // The client relationships main page uses the view class
            // ClientRelationshipsMainPageMainPageView as named. The toolbar grid pair over
            // ClientRelationshipViewObject serves the relationship list on that page.
            m_Container.RegisterType<IClientRelationshipsMainPageView, ClientRelationshipsMainPageMainPageView>();
            m_Container.RegisterType<IToolbarGridPresenter<ClientRelationshipViewObject>, ToolbarGridPresenter<ClientRelationshipViewObject>>();
            m_Container.RegisterType<IToolbarGridView<ClientRelationshipViewObject>, ToolbarGridView<ClientRelationshipViewObject>>();

            // Client Relationship Summary
            m_Container.RegisterType<IClientRelationshipSummaryPresenter, ClientRelationshipSummaryPresenter>();
            // The summary view and presenter are unnamed. Each resolve gives a fresh pair,
            // independent of the main page presenter.
            m_Container.RegisterType<IClientRelationshipSummaryView, ClientRelationshipSummaryView>();

            // DeclarationDefaults
            m_Container.RegisterType<IAccountPagePresenter, DeclarationDefaultsPresenter>("presenter://crm/DeclarationDefaults");
            m_Container.RegisterType<IDeclarationDefaultsView, DeclarationDefaultsView>();

            // CfspDeafults
            m_Container.RegisterType<IAccountPagePresenter, CfspDefaultsPresenter>("presenter://cdsCrmCfspDefaultsPresenter");
            m_Container.RegisterType<ICfspDefaultsView, CfspDefaultsView>();

            // Warehouse Lookup
            m_Container.RegisterType<ISequoiaEntityGridBuilder, WarehouseAuthorisationLookupGridBuilder>("grid://warehouseLookupGridBuilder");

            m_Container.RegisterType<ISequoiaEntityGridPresenter<IWarehouseAuthorisationLookup>, SequoiaEntityGridPresenter<IWarehouseAuthorisationLookup>>();

            // Grid view over IWarehouseAuthorisationLookup. Like the warehouse premises lookup, it
            // is generic over a lookup interface rather than a view object class.
            m_Container.RegisterType<IGridView<IWarehouseAuthorisationLookup>, GridViewControl<IWarehouseAuthorisationLookup>>();

            // Toolbar grid presenter for Cfsp warehouse default branch references, shown on the
            // Cfsp defaults page.
            m_Container.RegisterType<IToolbarGridPresenter<CfspWarehouseDefaultBranchReferenceViewObject>, ToolbarGridPresenter<CfspWarehouseDefaultBranchReferenceViewObject>>();

            // Matching toolbar grid view for branch references.
            m_Container.RegisterType<IToolbarGridView<CfspWarehouseDefaultBranchReferenceViewObject>, ToolbarGridView<CfspWarehouseDefaultBranchReferenceViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, BranchReferenceGridBuilder>("grid://branchReferenceGridBuilder");

            #endregion

            #region simplified declaration

            m_Container.RegisterType<ICdsImportSimplifiedDeclarationHeaderView, CdsImportSimplifiedDeclarationHeaderView>();
            m_Container.RegisterType<ICdsDeclarationHeaderPresenter, CdsImportSimplifiedDeclarationHeaderPresenter>("presenter://cdsDeclaration/import/sfd");

            m_Container.RegisterType<ICdsImportSimplifiedDeclarationItemView, CdsImportSimplifiedDeclarationItemView>();
            m_Container.RegisterType<ICdsDeclarationItemPresenter, CdsImportSimplifiedDeclarationItemPresenter>("presenter://cdsDeclarationItem/import/sfd");

            // Transient package type lookup manager, registered within the simplified declaration
            // region.
            m_Container.RegisterType<IPackageTypeLookupManager, PackageTypeLookupManager>();

            #endregion

            #region taxlines

            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.TaxlineGridBuilder>("grid://taxlineGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.TaxlineDataElementGridBuilder>(string.Format("{0}DataElement", "grid://taxlineGridBuilder"));
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.SimplifiedTaxlineGridBuilder>("grid://simplifiedTaxlineGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.SimplifiedTaxlineDataElementGridBuilder>(string.Format("{0}DataElement", "grid://simplifiedTaxlineGridBuilder"));
            // One grid presenter and view over TaxlineViewObject serve the full and simplified
            // taxline builders alike.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<TaxlineViewObject>, SequoiaEntityGridPresenter<TaxlineViewObject>>();
            m_Container.RegisterType<IGridView<TaxlineViewObject>, GridViewControl<TaxlineViewObject>>();

            #endregion

            // Transient country lookup manager; each consumer gets its own instance.
            m_Container.RegisterType<ISequoiaEntityCountryLookupManager, SequoiaEntityCountryLookupManager>();

            #region view object builders

            m_Container.RegisterType<ICdsDeclarationViewObjectBuilder, CdsImportFullDeclarationViewObjectBuilder>("builder://viewObject//import/fullDeclaration");
            m_Container.RegisterType<ICdsDeclarationViewObjectBuilder, CdsImportSupplementaryDeclarationViewObjectBuilder>("builder://viewObject//import/supplementaryDeclaration");
            m_Container.RegisterType<ICdsDeclarationViewObjectBuilder, CdsImportSimplifiedDeclarationViewObjectBuilder>("builder://viewObject//import/simplifiedDeclaration");
            // C21 and EIDR get their own import builders, keyed "c21Declaration" and
            // "eidrDeclaration" after "//import/".
            m_Container.RegisterType<ICdsDeclarationViewObjectBuilder, CdsImportC21DeclarationViewObjectBuilder>("builder://viewObject//import/c21Declaration");
            m_Container.RegisterType<ICdsDeclarationViewObjectBuilder, CdsImportEidrDeclarationViewObjectBuilder>("builder://viewObject//import/eidrDeclaration");
            // Export has one builder here, under "//export/fullDeclaration".
            m_Container.RegisterType<ICdsDeclarationViewObjectBuilder, CdsExportDeclarationViewObjectBuilder>("builder://viewObject//export/fullDeclaration");

            #endregion

            #region job file decoration

            // The job binding source providers and summary views connect declarations to the job
            // file.
            m_Container.RegisterType<ICdsDeclarationJobBindingSourceProvider, CdsDeclarationJobBindingSourceProvider>();
            m_Container.RegisterType<IImportCustomsActionSummaryView, CdsDeclarationSummaryView>("view://cdsDeclarationSummaryView/");
            m_Container.RegisterType<IExportCustomsActionSummaryView, CdsExportDeclarationSummaryView>("view://cdsExportDeclarationSummaryView/");
            // Offline import and offline export declarations each have their own job binding
            // source provider interface.
            m_Container.RegisterType<ICdsOfflineImportDeclarationJobBindingSourceProvider, CdsOfflineImportDeclarationJobBindingSourceProvider>();
            m_Container.RegisterType<ICdsOfflineExportDeclarationJobBindingSourceProvider, CdsOfflineExportDeclarationJobBindingSourceProvider>();

            #endregion

            #region declaration data elements

            m_Container.RegisterType<IToolbarGridPresenter<ICdsDeclarationDataElement>, ToolbarGridPresenter<ICdsDeclarationDataElement>>();
            m_Container.RegisterType<IToolbarGridView<ICdsDeclarationDataElement>, ToolbarGridView<ICdsDeclarationDataElement>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.DeclarationDataElementGridBuilder>("grid://declarationDataElementGridBuilder");
            // Data element view and presenter, unnamed and transient.
            m_Container.RegisterType<IDeclarationDataElementView, DeclarationDataElementView>();
            m_Container.RegisterType<IDeclarationDataElementPresenter, DeclarationDataElementPresenter>();

            #endregion

            #region declaration reports

            m_Container.RegisterType<ISequoiaEntityGridPresenter<DeclarationReportsListViewObject>, SequoiaEntityGridPresenter<DeclarationReportsListViewObject>>();
            m_Container.RegisterType<IGridView<DeclarationReportsListViewObject>, GridViewControl<DeclarationReportsListViewObject>>();
            m_Container.RegisterType<IDeclarationReportsDialogView, DeclarationReportsDialogView>();
            m_Container.RegisterType<IDeclarationReportsDialogPresenter, DeclarationReportsDialogPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.DeclarationReportsGridBuilder>("grid://declarationReportsGridBuilder");

            // The safety and security reports dialog follows the same five-part setup. The grid
            // presenter and builder mappings are made again, with the same classes, at the end of
            // the method.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationReportsListViewObject>, SequoiaEntityGridPresenter<SafetyAndSecurityDeclarationReportsListViewObject>>();
            m_Container.RegisterType<IGridView<SafetyAndSecurityDeclarationReportsListViewObject>, GridViewControl<SafetyAndSecurityDeclarationReportsListViewObject>>();
            m_Container.RegisterType<ISafetyAndSecurityDeclarationReportsDialogView, SafetyAndSecurityDeclarationReportsDialogView>();
            m_Container.RegisterType<ISafetyAndSecurityDeclarationReportsDialogPresenter, SafetyAndSecurityDeclarationReportsDialogPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityDeclarationReportsGridBuilder>("grid://safetyAndSecurityDeclarationReportsGridBuilder");

            #endregion

            #region CDS Controls
            #region Procedure Control Presenter
            // Procedure codes control: presenter and control are both transient, so each editor
            // that hosts the control gets its own pair.
            m_Container.RegisterType<ICdsProcedureCodesPresenter, CdsProcedureCodesPresenter>();
            m_Container.RegisterType<ICdsProcedureCodesControl, CdsProcedureCodesControl>();
            #endregion
            #region Commodity Code Presenter
            // Commodity codes control, registered the same way as the procedure codes control.
            m_Container.RegisterType<ICommodityCodesPresenter, CommodityCodesPresenter>();
            m_Container.RegisterType<ICommodityCodesControl, CommodityCodesControl>();
            #endregion
            #region Toggle Expanding List Behavior as part of Relook Project
            m_Container.RegisterType<IToggleExpandingListBehaviour, ToggleCommodityCodesListBehaviour>(
                    "behaviour://toggle/commodityCodesList");
                m_Container.RegisterType<IToggleExpandingListBehaviour, ToggleProcedureCodesListBehaviour>(
                    "behaviour://toggle/cpcCodesList");
            #endregion
            #endregion

            #region Other
            // Transient copier behaviour for item documents and certificates.
            m_Container.RegisterType<ICdsDeclarationItemDocumentCertificateCopierBehaviour, CdsDeclarationItemDocumentCertificateCopierBehaviour>();

            // Transient party lookup manager.
            m_Container.RegisterType<ICdsPartyLookupManager, CdsPartyLookupManager>();

            // The message information provider factory is a container singleton, so one factory
            // instance serves all message log consumers. The providers it can draw on are
            // registered below, keyed by message code.
            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProviderFactory, CdsMessageInformationProviderFactory>(
                new ContainerControlledLifetimeManager());

            // Providers are keyed by message code strings such as "ALV" and "QRY". A provider is
            // found only by resolving with the exact code.
            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, AlvMessageInformationProvider>("ALV");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, QryMessageInformationProvider>("QRY");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, AccMessageInformationProvider>("ACC");

            // The code "RCV" is mapped to AccMessageInformationProvider, the same class as "ACC",
            // so both codes get the ACC provider's information. Their detail presenters and views
            // below are still separate classes.
            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, AccMessageInformationProvider>("RCV");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, RejMessageInformationProvider>("REJ");

            // "INC" and "EXT" have information providers registered here. No detail presenter or
            // view is registered under those codes in this method.
            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, IncMessageInformationProvider>("INC");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, CtlMessageInformationProvider>("CTL");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, DocMessageInformationProvider>("DOC");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, RogMessageInformationProvider>("ROG");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, CleMessageInformationProvider>("CLE");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, InvMessageInformationProvider>("INV");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, TaxMessageInformationProvider>("TAX");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, CpiMessageInformationProvider>("CPI");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, CprMessageInformationProvider>("CPR");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, EogMessageInformationProvider>("EOG");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, ExtMessageInformationProvider>("EXT");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, GerMessageInformationProvider>("GER");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, ReqMessageInformationProvider>("REQ");

            // The CUSDEC family uses the full codes "CUSDEC", "CUSDECXTC" and "CUSDECGPN", each
            // with its own provider.
            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, CusdecMessageInformationProvider>("CUSDEC");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, CusdecXtcMessageInformationProvider>("CUSDECXTC");

            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, CusdecGpnMessageInformationProvider>("CUSDECGPN");

            // "Failure" is not a three-letter code. It keys the communication error provider, and
            // the same string keys the matching detail presenter and view further down.
            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, CommunicationErrorMessageInformationProvider>("Failure");
            // UnknownMessageInformationProvider is the one unnamed registration, so resolving
            // ICdsMessageInformationProvider without a name returns it.
            m_Container.RegisterType<CdsMessage.ICdsMessageInformationProvider, UnknownMessageInformationProvider>();

            #region CDS message detail implementation

            // Detail presenters and views are registered in pairs under the same code. Opening a
            // message's detail resolves both interfaces with that one string, e.g. "CUSDEC" gives
            // CusdecMessageDetailPresenter and CusdecMessageDetailView.
            m_Container.RegisterType<ICdsMessageDetailPresenter, CusdecMessageDetailPresenter>("CUSDEC");

            m_Container.RegisterType<ICdsMessageDetailView, CusdecMessageDetailView>("CUSDEC");

            m_Container.RegisterType<ICdsMessageDetailPresenter, CusdecGpnMessageDetailPresenter>("CUSDECGPN");

            m_Container.RegisterType<ICdsMessageDetailView, CusdecGpnMessageDetailView>("CUSDECGPN");

            m_Container.RegisterType<ICdsMessageDetailPresenter, CusdecXtcMessageDetailPresenter>("CUSDECXTC");

            m_Container.RegisterType<ICdsMessageDetailView, CusdecXtcMessageDetailView>("CUSDECXTC");

            m_Container.RegisterType<ICdsMessageDetailPresenter, AccCdsMessageDetailPresenter>("ACC");

            m_Container.RegisterType<ICdsMessageDetailView, AccCdsMessageDetailView>("ACC");

            // "RCV" has its own detail presenter and view, unlike its information provider, which
            // it shares with "ACC".
            m_Container.RegisterType<ICdsMessageDetailPresenter, RcvCdsMessageDetailPresenter>("RCV");

            m_Container.RegisterType<ICdsMessageDetailView, RcvCdsMessageDetailView>("RCV");

            m_Container.RegisterType<ICdsMessageDetailPresenter, CleCdsMessageDetailPresenter>("CLE");

            m_Container.RegisterType<ICdsMessageDetailView, CleCdsMessageDetailView>("CLE");

            m_Container.RegisterType<ICdsMessageDetailPresenter, TaxCdsMessageDetailPresenter>("TAX");

            m_Container.RegisterType<ICdsMessageDetailView, TaxCdsMessageDetailView>("TAX");

            m_Container.RegisterType<ICdsMessageDetailPresenter, CtlCdsMessageDetailPresenter>("CTL");

            m_Container.RegisterType<ICdsMessageDetailView, CtlCdsMessageDetailView>("CTL");

            m_Container.RegisterType<ICdsMessageDetailPresenter, InvCdsMessageDetailPresenter>("INV");

            m_Container.RegisterType<ICdsMessageDetailView, InvCdsMessageDetailView>("INV");

            m_Container.RegisterType<ICdsMessageDetailPresenter, EogCdsMessageDetailPresenter>("EOG");

            m_Container.RegisterType<ICdsMessageDetailView, EogCdsMessageDetailView>("EOG");

            m_Container.RegisterType<ICdsMessageDetailPresenter, GerCdsMessageDetailPresenter>("GER");

            m_Container.RegisterType<ICdsMessageDetailView, GerCdsMessageDetailView>("GER");

            // A "REJ" detail resolves RejCdsMessageDetailPresenter and RejCdsMessageDetailView by
            // the same key as its information provider.
            m_Container.RegisterType<ICdsMessageDetailPresenter, RejCdsMessageDetailPresenter>("REJ");

            m_Container.RegisterType<ICdsMessageDetailView, RejCdsMessageDetailView>("REJ");

            m_Container.RegisterType<ICdsMessageDetailPresenter, ReqCdsMessageDetailPresenter>("REQ");

            m_Container.RegisterType<ICdsMessageDetailView, ReqCdsMessageDetailView>("REQ");

            m_Container.RegisterType<ICdsMessageDetailPresenter, RogCdsMessageDetailPresenter>("ROG");

            m_Container.RegisterType<ICdsMessageDetailView, RogCdsMessageDetailView>("ROG");

            m_Container.RegisterType<ICdsMessageDetailPresenter, DocCdsMessageDetailPresenter>("DOC");

            m_Container.RegisterType<ICdsMessageDetailView, DocCdsMessageDetailView>("DOC");

            m_Container.RegisterType<ICdsMessageDetailPresenter, QryCdsMessageDetailPresenter>("QRY");

            m_Container.RegisterType<ICdsMessageDetailView, QryCdsMessageDetailView>("QRY");

            m_Container.RegisterType<ICdsMessageDetailPresenter, AlvCdsMessageDetailPresenter>("ALV");

            m_Container.RegisterType<ICdsMessageDetailView, AlvCdsMessageDetailView>("ALV");

            m_Container.RegisterType<ICdsMessageDetailPresenter, CprCdsMessageDetailPresenter>("CPR");

            m_Container.RegisterType<ICdsMessageDetailView, CprCdsMessageDetailView>("CPR");

            m_Container.RegisterType<ICdsMessageDetailPresenter, CpiCdsMessageDetailPresenter>("CPI");

            m_Container.RegisterType<ICdsMessageDetailView, CpiCdsMessageDetailView>("CPI");

            #region manufactured

            // The communication error detail pair uses the "Failure" key, the same string its
            // information provider is registered under.
            m_Container.RegisterType<ICdsMessageDetailPresenter, CommunicationErrorMessageDetailPresenter>("Failure");

            m_Container.RegisterType<ICdsMessageDetailView, CommunicationErrorMessageDetailView>("Failure");

            // "TEMP" has a detail presenter and view but no information provider registered in
            // this method.
            m_Container.RegisterType<ICdsMessageDetailPresenter, TemporaryMessageDetailPresenter>("TEMP");

            m_Container.RegisterType<ICdsMessageDetailView, TemporaryMessageDetailView>("TEMP");

            #endregion

            #endregion

            // The party changed behaviour factory is transient. The behaviours below share
            // ICdsPartyChangedBehaviour, and each name equals its class name, e.g.
            // "PartyChangedGuaranteeBehaviour".
            m_Container.RegisterType<ICdsPartyChangedBehaviourFactory, CdsPartyChangedBehaviourFactory>();

            // Representation status behaviour, reachable by the name
            // "RepresentationStatusBehaviour".
            m_Container.RegisterType<ICdsPartyChangedBehaviour, RepresentationStatusBehaviour>("RepresentationStatusBehaviour");
            // Its long key matches its class name character for character, so a lookup with a
            // shortened name will not find it.
            m_Container.RegisterType<ICdsPartyChangedBehaviour, RemovePreviousDeclarantAssociatedValuesOnDeclarantChangedBehaviour>("RemovePreviousDeclarantAssociatedValuesOnDeclarantChangedBehaviour");
            // Deferment, guarantee and fiscal reference behaviours follow, all keyed by their
            // class names.
            m_Container.RegisterType<ICdsPartyChangedBehaviour, PartyChangedDefermentBehaviour>("PartyChangedDefermentBehaviour");
            m_Container.RegisterType<ICdsPartyChangedBehaviour, PartyChangedGuaranteeBehaviour>("PartyChangedGuaranteeBehaviour");
            m_Container.RegisterType<ICdsPartyChangedBehaviour, PartyChangedFiscalReferenceBehaviour>("PartyChangedFiscalReferenceBehaviour");

            // Transient net mass calculation manager.
            m_Container.RegisterType<INetMassCalculationManager, CdsNetMassCalculationManager>();

            // Currency, UCR and value build-up managers are transient. Each consumer gets an
            // instance that does not share state with other editors through the container.
            m_Container.RegisterType<ICdsDeclarationCurrencyManager, CdsDeclarationCurrencyManager>();

            m_Container.RegisterType<ICdsDeclarationUcrManager, CdsDeclarationUcrManager>();

            m_Container.RegisterType<ICdsValueBuildUpManager, CdsDeclarationValueBuildUpManager>();

            // Transient manager for the invoice amount in GBP calculation.
            m_Container.RegisterType<IInvoiceAmountInGbpCalculationManager, InvoiceAmountInGbpCalculationManager>();

            // Account alerter, party changed manager and warehouse managers are all registered
            // without a lifetime manager.
            m_Container.RegisterType<ICdsDeclarationAccountAlerter, CdsDeclarationAccountAlerter>();

            m_Container.RegisterType<ICdsPartyChangedManager, CdsPartyChangedManager>();

            m_Container.RegisterType<IWarehouseChangedManager, WarehouseChangedManager>();

            m_Container.RegisterType<IWarehouseAuthorisationManager, WarehouseAuthorisationManager>();

            // Deferment and guarantee managers, each transient.
            m_Container.RegisterType<IDefermentManager, DefermentManager>();

            m_Container.RegisterType<IGuaranteeManager, GuaranteeManager>();

            // The account notes presenter and view, registered as a transient pair.
            m_Container.RegisterType<ICdsAccountNotePresenter, CdsAccountNotePresenter>();

            m_Container.RegisterType<ICdsAccountNoteView, CdsAccountNotesView>();

            // UCR creation has separate presenter and view interfaces for import and export, so
            // neither resolves the other's classes.
            m_Container.RegisterType<ICdsDeclarationUcrCreationPresenter, CdsDeclarationUcrCreationPresenter>();

            m_Container.RegisterType<ICdsDeclarationUcrCreationView, CdsDeclarationUcrCreationView>();

            // Export UCR creation presenter and view.
            m_Container.RegisterType<ICdsExportDeclarationUcrCreationPresenter, CdsExportDeclarationUcrCreationPresenter>();

            m_Container.RegisterType<ICdsExportDeclarationUcrCreationView, CdsExportDeclarationUcrCreationView>();

            // Goods locations use a static data list view and a list presenter over
            // ICdsGoodsLocation. The presenter class comes from the GoodsLocationEditor namespace.
            m_Container.RegisterType<IStaticDataListView<ICdsGoodsLocation>, StaticDataListView<ICdsGoodsLocation>>();
            m_Container.RegisterType<IStaticDataListPresenter<ICdsGoodsLocation>, GoodsLocationEditor.CdsGoodsLocationListPresenter>();

            m_Container.RegisterType<ISequoiaEntityGridPresenter<CdsGoodsLocationViewObject>, SequoiaEntityGridPresenter<CdsGoodsLocationViewObject>>();

            m_Container.RegisterType<IGridView<CdsGoodsLocationViewObject>, GridViewControl<CdsGoodsLocationViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.GoodsLocationDefaultsGridBuilder>("grid://cdsGoodsLocationGridBuilder");

            m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsGoodsLocationLookup>, SequoiaEntityGridPresenter<ICdsGoodsLocationLookup>>()
                ;

            m_Container.RegisterType<IGridView<ICdsGoodsLocationLookup>, GridViewControl<ICdsGoodsLocationLookup>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, GoodsLocationLookupGridBuilder>(
                "grid://GoodsLocationLookupGridBuilder");

            m_Container.RegisterType<CYRETIX.Sequoia.Client.Interface.Views.IStaticDataEditorPresenter, GoodsLocationEditor.CdsGoodsLocationPresenter>("presenter://cdsGoodsLocationPresenter");

            // The goods location view is unnamed.
            m_Container.RegisterType<GoodsLocationEditor.ICdsGoodsLocationView, GoodsLocationEditor.CdsGoodsLocationView>();

            #region plugin contracts implementations

            #region presenters

            m_Container.RegisterType<ICdsDeclarationHeaderPresenter, CdsDeclarationEditor.ImportDeclaration.C21.CdsC21DeclarationHeaderPresenter>("presenter://cdsDeclaration/c21/import");

            m_Container.RegisterType<ICdsC21DeclarationHeaderView, CdsDeclarationEditor.ImportDeclaration.C21.CdsC21ImportDeclarationView>();

            m_Container.RegisterType<ICdsDeclarationHeaderPresenter, CdsDeclarationEditor.ImportDeclaration.EIDR.CdsEidrDeclarationHeaderPresenter>("presenter://cdsDeclaration/eidr/import");

            m_Container.RegisterType<ICdsEidrDeclarationHeaderView, CdsDeclarationEditor.ImportDeclaration.EIDR.CdsEidrDeclarationView>();

            // Item favourites builder plus an unnamed presenter and view. ItemFavouritesPresenter
            // is also registered above as a named account page presenter.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CdsDeclarationItemFavouritesGridBuilder>("grid://cdsDeclarationItemFavouritesGridBuilder");

            m_Container.RegisterType<IItemFavouritesPresenter, ItemFavouritesPresenter>();

            m_Container.RegisterType<IItemFavouritesView, ItemFavouritesView>();

            // Toolbar grid presenter and view over the ICdsDeclarationItemFavourite interface.
            m_Container.RegisterType<IToolbarGridPresenter<ICdsDeclarationItemFavourite>, ToolbarGridPresenter<ICdsDeclarationItemFavourite>>();

            m_Container.RegisterType<IToolbarGridView<ICdsDeclarationItemFavourite>, ToolbarGridView<ICdsDeclarationItemFavourite>>();

            // Item favourites dialog presenter and view, a separate pair from the favourites page.
            m_Container.RegisterType<IItemFavouritesDialogPresenter, ItemFavouritesDialogPresenter>();

            m_Container.RegisterType<IItemFavouritesDialogView, ItemFavouritesDialogView>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, CrmAdditionalInformationGridBuilder>(
                "grid://crmAdditionalInformationGridBuilder");

            // CRM document, certificate, authorisation and additional reference builder, keyed by
            // a name that mirrors its class name.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CrmCdsDocumentCertificateAuthorisationAdditionalReferenceGridBuilder>(
                "grid://crmCdsDocumentCertificateAuthorisationAdditionalReferenceGridBuilder");

            m_Container.RegisterType<IAdditionalInformationPresenter, AdditionalInformationPresenter>();
            m_Container.RegisterType<IAdditionalInformationView, AdditionalInformationView>();

            // Toolbar grid over ICrmCdsAdditionalInformation for the CRM additional information
            // list.
            m_Container.RegisterType<IToolbarGridPresenter<ICrmCdsAdditionalInformation>, ToolbarGridPresenter<ICrmCdsAdditionalInformation>>();

            m_Container.RegisterType<IToolbarGridView<ICrmCdsAdditionalInformation>, ToolbarGridView<ICrmCdsAdditionalInformation>>();

            // The additional reference presenter is also mapped unnamed here. The same class
            // serves as the named produced documents account page above.
            m_Container.RegisterType<IAdditionalReferencePresenter, AdditionalReferencePresenter>();
            m_Container.RegisterType<IAdditionalReferenceView, AdditionalReferenceView>();

            // Toolbar grid over the CRM document, certificate, authorisation and additional
            // reference interface.
            m_Container.RegisterType<IToolbarGridPresenter<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>, ToolbarGridPresenter<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>>();

            m_Container.RegisterType<IToolbarGridView<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>, ToolbarGridView<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>>();

            // Dialog presenter and view pairs for adding CRM additional information and additional
            // references.
            m_Container.RegisterType<ICrmAdditionalInformationDialogPresenter, CrmAdditionalInformationDialogPresenter>();
            m_Container.RegisterType<ICrmAdditionalInformationDialogView, CrmAdditionalInformationDialogView>();

            m_Container.RegisterType<IAdditionalReferenceDialogPresenter, AdditionalReferenceDialogPresenter>();
            m_Container.RegisterType<IAdditionalReferenceDialogView, AdditionalReferenceDialogView>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, CrmClientRelationshipGridBuilder>("grid://crmClientRelationshipGridBuilder");

            // The goods location control's presenter and view are written with their namespace
            // path, separate from the goods location static data editor.
            m_Container.RegisterType<CdsDeclarationEditor.DeclarationControls.GoodsLocationControl.IGoodsLocationPresenter, CdsDeclarationEditor.DeclarationControls.GoodsLocationControl.GoodsLocationPresenter>();

            m_Container.RegisterType<CdsDeclarationEditor.DeclarationControls.GoodsLocationControl.IGoodsLocationView, CdsDeclarationEditor.DeclarationControls.GoodsLocationControl.GoodsLocationView>();

            // Account relationship dialog, registered as a transient presenter and view.
            m_Container.RegisterType<IAccountRelationshipDialogPresenter, AccountRelationshipDialogPresenter>();
            m_Container.RegisterType<IAccountRelationshipDialogView, AccountRelationshipDialogView>();
            #endregion

            #endregion

            #region Request delete dialog view object builder

            // The request deletion dialog presenter and view are transient, so each request opens
            // with a fresh dialog.
            m_Container.RegisterType<IRequestDeletionDialogPresenter, RequestDeletionDialogPresenter>();

            m_Container.RegisterType<IRequestDeletionDialogView, RequestDeletionDialogView>();

            #endregion

            #region Ancillary Charges explanation dialog View Object Builder

            // The ancillary charges explanation view and presenter are a transient pair.
            m_Container.RegisterType<IAncillaryChargesExplanationView, AncillaryChargesExplanationView>();

            m_Container.RegisterType<IAncillaryChargesExplanationPresenter, AncillaryChargesExplanationPresenter>();
            #endregion

            #endregion

            #endregion
            #region CDS declaration editor

            // KeyPressManager is a container singleton. Any key press state it keeps is shared by
            // everything in the module that resolves it.
            m_Container.RegisterType<IKeyPressManager, KeyPressManager>(new ContainerControlledLifetimeManager());

            // Note: as managers are returned as interfaces they need to be specifically registered
            m_Container.RegisterType<IC21DispatchCountryManager, C21DispatchCountryManager>();

            // Note: as managers are returned as interfaces they need to be specifically registered
            m_Container.RegisterType<IC21AdditionalInformationManager, C21AdditionalInformationManager>();

            // The caption factory and the view object builder name factory are container
            // singletons, so one instance of each is shared.
            m_Container.RegisterType<ICdsDeclarationCaptionFactory, CdsDeclarationCaptionFactory>(new ContainerControlledLifetimeManager());

            m_Container.RegisterType<ICdsDeclarationViewObjectBuilderNameFactory, CdsDeclarationViewObjectBuilderNameFactory>(new ContainerControlledLifetimeManager());

            // The replicator class comes from the domain business logic namespace. It is named in
            // full so that it resolves to that class.
            m_Container.RegisterType<ICdsDeclarationReplicator, CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.DeclarationReplicator.CdsDeclarationReplicator>();

            // Transient statistical value calculation manager.
            m_Container.RegisterType<IStatisticalValueCalculationManager, StatisticalValueCalculationManager>();

            // The declaration state editor comes in two forms: a plain state view and presenter,
            // and a host dialog pair.
            m_Container.RegisterType<ICdsDeclarationStateView, DeclarationStateEditor.CdsDeclarationStateView>();
            m_Container.RegisterType<ICdsDeclarationStatePresenter, DeclarationStateEditor.CdsDeclarationStatePresenter>();

            m_Container.RegisterType<ICdsDeclarationStateHostDialogView, CdsDeclarationStateHostDialogView>();
            m_Container.RegisterType<ICdsDeclarationStateHostDialogPresenter, CdsDeclarationStateHostDialogPresenter>();

            // The messages host dialog view and presenter, a transient pair.
            m_Container.RegisterType<ICdsDeclarationMessagesHostDialogView, CdsDeclarationMessagesHostDialogView>();
            m_Container.RegisterType<ICdsDeclarationMessagesHostDialogPresenter, CdsDeclarationMessagesHostDialogPresenter>();

            // Transient toast notification service; each resolve creates a new service object.
            m_Container.RegisterType<IToastNotificationService, ToastNotificationService>();

            // The declaration error view and presenter pair.
            m_Container.RegisterType<IDeclarationErrorView, DeclarationErrorView>();
            m_Container.RegisterType<IDeclarationErrorPresenter, DeclarationErrorPresenter>();

            #region behaviours and mangers

            // The CRM additional information, insurance amount, commodity code and CRM documents
            // managers are each registered without a lifetime manager.
            m_Container.RegisterType<ICdsDeclarationCrmAdditionalInformationManager, CdsDeclarationCrmAdditionalInformationManager>();
           
            m_Container.RegisterType<ICdsInsuranceAmountManager, CdsInsuranceAmountManager>();

            m_Container.RegisterType<ICdsDeclarationCommodityCodeManager, CdsDeclarationCommodityCodeManager>();

            m_Container.RegisterType<ICdsDeclarationCrmDocumentsManager, CdsDeclarationCrmDocumentsManager>();

            // The manager that updates a declaration from its job, and the warehouse default
            // procedure code manager, are both transient.
            m_Container.RegisterType<IUpdateCdsDeclarationFromJobManager, UpdateCdsDeclarationFromJobManager>();

            m_Container.RegisterType<ICdsDeclarationWarehouseDefaultProcedureCodeManager, CdsDeclarationWarehouseDefaultProcedureCodeManager>();

            // Transient handler for document selection validation.
            m_Container.RegisterType<IDocumentSelectionValidationHandler, DocumentSelectionValidationHandler>();

            // The commodity document selection dialog and the commodity document tab control each
            // get a presenter and view pair.
            m_Container.RegisterType<ICdsCommodityDocumentSelectionPresenter, CdsCommodityDocumentSelectionPresenter>();

            m_Container.RegisterType<ICdsCommodityDocumentSelectionView, CdsCommodityDocumentSelectionView>();

            m_Container.RegisterType<ICommodityDocumentTabPresenter, CommodityDocumentTabPresenter>();

            m_Container.RegisterType<ICommodityDocumentTabControl, CommodityDocumentTabControl>();

            #endregion

            #region template creation dialog

            // The template creation dialog view and presenter. The template creators below share
            // ICdsTemplateCreationInfo and are keyed by declaration type names.
            m_Container.RegisterType<ICdsTemplateCreationView, TemplateCreation.CdsTemplateCreationView>();
            m_Container.RegisterType<ICdsTemplateCreationPresenter, TemplateCreation.CdsTemplateCreationPresenter>();

            // Named "StandardFullImportDeclaration", which differs from the class name
            // ImportFullDeclarationTemplateCreator, so lookups must use this string.
            m_Container.RegisterType<ICdsTemplateCreationInfo, CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation.TemplateCreators.ImportFullDeclarationTemplateCreator>(
                "StandardFullImportDeclaration"); 

            m_Container.RegisterType<ICdsTemplateCreationInfo, CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation.TemplateCreators.SimplifiedFrontierDeclarationTemplateCreator>(
                "SimplifiedFrontierDeclaration");

            m_Container.RegisterType<ICdsTemplateCreationInfo, CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation.TemplateCreators.SupplementaryImportDeclarationTemplateCreator>(
                "SupplementaryImportDeclaration");

            // The export creators' names mix styles, "FullExportDeclarationTemplate" and
            // "SupplementaryExportDeclaration", so one with a "Template" suffix and one without.
            m_Container.RegisterType<ICdsTemplateCreationInfo, CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation.TemplateCreators.ExportFullDeclarationTemplateCreator>(
                "FullExportDeclarationTemplate");

            m_Container.RegisterType<ICdsTemplateCreationInfo, CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation.TemplateCreators.ExportSupplementaryDeclarationTemplateCreator>(
                "SupplementaryExportDeclaration"); 

            // The simplified export creator is keyed "SimplifiedExportDeclarationTemplate", while
            // the frontier creator above is keyed "SimplifiedFrontierDeclaration".
            m_Container.RegisterType<ICdsTemplateCreationInfo, CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation.TemplateCreators.SimplifiedDeclarationTemplateCreator>(
                "SimplifiedExportDeclarationTemplate");
            #endregion

            #region template list

            m_Container.RegisterType<ISequoiaEntityGridBuilder, TestDeclarationTemplateListGridBuilder>(
                "grid://testDeclarationTemplateListGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridPresenter<TestDeclarationTemplateListViewObject>, SequoiaEntityGridPresenter<TestDeclarationTemplateListViewObject>>();
            m_Container.RegisterType<IGridView<TestDeclarationTemplateListViewObject>, GridViewControl<TestDeclarationTemplateListViewObject>>();

            // The template list is a static data list over ICdsDeclarationTemplate with a
            // dedicated list presenter.
            m_Container.RegisterType<IStaticDataListView<ICdsDeclarationTemplate>, StaticDataListView<ICdsDeclarationTemplate>>();
            m_Container.RegisterType<IStaticDataListPresenter<ICdsDeclarationTemplate>, CdsDeclarationTemplateListPresenter>();

            m_Container.RegisterType<ISequoiaEntityGridPresenter<DeclarationTemplateListViewObject>, SequoiaEntityGridPresenter<DeclarationTemplateListViewObject>>();
            m_Container.RegisterType<IGridView<DeclarationTemplateListViewObject>, GridViewControl<DeclarationTemplateListViewObject>>();

            // Declaration template list builder, plus a lookup grid presenter and view over
            // ICdsDeclarationTemplateLookup.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, DeclarationTemplateListGridBuilder>("grid://declarationTemplateListGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsDeclarationTemplateLookup>, SequoiaEntityGridPresenter<ICdsDeclarationTemplateLookup>>();
            m_Container.RegisterType<IGridView<ICdsDeclarationTemplateLookup>, GridViewControl<ICdsDeclarationTemplateLookup>>();

            // Builder for the grid that picks a template when creating a declaration from it.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CreateCdsDeclarationFromTemplateGridBuilder>(
                "grid://createDeclarationFromTemplateGridBuilder");

            // The CRM templates page presenter and its toolbar grid over
            // CrmDeclarationTemplateListViewObject.
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Customs.CDS.Crm.Templates.ITemplatesPresenter,
                                     CYRETIX.Sequoia.Client.Customs.CDS.Crm.Templates.TemplatesPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CrmDeclarationTemplateListGridBuilder>(
                "grid://crmDeclarationTemplateListGridBuilder");
            m_Container.RegisterType<IToolbarGridPresenter<CrmDeclarationTemplateListViewObject>, ToolbarGridPresenter<CrmDeclarationTemplateListViewObject>>();
            m_Container.RegisterType<IToolbarGridView<CrmDeclarationTemplateListViewObject>, ToolbarGridView<CrmDeclarationTemplateListViewObject>>();
            #endregion

            #region template editor

            // The template editor's host view and presenter, plus the manager deciding whether
            // declarations may be created from templates.
            m_Container.RegisterType<ICdsDeclarationTemplateEditorHostView, CdsDeclarationTemplateEditorHostView>();
            m_Container.RegisterType<ICdsDeclarationTemplateEditorHostPresenter, CdsDeclarationTemplateEditorHostPresenter>();
            m_Container.RegisterType<IIsAuthorisedToCreateCdsDeclarationsFromTemplatesManager, IsAuthorisedToCreateCdsDeclarationsFromTemplatesManager>();

            #endregion

            #region save template dialog

            // Save template dialog and its presenter, both transient.
            m_Container.RegisterType<ICdsSaveTemplateDialog, CdsSaveTemplateDialog>();
            m_Container.RegisterType<ICdsSaveTemplateDialogPresenter, CdsSaveTemplateDialogPresenter>();

            // The save manager's factory receives a rule provider resolved now by name. The name
            // is the assembly-qualified name of CdsDeclarationTemplateRuleProvider, so an
            // IOnDemandValidationRuleProvider must already be registered under that exact string
            // when this line runs.
            m_Container.RegisterType<ISaveCdsDeclarationTemplateManager, SaveCdsDeclarationTemplateManager>(
                new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                  {
                                                                  {
                                                                    "cdsTemplateRuleProvider", m_Container.Resolve<IOnDemandValidationRuleProvider>(typeof(CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CdsTemplate.CdsDeclarationTemplateRuleProvider).AssemblyQualifiedName)
                                                    }
                                                }));            

            #endregion

            #region Dress Rehearsal with template

            // Declaration creation info providers
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationInfo,
                                     CdsSupplementaryImportDeclarationTraderDressRehearsalCreator>(
                                         "res://DeclarationTraderDressRehearsalCreator/CdsImport/supplementary");

            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationInfo,
                                     CdsImportFullDeclarationTraderDressRehearsalCreator>(
                                         "res://DeclarationTraderDressRehearsalCreator/CdsImport/full");

            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationInfo,
                                     CdsSimplifiedFrontierDeclarationTraderDressRehearsalCreator>(
                                         "res://DeclarationTraderDressRehearsalCreator/CdsImport/simplified");

            // The EIDR clearance request creator uses its class-like name
            // "CdsImportCustomsClearanceRequestEidr" as the kind, not a short word like "full".
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationInfo,
                                     CdsImportCustomsClearanceRequestEidrTraderDressRehearsalCreator>(
                                         "res://DeclarationTraderDressRehearsalCreator/CdsImport/CdsImportCustomsClearanceRequestEidr");

            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationInfo,
                                     CdsExportFullDeclarationTraderDressRehearsalCreator>(
                                         "res://DeclarationTraderDressRehearsalCreator/CdsExport/full");

            // The export clearance request creator is keyed ".../CdsExport/clearanceRequest".
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationInfo,
                                     CdsExportClearanceRequestTraderDressRehearsalCreator>(
                                         "res://DeclarationTraderDressRehearsalCreator/CdsExport/clearanceRequest");

            // The simplified creator appears under the export direction,
            // ".../CdsExport/simplified". The import simplified frontier creator is
            // ".../CdsImport/simplified".
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationInfo,
                                     CdsSimplifiedDeclarationTraderDressRehearsalCreator>(
                                         "res://DeclarationTraderDressRehearsalCreator/CdsExport/simplified");

            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationInfo,
                                     CdsExportSupplementaryDeclarationTraderDressRehearsalCreator>(
                                         "res://DeclarationTraderDressRehearsalCreator/CdsExport/supplementary");
            // Host Dialogue
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationHostPresenter, CdsDeclarationTraderDressRehearsalCreationHostPresenter>();
            // Host view for the dress rehearsal creation dialog. Its presenter is registered just
            // above.
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationHostView, CdsDeclarationTraderDressRehearsalCreationHostView>();
            // individual pages
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalDeclarationTypeView,
                                     CdsDeclarationTraderDressRehearsalDeclarationTypeView>();
            // Page presenters share one interface and are keyed "DeclarationType" and "Template".
            // Each page's view has its own interface and is unnamed.
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationPagePresenter,
                CdsDeclarationTraderDressRehearsalDeclarationTypePresenter>(
                    "DeclarationType");
            // View for the from-template page, paired with the "Template" page presenter.
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationFromTemplateView,
                                     CdsDeclarationTraderDressRehearsalCreationFromTemplateView>();
            // The "Template" key selects the page that creates a dress rehearsal declaration from
            // a template.
            m_Container.RegisterType<ICdsDeclarationTraderDressRehearsalCreationPagePresenter,
                CdsDeclarationTraderDressRehearsalCreationFromTemplatePresenter>(
                    "Template");

            #endregion

            #region offline import declaration view

            // Offline import declaration presenter and view, transient.
            m_Container.RegisterType<ICdsOfflineImportDeclarationPresenter, CdsOfflineImportDeclarationPresenter>();
            m_Container.RegisterType<ICdsOfflineImportDeclarationView, CdsOfflineImportDeclarationView>();

            #endregion

            #region validation

            // The validation rule controller is a container singleton, so any rule state it holds
            // is shared by every consumer.
            m_Container.RegisterType<IValidationRuleController, ValidationRuleController>(new ContainerControlledLifetimeManager());

            #region Helios Validator

            // Transient Helios declarations mapper, registered through its wrapper class.
            m_Container.RegisterType<IHeliosCdsDeclarationsMapper, HeliosCdsDeclarationsMapperWrapper>();

            #endregion Helios Validator

            // The declaration validation controller and the safety and security validation
            // controller are container singletons.
            m_Container.RegisterType<ICdsDeclarationValidationController, CdsDeclarationValidationController>(new ContainerControlledLifetimeManager());

            m_Container.RegisterType<CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation.ISafetyAndSecurityDeclarationValidationController, CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation.SafetyAndSecurityDeclarationValidationController>(new ContainerControlledLifetimeManager());

            // Transient thread pool wrapper from the common threading namespace.
            m_Container.RegisterType<CYRETIX.Common.Threading.IThreadPoolWrapper, CYRETIX.Common.Threading.ThreadPoolWrapper>();

            // Validation view and presenter, with a grid presenter, grid view and builder over
            // CdsDeclarationValidationViewObject.
            m_Container.RegisterType<ICdsDeclarationValidationView, CdsDeclarationEditor.Validation.CdsDeclarationValidationView>();
            m_Container.RegisterType<ICdsDeclarationValidationPresenter, CdsDeclarationEditor.Validation.CdsDeclarationValidationPresenter>();

            m_Container.RegisterType<ISequoiaEntityGridPresenter<CdsDeclarationEditor.Validation.CdsDeclarationValidationViewObject>, SequoiaEntityGridPresenter<CdsDeclarationEditor.Validation.CdsDeclarationValidationViewObject>>();
            m_Container.RegisterType<IGridView<CdsDeclarationEditor.Validation.CdsDeclarationValidationViewObject>, GridViewControl<CdsDeclarationEditor.Validation.CdsDeclarationValidationViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.DeclarationValidationGridBuilder>("grid://declarationValidationGridBuilder");
            #endregion

            #region revenue view

            // Revenue details host view and presenter.
            m_Container.RegisterType<IRevenueDetailsHostView, CdsDeclarationEditor.RevenueDetails.RevenueDetailsHostView>();
            m_Container.RegisterType<IRevenueDetailsHostPresenter, CdsDeclarationEditor.RevenueDetails.RevenueDetailsHostPresenter>();

            #endregion
            #region header view managers & behaviours

            // The amendment editor presenter and dialog, and the header view behaviour factory.
            m_Container.RegisterType<ICdsDeclarationAmendmentPresenter, CdsDeclarationEditor.AmendmentEditor.CdsDeclarationAmendmentPresenter>();
            m_Container.RegisterType<ICdsDeclarationAmendmentDialog, CdsDeclarationEditor.AmendmentEditor.CdsDeclarationAmendmentDialog>();

            m_Container.RegisterType<ICdsDeclarationViewBehaviourFactory, CdsDeclarationEditor.HeaderViewBehaviour.CdsDeclarationViewBehaviourFactory>();

            #region header view document upload

            // Document upload view and presenter for the header view.
            m_Container.RegisterType<ICdsDocumentUploadView, CdsDeclarationEditor.DocumentUpload.CdsDocumentUploadView>();
            m_Container.RegisterType<ICdsDocumentUploadPresenter, CdsDeclarationEditor.DocumentUpload.CdsDocumentUploadPresenter>();

            #endregion

            #region Selection dialogue
            // The combined country group lookup dialog maps interfaces from the interface
            // namespaces to classes in the infrastructure lookup management namespace.
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup.ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter, CYRETIX.Sequoia.Client.Infrastructure.LookupManagement.CombinedCountryGroupCountryIsoCodeLookupDialogPresenter>();
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Interface.LookupManagement.ICombinedCountryGroupCountryIsoCodeLookupDialogView, CYRETIX.Sequoia.Client.Infrastructure.LookupManagement.CombinedCountryGroupCountryIsoCodeLookupDialogView>();
            #endregion

            #endregion header view mangers & behaviours

            #region FSD report calculation
            // FSD calculation: view, presenter, running total calculator and report controller,
            // each transient.
            m_Container.RegisterType<IFsdCalculationView, FsdCalculationView>();
            m_Container.RegisterType<IFsdCalculationViewPresenter, FsdCalculationViewPresenter>();

            m_Container.RegisterType<IFsdRunningTotalCalculator, FsdRunningTotalCalculator>();

            m_Container.RegisterType<ICdsFinalSupplementaryDeclarationReportController, CdsFinalSupplementaryDeclarationReportController>();

            m_Container.RegisterType<IGridView<FinalSupplementaryDeclarationGridViewObject>, GridViewControl<FinalSupplementaryDeclarationGridViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.FinalSupplementaryDeclarationGridBuilder>("grid://finalSupplementaryDeclarationGridBuilder");

            // Toolbar grid presenter and view for the FSD grid.
            m_Container.RegisterType<IToolbarGridPresenter<FinalSupplementaryDeclarationGridViewObject>, ToolbarGridPresenter<FinalSupplementaryDeclarationGridViewObject>>();
            m_Container.RegisterType<IToolbarGridView<FinalSupplementaryDeclarationGridViewObject>, ToolbarGridView<FinalSupplementaryDeclarationGridViewObject>>();


            #endregion

            #region find OLE view
            // Find OLE declaration: grid view, builder, query split view, status bar grid pieces
            // and the presenter.
            m_Container.RegisterType<IGridView<GridBuilders.FindCdsOleDeclarationGridBuilder>, GridViewControl<GridBuilders.FindCdsOleDeclarationGridBuilder>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.FindCdsOleDeclarationGridBuilder>("grid://findCdsOleDeclarationGridBuilderName");
            m_Container.RegisterType<IQuerySplitViewControl<IFindOleDeclarationPresenter>, QuerySplitViewControl<IFindOleDeclarationPresenter>>();
            m_Container.RegisterType<IStatusBarGridPresenter<FindOleDeclarationViewObject>, StatusBarGridPresenter<FindOleDeclarationViewObject>>();
            m_Container.RegisterType<IStatusBarGridView<FindOleDeclarationViewObject>, StatusBarGridView<FindOleDeclarationViewObject>>();
            m_Container.RegisterType<IFindOleDeclarationPresenter, FindOleDeclarationPresenter>("presenter://ukCustomSearchOleDeclarationMainPage");

            #endregion

            #region behaviours

            // Transient item replication manager from the import declaration namespace.
            m_Container.RegisterType<ICdsDeclarationItemReplicationManager, CdsDeclarationEditor.ImportDeclaration.CdsDeclarationItemReplicationManager>();

            #region TDR behaviours

            // Arrive declaration presenter and view, registered in the TDR region.
            m_Container.RegisterType<IArriveDeclarationPresenter, ArriveDeclarationPresenter>();
            m_Container.RegisterType<IArriveDeclarationView, ArriveDeclarationView>();

            // Transient declaration type manager from the import declaration namespace.
            m_Container.RegisterType<ICdsDeclarationTypeManager, CdsDeclarationEditor.ImportDeclaration.CdsDeclarationTypeManager>();
            #endregion

			#region Offline import declaration
            
            // Transient warehouse manager for offline import declarations.
            m_Container.RegisterType<IOliImportDeclarationWarehouseManager, OliImportDeclarationWarehouseManager>();
            #endregion

            // The declaration report provider, with a grid builder, presenter and view over
            // CdsDeclarationReportDetailsViewObject.
            m_Container.RegisterType<IProvideCdsDeclarationReport, CdsDeclarationReport.CdsDeclarationReportProvider>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.CdsDeclarationReportGridBuilder>("grid://cdsDeclarationReportGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridPresenter<CdsDeclarationReportDetailsViewObject>, SequoiaEntityGridPresenter<CdsDeclarationReportDetailsViewObject>>();
            m_Container.RegisterType<IGridView<CdsDeclarationReportDetailsViewObject>, GridViewControl<CdsDeclarationReportDetailsViewObject>>();

            // Item favourites lookup manager, item price manager and two add-from-CRM behaviours,
            // all transient.
            m_Container.RegisterType<ICdsDeclarationItemFavouritesLookupManger, CdsDeclarationItemFavouritesLookupManager>();

            m_Container.RegisterType<ICdsDeclarationItemPriceManager, CdsDeclarationItemPriceManager>();

            m_Container.RegisterType<ICdsAdditionalInformationAddFromCrmBehaviour, CdsAdditionalInformationAddFromCrmBehaviour>();

            m_Container.RegisterType<ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour, CdsItemDocumentsAndCertificatesAddFromCrmBehaviour>();

            // Transient check-box message box service.
            m_Container.RegisterType<IConfigurableCheckBoxMessageBoxService, ConfigurableCheckBoxMessageBoxService>();

            // One grid presenter and view over ICdsDeclarationItemFavouriteLookup serve both the
            // import and export favourites builders.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ICdsDeclarationItemFavouriteLookup>, SequoiaEntityGridPresenter<ICdsDeclarationItemFavouriteLookup>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.ImportDeclarationItemFavoritesGridBuilder>("grid://importDeclarationItemFavoritesGridBuilderName");

            // Grid view over the item favourite lookup. The same mapping is made again after the
            // export builder with the same classes.
            m_Container.RegisterType<IGridView<ICdsDeclarationItemFavouriteLookup>, GridViewControl<ICdsDeclarationItemFavouriteLookup>>();

            // The export favourites builder key mirrors the import one with "export" in place of
            // "import".
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.ExportDeclarationItemFavoritesGridBuilder>("grid://exportDeclarationItemFavoritesGridBuilderName");

            // Grid view over the item favourite lookup, the same classes as the mapping above the
            // export builder.
            m_Container.RegisterType<IGridView<ICdsDeclarationItemFavouriteLookup>, GridViewControl<ICdsDeclarationItemFavouriteLookup>>();

            #region CDS Declaration OLE View

            // Offline export (OLE) declaration presenter and view, both from the offline export
            // declaration namespace.
            m_Container.RegisterType<ICdsOfflineExportDeclarationPresenter, CdsDeclarationEditor.CdsOfflineExportDeclaration.CdsOfflineExportDeclarationPresenter>();
            m_Container.RegisterType<ICdsOfflineExportDeclarationView, CdsDeclarationEditor.CdsOfflineExportDeclaration.CdsOfflineExportDeclarationView>();

            #endregion

            #region Cds Ole Message Information Provider

            // OLE messages host dialog view and presenter.
            m_Container.RegisterType<ICdsOleDeclarationMessagesHostDialogView, CdsOleDeclarationMessagesHostDialogView>();
            m_Container.RegisterType<ICdsOleDeclarationMessagesHostDialogPresenter, CdsOleDeclarationMessagesHostDialogPresenter>();

            // The OLE message information provider factory is a container singleton. Its providers
            // are keyed by status phrases, not codes.
            m_Container.RegisterType<CdsOfflineExportMessage.ICdsOfflineExportMessageInformationProviderFactory, CdsOfflineExportMessage.CdsOfflineExportMessageInformationProviderFactory>(
                new ContainerControlledLifetimeManager());

            // Provider keys are the phrases "Query submitted" and "Response received", including
            // the space and capital letter, so resolving needs those exact phrases.
            m_Container.RegisterType<CdsOfflineExportMessage.ICdsOfflineExportMessageInformationProvider,
                                        QueryOfflineExportMessageInformationProvider>("Query submitted");

            m_Container.RegisterType<CdsOfflineExportMessage.ICdsOfflineExportMessageInformationProvider,
                                        ResponseOfflineExportMessageInformationProvider>("Response received");

            // Detail presenters and views reuse the same phrases as keys, so one phrase selects a
            // provider, a presenter and a view.
            m_Container.RegisterType<CdsOfflineExportMessage.ICdsOfflineExportMessageDetailPresenter,
                                        QueryOfflineExportMessageDetailPresenter>("Query submitted");

            m_Container.RegisterType<CdsOfflineExportMessage.ICdsOfflineExportMessageDetailView,
                                        QueryOfflineExportMessageDetailView>("Query submitted");

            // The "Response received" presenter and view complete the second phrase's set.
            m_Container.RegisterType<CdsOfflineExportMessage.ICdsOfflineExportMessageDetailPresenter,
                                        ResponseOfflineExportMessageDetailPresenter>("Response received");

            m_Container.RegisterType<CdsOfflineExportMessage.ICdsOfflineExportMessageDetailView,
                                        ResponseOfflineExportMessageDetailView>("Response received");

            m_Container.RegisterType<ISequoiaEntityGridPresenter<CdsOfflineExportMessageLogViewObject>, SequoiaEntityGridPresenter<CdsOfflineExportMessageLogViewObject>>();
            m_Container.RegisterType<IGridView<CdsOfflineExportMessageLogViewObject>, GridViewControl<CdsOfflineExportMessageLogViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, GridBuilders.OfflineExportMessagesGridBuilder>("grid://offlineExportMessagesGridBuilderGridBuilder");
            // OLE message log viewer and XML content view and presenter pairs, separate from the
            // online message log ones.
            m_Container.RegisterType<IOleDeclarationMessageLogViewerView, OleDeclarationMessageLogViewerView>();
            m_Container.RegisterType<IOleDeclarationMessageLogViewerPresenter, OleDeclarationMessageLogViewerPresenter>();
            m_Container.RegisterType<IOfflineExportXmlMessageContentView, OfflineExportXmlMessageContentView>();
            m_Container.RegisterType<IOfflineExportXmlMessageContentPresenter, OfflineExportXmlMessageContentPresenter>();

            #endregion

            #endregion
            #region views & presenters 
            #region Safety & Security Declaration

            //Common Safety And Security Declaration View 
            m_Container.RegisterType<ISafetyAndSecurityDeclarationEditorHostPresenter, SafetyAndSecurityDeclarationEditorHostPresenter>();
            // The safety and security editor host view, with its host presenter registered just
            // above.
            m_Container.RegisterType<ISafetyAndSecurityDeclarationEditorHostView, SafetyAndSecurityDeclarationEditorHostView>();

            // SnS View object Builder
            m_Container.RegisterType<ISafetyAndSecurityDeclarationViewObjectBuilder, SafetyAndSecurityDeclarationViewObjectBuilder>();

            // SnS Declaration Header View            
            m_Container.RegisterType<ISafetyAndSecurityDeclarationHeaderPresenter, SafetyAndSecurityDeclarationHeaderPresenter>();
            // The safety and security header view; its presenter sits just above it.
            m_Container.RegisterType<ISafetyAndSecurityDeclarationHeaderView, SafetyAndSecurityDeclarationHeaderView>();

            // SnS Declaration Item View            
            m_Container.RegisterType<ISafetyAndSecurityDeclarationItemPresenter, SafetyAndSecurityDeclarationItemPresenter>();
            // The safety and security item view; its presenter sits just above it.
            m_Container.RegisterType<ISafetyAndSecurityDeclarationItemView, SafetyAndSecurityDeclarationItemView>();

            // Error additional information view and presenter pair.
            m_Container.RegisterType<IErrorAdditionalInformationView, ErrorAdditionalInformationView>();
            m_Container.RegisterType<IErrorAdditionalInformationPresenter, ErrorAdditionalInformationPresenter>();
            #endregion

            #region Safety & Security Grid Builders

            m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityDeclarationItemSelectionGridBuilder>(
                "grid://safetyAndSecurityDeclarationItemSelection");

            // Grid presenter and view over SafetyAndSecurityDeclarationItemViewObject.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationItemViewObject>, SequoiaEntityGridPresenter<SafetyAndSecurityDeclarationItemViewObject>>()
                ;
            m_Container.RegisterType<IGridView<SafetyAndSecurityDeclarationItemViewObject>, GridViewControl<SafetyAndSecurityDeclarationItemViewObject>>();
            #endregion

            #region Safety & Security Job File Decoration
            m_Container.RegisterType<IImportCustomsActionSummaryView, CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Job.SafetyAndSecurityDeclarationSummaryView>(
                "view://safetyAndSecurityDeclarationSummaryView/");

            // Transient job binding source provider for safety and security declarations.
            m_Container.RegisterType<ISafetyAndSecurityDeclarationJobBindingSourceProvider, SafetyAndSecurityDeclarationJobBindingSourceProvider>();
            #endregion

            #region Safety & Security Sanitisation objects

            m_Container.RegisterType<ISafetyAndSecurityDeclarationSanitiserFactory, SafetyAndSecurityDeclarationSanitiserFactory>();

            // The blank row removal sanitiser is written with its namespace path because its
            // interface namespace is not imported.
            m_Container.RegisterType<CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers.ISafetyAndSecurityDeclarationSanitiser, CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers.BlankRowRemovalSanitizer>("sanitiserFactory://safetyAndSecurityBlankRowRemoval");
            #endregion

            #region Safety & Security Find views

            // Find safety and security declaration: builder, query split view, status bar grid
            // pieces and the named presenter.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, FindSafetyAndSecurityDeclarationGridBuilder>("grid://findSafetyAndSecurityDeclarationGridBuilder");
            m_Container.RegisterType<IQuerySplitViewControl<IFindSafetyAndSecurityDeclarationPresenter>, QuerySplitViewControl<IFindSafetyAndSecurityDeclarationPresenter>>();
            m_Container.RegisterType<IStatusBarGridPresenter<FindSafetyAndSecurityDeclarationViewObject>, StatusBarGridPresenter<FindSafetyAndSecurityDeclarationViewObject>>();
            m_Container.RegisterType<IStatusBarGridView<FindSafetyAndSecurityDeclarationViewObject>, StatusBarGridView<FindSafetyAndSecurityDeclarationViewObject>>();
            m_Container.RegisterType<IFindSafetyAndSecurityDeclarationPresenter, FindSafetyAndSecurityDeclarationPresenter>("presenter://findSafetyAndSecurityDeclaration");
            #endregion

            #region Safety & Security Declaration Validation

            // Safety and security validation presenter, view, grid presenter, grid view and
            // builder.
            m_Container.RegisterType<ISafetyAndSecurityDeclarationValidationPresenter, SafetyAndSecurityDeclarationValidationPresenter>();

            m_Container.RegisterType<ISafetyAndSecurityDeclarationValidationView, SafetyAndSecurityDeclarationValidationView>();

            m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationValidationViewObject>, SequoiaEntityGridPresenter<SafetyAndSecurityDeclarationValidationViewObject>>();

            m_Container.RegisterType<IGridView<SafetyAndSecurityDeclarationValidationViewObject>, GridViewControl<SafetyAndSecurityDeclarationValidationViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityDeclarationValidationGridBuilder>(
                "grid://safetyAndSecurityDeclarationValidationGridBuilder");

            #endregion

            #region Safety & Security Declaration Report

            // Repeats the reports grid presenter and builder mappings made in the declaration
            // reports region, with the same classes and name, so the effective mapping is the
            // same.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationReportsListViewObject>, SequoiaEntityGridPresenter<SafetyAndSecurityDeclarationReportsListViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityDeclarationReportsGridBuilder>("grid://safetyAndSecurityDeclarationReportsGridBuilder");
            // The grid view registered here is generic over the reports grid builder type, not
            // over the reports list view object used in the earlier reports region.
            m_Container.RegisterType<IGridView<SafetyAndSecurityDeclarationReportsGridBuilder>,
                GridViewControl<SafetyAndSecurityDeclarationReportsGridBuilder>>();
            #endregion

            #endregion

            #endregion

            #endregion
        }
    }
}
