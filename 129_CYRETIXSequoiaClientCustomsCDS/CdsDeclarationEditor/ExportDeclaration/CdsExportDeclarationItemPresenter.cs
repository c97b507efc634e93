/*
 * Drives the item tab of a CDS export declaration editor, binding one CdsDeclarationViewObject to
 * the injected view and to many sub-presenters, lookup behaviours and expandable list controllers.
 * The constructor stores its dependencies and resolves named components from the Unity container
 * and factories, then builds the commands. SetupPresenter must be called once before the other
 * members are used. It wires every component to the view object, places their views into the item
 * view, registers Alt-key shortcuts for the lists, and subscribes to item changes and key presses.
 * The add and remove commands keep item numbers consistent, ToggleReadOnlyState fans out to every
 * collected control, and TearDown undoes the subscriptions and tears the sub-presenters down.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;
    using Client.Customs.CDS.CdsControls.CdsCommodityCode;
    using Client.Customs.CDS.CdsControls.CdsProcedureCodes;
    using Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
    using Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using Client.Customs.CDS.Enum;
    using Client.Customs.CDS.Events;
    using Client.Customs.CDS.LookupManagement;
    using Client.Customs.CDS.Properties;
    using Client.Infrastructure.Lists.ExpandableItemListController;
    using Client.Infrastructure.Lookup;
    using Client.Infrastructure.SequoiaEntityGridBuilder;
    using Client.Interface.Crm;
    using Client.Interface.CdsLists;
    using Client.Interface.PartyControl;
    using Client.Interface.Services;
    using Client.Service.Contracts.Lookup;
    using Common.AopPatterns.Common;
    using Common.Domain.Entities.Cds;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Enum;
    using Common.Domain.Factories;
    using Composite.WinForms.Events;
    using Controls.WinForms.ExpandableListControllerView;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    #endregion

    public class CdsExportDeclarationItemPresenter : ICdsExportDeclarationItemPresenter
    {
        #region Fields

        private readonly ICdsExportDeclarationItemView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ICdsProcedureCodesPresenter m_ProcedureCodesPresenter;
        private readonly ICommodityCodesPresenter m_CommodityCodesPresenter;
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly ICdsPartyLookupManager m_PartyLookupManager;
        /// <summary>
        /// Not readonly because it is only assigned in SetupPresenter. Until then it is null, and
        /// TearDown, the key handler and the command handlers all read it without a null check, so
        /// SetupPresenter has to run first.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private readonly IExpandingItemListPresenter m_ExpandingItemListPresenter;
        private readonly IToggleExpandingListBehaviour m_CommodityCodesListBehaviour;
        private readonly IToggleExpandingListBehaviour m_CpcCodesListBehaviour;
        /// <summary>
        /// This and the next field are further instances of the same interface as
        /// m_ExpandingItemListPresenter. Only the registration name used in the constructor tells
        /// the three apart: commodity additional codes here and procedure codes next.
        /// </summary>
        private readonly IExpandingItemListPresenter m_ExpandingCommodityAdditionalCodesListPresenter;
        private readonly IExpandingItemListPresenter m_ExpandingCpcProcedureCodesListPresenter;
        /// <summary>
        /// The three country lookups come from the same factory and differ only by the key they are
        /// resolved with, so each one updates a different country on the view object.
        /// </summary>
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DispatchCountryLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DestinationCountryLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_CountryOfOriginLookupBehaviour;
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_DocumentCertificateAuthorisationBehaviour;
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AiStatementCodeLookupBehaviour;
        /// <summary>
        /// Null until SetupParties creates it, and it stays null if the declaration had no items at
        /// setup. RefreshPartyBindingSource checks for that case.
        /// </summary>
        private IPartyPresenter m_ConsigneePartyPresenter;
        private readonly IExpandableItemListControllerPresenter<ICdsPackage> m_PackageListController;
        private readonly IExpandableItemListControllerPresenter<ICdsPreviousDocument> m_PreviousDocumentListController;
        private readonly IExpandableItemListControllerPresenter<ICdsContainer> m_ContainerListController;
        private readonly IExpandableItemListControllerPresenter<ICdsDocumentCertificateAuthorisationReference> m_DocumentCertificateAuthorisationListController;
        private readonly IExpandableItemListControllerPresenter<ICdsFiscalReference> m_FiscalReferenceListController;
        private readonly IExpandableItemListControllerPresenter<ICdsSupplyChainActor> m_SupplyChainActorListController;
        private readonly IExpandableItemListControllerPresenter<ICdsAdditionalInformation> m_AdditionalInformationListController;
        /// <summary>
        /// Every control whose read-only state follows the editor. It is filled during
        /// SetupPresenter in this order: commodity codes, procedure codes, consignor, consignee,
        /// then the seven item lists. ToggleReadOnlyState iterates it.
        /// </summary>
        private readonly IList<ICdsToggleableControl> m_OptionalisableControls = new List<ICdsToggleableControl>();
        private readonly IKeyPressManager m_KeyPressManager;
        /// <summary>
        /// Maps the character pressed with Alt on the item tab to the list view it expands or
        /// collapses. Dictionary.Add throws on a duplicate key, so SetupLists, and therefore
        /// SetupPresenter, can run only once per instance.
        /// </summary>
        private readonly IDictionary<char, IExpandableListControllerView> m_ExpandandableControllers = new Dictionary<char, IExpandableListControllerView>();
        private readonly ICdsDeclarationCurrencyManager m_DeclarationCurrencyManager;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDocumentSelectionValidationHandler m_DocumentSelectionValidationHandler;
        private readonly ICdsDeclarationItemDocumentCertificateCopierBehaviour m_CdsDeclarationItemDocumentCertificateCopierBehaviour;
        private readonly ICdsDeclarationItemReplicationManager m_CdsDeclarationItemReplicationManager;
        private readonly ICdsDeclarationItemFavouritesLookupManger m_ItemFavouritesLookupManger;
        private readonly ICdsDeclarationItemPriceManager m_CdsDeclarationItemPriceManager;
        private readonly ICdsAdditionalInformationAddFromCrmBehaviour m_AdditionalInformationAddFromCrmBehaviour;
        private readonly ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour m_DocumentsAndCertificatesAddFromCrmBehaviour;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private readonly IAddAccountToCrm m_AddAccountToCrm;
        private IPartyPresenter m_ConsignorPartyPresenter;
        /// <summary>
        /// Created in SetupPresenter from the view object. SetupParties and SetupLists use it to
        /// build captions and grid builder names, so it must exist before they run.
        /// </summary>
        private IToggleCdsDeclarationLabelsController m_ToggleCdsDeclarationLabelsController;

        #endregion

        #region Ctor

        /// <summary>
        /// All services are injected. Components registered under names, or produced per entity
        /// type, are resolved here from the container and factories so each presenter instance owns
        /// its own set.
        /// </summary>
        public CdsExportDeclarationItemPresenter(ICdsExportDeclarationItemView view,
                                   IDelegateCommandFactory commandFactory,
                                   IDomainEntitiesProvider domainEntitiesProvider,
                                   IMessageBoxService messageBoxService,
                                   ICdsProcedureCodesPresenter procedureCodesPresenter,
                                   ICommodityCodesPresenter commodityCodesPresenter,
                                   IUnityContainer unityContainer,
                                   IPartyPresenterFactory partyPresenterFactory,
                                   ICdsPartyLookupManager partyLookupManager,
                                   ILookupBehaviourFactory<CdsDeclarationViewObject> lookupBehaviourFactory,
                                   IKeyPressManager keyPressManager,
                                   ICdsDeclarationCurrencyManager declarationCurrencyManager,
                                   IEventAggregator eventAggregator,
                                   IDocumentSelectionValidationHandler documentSelectionValidationHandler,
                                   ICdsDeclarationItemDocumentCertificateCopierBehaviour cdsDeclarationItemDocumentCertificateCopierBehaviour,
                                   ICdsDeclarationItemReplicationManager cdsDeclarationItemReplicationManager,
                                   ICdsDeclarationItemFavouritesLookupManger itemFavouritesLookupManger,
                                   ICdsDeclarationItemPriceManager cdsDeclarationItemPriceManager,
                                   ICdsAdditionalInformationAddFromCrmBehaviour additionalInformationAddFromCrmBehaviour,
                                   ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour documentsAndCertificatesAddFromCrmBehaviour,
                                   ISequoiaEntityLookupService sequoiaEntityLookupService,
                                   IAddAccountToCrm addAccountToCrm)
        {
            m_View = view;
            m_CommandFactory = commandFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_ProcedureCodesPresenter = procedureCodesPresenter;
            m_CommodityCodesPresenter = commodityCodesPresenter;
            m_PartyPresenterFactory = partyPresenterFactory;
            m_PartyLookupManager = partyLookupManager;
            m_KeyPressManager = keyPressManager;
            m_DeclarationCurrencyManager = declarationCurrencyManager;
            m_CdsDeclarationItemPriceManager = cdsDeclarationItemPriceManager;
            m_AdditionalInformationAddFromCrmBehaviour = additionalInformationAddFromCrmBehaviour;
            m_DocumentsAndCertificatesAddFromCrmBehaviour = documentsAndCertificatesAddFromCrmBehaviour;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_AddAccountToCrm = addAccountToCrm;
            m_EventAggregator = eventAggregator;
            m_DocumentSelectionValidationHandler = documentSelectionValidationHandler;
            m_CdsDeclarationItemDocumentCertificateCopierBehaviour = cdsDeclarationItemDocumentCertificateCopierBehaviour;
            m_CdsDeclarationItemReplicationManager = cdsDeclarationItemReplicationManager;
            m_ItemFavouritesLookupManger = itemFavouritesLookupManger;

            // Named registrations: the same interface is resolved three times and the name picks
            // the grid each instance will serve.
            m_ExpandingItemListPresenter = unityContainer
                .Resolve<IExpandingItemListPresenter>("presenter://declarationItemsSummary");
            m_ExpandingCommodityAdditionalCodesListPresenter = unityContainer
                .Resolve<IExpandingItemListPresenter>("presenter://commodityAdditionalCodes");
            m_ExpandingCpcProcedureCodesListPresenter = unityContainer
                .Resolve<IExpandingItemListPresenter>("presenter://procedureCodes");
            // The toggle behaviours show and hide the commodity additional codes and CPC procedure
            // code lists. Their ToggleExpandingListCommand is later exposed as this presenter's
            // commands.
            m_CommodityCodesListBehaviour = unityContainer
                .Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/commodityCodesList");
            m_CpcCodesListBehaviour = unityContainer
                .Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/cpcCodesList");

            // Grid lookups are keyed by entity interface name. This one later supplies the custom
            // lookup action of the documents, certificates and authorisations list.
            m_DocumentCertificateAuthorisationBehaviour = lookupBehaviourFactory.ResolveGrid(
                "ICdsDocumentCertificateAuthorisationReference");

            // The key becomes "ICdsAdditionalInformation-Item", which picks the item-level
            // statement code lookup used by the additional information list.
            m_AiStatementCodeLookupBehaviour = lookupBehaviourFactory.ResolveGrid(
                string.Format("{0}-Item", "ICdsAdditionalInformation"));
            // Keys follow the same pattern, e.g. "ICountryLookup-ItemDispatchCountry",
            // "ICountryLookup-ItemDestinationCountry" and "ICountryLookup-ItemCountryOfOrigin".
            m_DispatchCountryLookupBehaviour = lookupBehaviourFactory.Resolve((string.Format("{0}-ItemDispatchCountry",
                                                                                        "ICountryLookup")));
            m_DestinationCountryLookupBehaviour = lookupBehaviourFactory.Resolve((string.Format("{0}-ItemDestinationCountry",
                                                                                        "ICountryLookup")));
            m_CountryOfOriginLookupBehaviour = lookupBehaviourFactory.Resolve((string.Format("{0}-ItemCountryOfOrigin",
                                                                                        "ICountryLookup")));

            // A single declaration list factory produces one expandable list controller per entity
            // type through ResolveItemList<T>.
            var listFactory = unityContainer.Resolve<IExpandableListFactory>("listFactory://CdsDeclaration");

            m_PackageListController = listFactory.ResolveItemList<ICdsPackage>();
            m_PreviousDocumentListController = listFactory.ResolveItemList<ICdsPreviousDocument>();
            m_ContainerListController = listFactory.ResolveItemList<ICdsContainer>();
            m_DocumentCertificateAuthorisationListController =
                listFactory.ResolveItemList<ICdsDocumentCertificateAuthorisationReference>();
            m_FiscalReferenceListController = listFactory.ResolveItemList<ICdsFiscalReference>();
            m_SupplyChainActorListController = listFactory.ResolveItemList<ICdsSupplyChainActor>();
            m_AdditionalInformationListController = listFactory.ResolveItemList<ICdsAdditionalInformation>();

            // Runs last because several commands are taken straight from the behaviours and
            // managers assigned above. Calling it earlier would copy null commands.
            CreateCommands();
        }

        #endregion

        #region ICdsExportDeclarationItemPresenter Members

        public object View
        {
            get { return m_View; }
        }

        /// <summary>
        /// The order matters. m_ViewObject is stored first because every helper reads it, and the
        /// label controller is created before SetupParties and SetupLists, which depend on it. The
        /// final subscriptions are removed again in TearDown.
        /// </summary>
        public void SetupPresenter(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            m_View.SetPresenter(this);
            m_View.SetDataSource(viewObject);
            // The item summary grid is set up against the whole declaration view object. Its view
            // is then placed into the item view.
            m_ExpandingItemListPresenter.Setup("grid://exportItemSelectionGrid", m_ViewObject, 200);
            m_View.SetItemSummaryControl(m_ExpandingItemListPresenter.View);

            // The price manager is handed the view object here and torn down in TearDown.
            m_CdsDeclarationItemPriceManager.Manage(viewObject);

            m_ExpandingCommodityAdditionalCodesListPresenter.Setup("grid://commodityAddCodeGrid", m_ViewObject, 200);

            // The commodity codes toggle behaviour gets the view, the view object and the list
            // presenter it shows or hides. That list presenter must therefore be set up first, as
            // on the line above.
            m_CommodityCodesListBehaviour.Setup(m_View, viewObject, m_ExpandingCommodityAdditionalCodesListPresenter);

            m_ExpandingCpcProcedureCodesListPresenter.Setup("grid://procedureCodeGrid", m_ViewObject, 200);
            // The CPC procedure codes list follows the same pattern: the list presenter is set up,
            // then its toggle behaviour is given it.
            m_CpcCodesListBehaviour.Setup(m_View, viewObject, m_ExpandingCpcProcedureCodesListPresenter);

            m_AiStatementCodeLookupBehaviour.SetViewObject(viewObject);
            m_DocumentCertificateAuthorisationBehaviour.SetViewObject(m_ViewObject);

            // These helpers also place the two expanding list presenters' views into the item
            // view, which is why they run after those presenters are set up.
            SetupCommodityCodes();
            SetupProcedureCodes();

            m_DispatchCountryLookupBehaviour.SetViewObject(viewObject);
            m_DestinationCountryLookupBehaviour.SetViewObject(viewObject);
            m_CountryOfOriginLookupBehaviour.SetViewObject(viewObject);

            m_DeclarationCurrencyManager.Manage(viewObject);

            m_CdsDeclarationItemDocumentCertificateCopierBehaviour.Setup(viewObject);

            // Must come before SetupParties and SetupLists, which call this controller for every
            // caption. Moving it later would cause a NullReferenceException there.
            m_ToggleCdsDeclarationLabelsController = new ToggleCdsDeclarationLabelsController(viewObject);

            // Builds the consignor and consignee controls from the first item, or builds none when
            // the declaration has no items.
            SetupParties();
            SetupLists();

            m_DocumentSelectionValidationHandler.Setup(viewObject);

            // The replication manager is given both the view object and the view. Its
            // CopyItemCommand is already exposed as CopyItemCommand.
            m_CdsDeclarationItemReplicationManager.SetupManager(viewObject, m_View);

            // Keeps the party controls bound to the item selected in the declaration items binding
            // source. TearDown removes this handler.
            m_ViewObject.DeclarationItemsBindingSource.CurrentChanged += OnBindingSourceItemChanged;
            // Enables the Alt-key shortcuts registered in SetupLists. TearDown removes this
            // handler.
            m_KeyPressManager.KeyPress += KeysPressedEventHandler;
            if (m_ViewObject.IsTraderDressRehearsal)
            {
                m_View.ApplyTraderDressRehearsalColourScheme();
            }

            m_ItemFavouritesLookupManger.Setup(viewObject);
            m_AdditionalInformationAddFromCrmBehaviour.Setup(m_ViewObject, DeclarationLevelEnum.Item);
            m_DocumentsAndCertificatesAddFromCrmBehaviour.Setup(m_ViewObject);

            // Switches captions to data element names only when the view object asks for it.
            // Otherwise the view keeps its own captions.
            if (m_ViewObject.UseDataElementLabelName)
            {
                m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
            }
        }

        /// <summary>
        /// Acts only when the item tab is focused, Alt is held, and the event carries this
        /// declaration's UniqueViewObjectId. Key events for other declarations are ignored. For
        /// example, Alt+P toggles the packages list, while an unmapped key such as Alt+Z does
        /// nothing because TryGetValue fails.
        /// </summary>
        private void KeysPressedEventHandler(object sender, KeyPressedEventArgs e)
        {
            if (e.FocusedTab != FocusedTab.Item || !e.AltKey) return;
            if (e.UniqueDeclarationId != m_ViewObject.UniqueViewObjectId) return;
            IExpandableListControllerView view;
            if (m_ExpandandableControllers.TryGetValue(e.PressedKey, out view))
            {
                view.ToggleExpandingList();
            }
        }

        /// <summary>
        /// Each list controller is configured with ExpandableItemListArgs, its view is placed into
        /// the item view, and the view is registered under a shortcut key. All seven lists use
        /// "DeclarationItemsBindingSource" as the row binding source property. The Tag repeats the
        /// code passed to the caption helper.
        /// </summary>
        private void SetupLists()
        {
            // Packages allow up to 99 entries. Only this list and the documents list pass
            // UseDataElementLabelName to SetGridBuilderName.
            m_PackageListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemPackagesGridCaption, "6/10"),
                EntityFriendlyName = Resources.PackageEntityFriendlyName,
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://exportDeclarationPackagesGridBuilder", m_ViewObject.UseDataElementLabelName),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "Packages",
                NameOfPropertyToManage = "Packages",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "6/10",
                ViewObject = m_ViewObject,
            });

            // Alt+P. The shortcuts are P, V, O, C, F, T and I, all distinct, so none of the Add
            // calls collide.
            m_ExpandandableControllers.Add('P', m_PackageListController.View);

            m_View.SetPackagesListControl(m_PackageListController.View);

            m_PreviousDocumentListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemPreviousDocumentsGridCaption, "2/1"),
                EntityFriendlyName = Resources.PreviousDocumentEntityFriendlyName,
                GridBuilderName = "grid://previousDocumentGrid",
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "PreviousDocuments",
                NameOfPropertyToManage = "PreviousDocuments",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "2/1",
                ViewObject = m_ViewObject,
            });
            m_View.SetPreviousDocumentListControl(m_PreviousDocumentListController.View);
            m_ExpandandableControllers.Add('V', m_PreviousDocumentListController.View);

            // Containers are the one list with a 9999 entry limit. The others allow 99.
            m_ContainerListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemContainersGridCaption, "7/10"),
                EntityFriendlyName = Resources.ContainerEntityFriendlyName,
                GridBuilderName = "grid://containerGridBuilder",
                MaximumNumberOfItems = 9999,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "Containers",
                NameOfPropertyToManage = "Containers",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "7/10",
                ViewObject = m_ViewObject
            });
            m_View.SetContainerListControl(m_ContainerListController.View);
            m_ExpandandableControllers.Add('O', m_ContainerListController.View);

            // Besides the common settings, this list gets the grid lookup action, two context menu
            // entries and a toolbar button. The entries are ordered 30 and 40 and copy to all
            // items or add from CRM. The toolbar button and the second menu entry share one CRM
            // command.
            m_DocumentCertificateAuthorisationListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.DocumentsCertificatesAndAuthorisationsGridCaption, "2/3"),
                EntityFriendlyName = Resources.DocumentsCertificatesAndAuthorisationsEntityFriendlyName,
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://documentCertificateAuthorisationReferenceGridBuilder", m_ViewObject.UseDataElementLabelName),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "DocumentCertificateAuthorisationReferences",
                NameOfPropertyToManage = "DocumentCertificateAuthorisationReferences",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "2/3",
                ViewObject = m_ViewObject,
                CustomLookupAction = m_DocumentCertificateAuthorisationBehaviour.LookupAction,
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsArgs>
                {
                    new ContextMenuButtonItemsArgs(30,Resources.ApplyToAllItemsContextMenuCaption,Resources.Copy, m_CdsDeclarationItemDocumentCertificateCopierBehaviour.CopyDocumentCertificateCommand),
                    new ContextMenuButtonItemsArgs(40,"Add From CRM",Resources.AddFromCrm, m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand),
                },
                ExpandableItemToobarButtonArgs = new List<ExpandableItemGridToolbarButtonArgs>
                {
                    new ExpandableItemGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 3,m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand)
                }
            });
            m_View.SetDocumentsCertificatesAndAuthorisationsListControl(m_DocumentCertificateAuthorisationListController.View);
            m_ExpandandableControllers.Add('C', m_DocumentCertificateAuthorisationListController.View);

            m_FiscalReferenceListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemFiscalReferencesGridCaption, "3/40"),
                EntityFriendlyName = Resources.AdditionalFiscalReferenceEntityFriendlyName,
                GridBuilderName = "grid://fiscalReferenceGrid",
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "FiscalReferences",
                NameOfPropertyToManage = "FiscalReferences",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "3/40",
                ViewObject = m_ViewObject,
            });
            m_View.SetFiscalReferenceListControl(m_FiscalReferenceListController.View);
            m_ExpandandableControllers.Add('F', m_FiscalReferenceListController.View);

            // Unlike the packages and documents lists, SetGridBuilderName is given a constant
            // false here rather than m_ViewObject.UseDataElementLabelName.
            m_SupplyChainActorListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemSupplyChainActorsGridCaption, "3/37"),
                EntityFriendlyName = Resources.AdditionalSupplyChainActorEntityFriendlyName,
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://supplyChainActorGrid", false),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "SupplyChainActors",
                NameOfPropertyToManage = "SupplyChainActors",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "3/37",
                ViewObject = m_ViewObject,
            });
            m_View.SetSupplyChainActorListControl(m_SupplyChainActorListController.View);
            m_ExpandandableControllers.Add('T', m_SupplyChainActorListController.View);

            // The managed property name "AdditionalInformationList" differs from the domain list
            // name "AdditionalInformation". The toolbar button and the context menu entry both
            // invoke the same add-from-CRM command.
            m_AdditionalInformationListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AdditionalInformationGridCaption, "2/2"),
                EntityFriendlyName = Resources.AdditionalInformationEntityFriendlyName,
                GridBuilderName = "grid://importDeclarationAdditionalInformationGridBuilder",
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "AdditionalInformation",
                NameOfPropertyToManage = "AdditionalInformationList",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "2/2",
                ViewObject = m_ViewObject,
                CustomLookupAction = m_AiStatementCodeLookupBehaviour.LookupAction,
                ExpandableItemToobarButtonArgs = new List<ExpandableItemGridToolbarButtonArgs>
                {
                    new ExpandableItemGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 3,m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                },
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsArgs>
                {
                    new ContextMenuButtonItemsArgs(10,"Add From CRM",Resources.AddFromCrm, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                }
            });
            m_View.SetAdditionalInformationListControl(m_AdditionalInformationListController.View);
            m_ExpandandableControllers.Add('I', m_AdditionalInformationListController.View);

            // Adds all seven list controllers so ToggleReadOnlyState reaches them. They are added
            // after the code presenters and parties, which registered earlier.
            m_OptionalisableControls.Add(m_PackageListController);
            m_OptionalisableControls.Add(m_PreviousDocumentListController);
            m_OptionalisableControls.Add(m_ContainerListController);
            m_OptionalisableControls.Add(m_DocumentCertificateAuthorisationListController);
            m_OptionalisableControls.Add(m_FiscalReferenceListController);
            m_OptionalisableControls.Add(m_SupplyChainActorListController);
            m_OptionalisableControls.Add(m_AdditionalInformationListController);
        }

        /// <summary>
        /// Fires when the current row of the declaration items binding source changes.
        /// </summary>
        private void OnBindingSourceItemChanged(object sender, System.EventArgs e)
        {
            RefreshPartyBindingSource();
        }

        /// <summary>
        /// Both party presenters are required; they are null when SetupParties returned early for
        /// an empty item list. The current row must be a CdsDeclarationItemViewObject, so no
        /// selection leaves the parties bound to the previous item.
        /// </summary>
        private void RefreshPartyBindingSource()
        {
            if (m_ConsignorPartyPresenter == null || m_ConsigneePartyPresenter == null) return;
            var item = m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject;
            if (item == null) return;
            m_ConsignorPartyPresenter.SetBindingSource(item.Consignor);
            m_ConsigneePartyPresenter.SetBindingSource(item.Consignee);
        }

        /// <summary>
        /// Both parties share one input mask and one set of field lengths. The name and street
        /// accept 1 to 35 characters from uppercase letters, digits, space and the listed
        /// punctuation. The 35-character lengths match the {1,35} quantifier.
        /// </summary>
        private void SetupParties()
        {
            var partyMask = new PartyControlMaskArgs
            {
                Name = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}",
                                    Street = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}",
                                };

            var partyFieldLengthArgs = new PartyControlFieldLengthArgs
            {
                NameLength = 35,
                                             StreetLength = 35
            };

            // With no items there is no first item to bind to. No party controls are placed, none
            // are added to m_OptionalisableControls, and both presenters stay null.
            if (!m_ViewObject.Items.Any()) return;

            // Initially bound to the first item's consignee. The callback lets the party control
            // add the entered party as a CRM account.
            m_ConsigneePartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(
                m_ViewObject.Items[0].Consignee,
                m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(
                    Resources.ConsigneePartiesControlCaption,
                    "3/9"),
                    "3/9",
                    false,
                    (partyViewObject) => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));

            // Account lookup goes through the shared party lookup manager, and the same command
            // object is given to both party presenters.
            m_ConsigneePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_ConsigneePartyPresenter.SetMaskOnView(partyMask);
            m_ConsigneePartyPresenter.SetFieldLengthOnProperties(partyFieldLengthArgs);

            m_View.SetConsigneeControl(m_ConsigneePartyPresenter.View);

            // Built the same way as the consignee, against the first item's consignor and with the
            // "3/7" tag.
            m_ConsignorPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(
                m_ViewObject.Items[0].Consignor,
                m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(
                    "Consignor",
                    "3/7"),
                    "3/7",
                    false,
                    (partyViewObject) => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));

            m_ConsignorPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_ConsignorPartyPresenter.SetMaskOnView(partyMask);
            m_ConsignorPartyPresenter.SetFieldLengthOnProperties(partyFieldLengthArgs);

            m_View.SetConsignorControl(m_ConsignorPartyPresenter.View);

            m_OptionalisableControls.Add(m_ConsignorPartyPresenter);
            m_OptionalisableControls.Add(m_ConsigneePartyPresenter);
            // Rebinds both presenters to the current item, which may not be Items[0] if a
            // different row is already selected.
            RefreshPartyBindingSource();
        }

        /// <summary>
        /// Sets the procedure codes presenter up against the view object and places both the
        /// presenter's view and the CPC procedure code list into the item view.
        /// </summary>
        private void SetupProcedureCodes()
        {
            m_ProcedureCodesPresenter.SetupPresenter(m_ViewObject);
            m_View.SetProcedureCodesControl(m_ProcedureCodesPresenter.View);
            m_View.SetProcedureCodesListControl(m_ExpandingCpcProcedureCodesListPresenter.View);
            m_OptionalisableControls.Add(m_ProcedureCodesPresenter);
        }

        /// <summary>
        /// Same pattern for commodity codes and the commodity additional codes list.
        /// </summary>
        private void SetupCommodityCodes()
        {
            m_CommodityCodesPresenter.SetupPresenter(m_ViewObject);
            m_View.SetCommodityCodesControl(m_CommodityCodesPresenter.View);
            m_View.SetCommodityAdditionalCodesListControl(m_ExpandingCommodityAdditionalCodesListPresenter.View);
            m_OptionalisableControls.Add(m_CommodityCodesPresenter);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Most commands are created from handlers here, but several are the command objects of
        /// behaviours and managers, so the view invokes those directly.
        /// </summary>
        public ICommand AddItemCommand { get; private set; }
        public ICommand RemoveItemCommand { get; private set; }
        public ICommand ToggleCpcProcedureCodesCommand { get; private set; }
        public ICommand ToggleCommodityCodesListCommand { get; private set; }
        public ICommand CopyItemCommand { get; private set; }
        public ICommand LookupDispatchCountryCommand { get; private set; }
        public ICommand LookupDestinationCountryCommand { get; private set; }
        public ICommand LookupCountryOfOriginCommand { get; private set; }
        public ICommand ImportWorksheetIntoDeclarationItemCommand { get; private set; }
        /// <summary>
        /// Unlike the other commands, this one and ValidateCommand have public setters, so a caller
        /// can replace what CreateCommands assigned.
        /// </summary>
        public ICommand ViewItemTransitionalDataCommand { get; set; }
        public ICommand ValidateCommand { get; set; }
        public ICommand CdsDeclarationItemFavouriteCommand { get; private set; }

        /// <summary>
        /// Only four commands use local handlers: add, remove, import worksheet and view
        /// transitional data. The rest reuse commands owned by the injected or resolved components.
        /// </summary>
        private void CreateCommands()
        {
            AddItemCommand = m_CommandFactory.CreateDelegateCommand<object>(AddItemCommandHandler);
            RemoveItemCommand = m_CommandFactory.CreateDelegateCommand<CdsDeclarationItemViewObject>(RemoveItemCommandHandler);
            CopyItemCommand = m_CdsDeclarationItemReplicationManager.CopyItemCommand;
            ToggleCpcProcedureCodesCommand = m_CpcCodesListBehaviour.ToggleExpandingListCommand;
            ToggleCommodityCodesListCommand = m_CommodityCodesListBehaviour.ToggleExpandingListCommand;
            LookupDispatchCountryCommand = m_DispatchCountryLookupBehaviour.LookupCommand;
            LookupDestinationCountryCommand = m_DestinationCountryLookupBehaviour.LookupCommand;
            ImportWorksheetIntoDeclarationItemCommand = m_CommandFactory.CreateDelegateCommand<object>(ImportWorksheetIntoDeclarationItemCommandHandler);
            ViewItemTransitionalDataCommand = m_CommandFactory.CreateDelegateCommand<object>(ViewItemTransitionalDataCommandHandler);
            ValidateCommand = m_DocumentSelectionValidationHandler.ValidateCommodityMeasureCommand;
            CdsDeclarationItemFavouriteCommand = m_ItemFavouritesLookupManger.CdsDeclarationItemFavouritelookupCommand;
            LookupCountryOfOriginCommand = m_CountryOfOriginLookupBehaviour.LookupCommand;
        }

        /// <summary>
        /// Publishes only the declaration's unique id, so a subscriber can tell which open
        /// declaration asked. The parameter is unused.
        /// </summary>
        private void ViewItemTransitionalDataCommandHandler(object obj)
        {
            m_EventAggregator
                .GetEvent<ShowTransitionalDeclarationItemEvent>()
                .Publish(m_ViewObject.UniqueViewObjectId);
        }

        /// <summary>
        /// Uses the same event-aggregator pattern as the transitional data handler, with the import
        /// worksheet event.
        /// </summary>
        private void ImportWorksheetIntoDeclarationItemCommandHandler(object obj)
        {
            m_EventAggregator
                .GetEvent<ImportWorksheetIntoDeclarationItemEvent>()
                .Publish(m_ViewObject.UniqueViewObjectId);
        }

        /// <summary>
        /// Adding stops if the view fails validation or the item limit is reached. Only then is the
        /// item created.
        /// </summary>
        private void AddItemCommandHandler(object obj)
        {
            if (!m_View.Validate()) return;
            if (!ValidateNumberOfItems(m_ViewObject)) return;
            DoAddItem();
        }

        /// <summary>
        /// Reads the "MaxCdsDeclarationItems" client setting on every call. A value that is not an
        /// integer throws InvalidOperationException instead of allowing or blocking the add. For
        /// example, with a maximum of 5, four items pass (the new one becomes the fifth) and five
        /// items trigger the alert and return false.
        /// </summary>
        private bool ValidateNumberOfItems(CdsDeclarationViewObject declarationViewObject)
        {
            var maxCdsDeclarationItemsKey = m_SequoiaEntityLookupService
                .GetSingleLookup<IDistributedClientSettingLookup>("Key = 'MaxCdsDeclarationItems'");
            int maxCdsDeclarationItems;
            if (!int.TryParse(maxCdsDeclarationItemsKey.Value, out maxCdsDeclarationItems))
            {
                throw new System.InvalidOperationException(string.Format("Unable to parse {0} to {1}", maxCdsDeclarationItemsKey.Value, typeof(int)));
            }
            if (declarationViewObject.Items.Count < maxCdsDeclarationItems) { return true; }
            AlertTooManyItems(maxCdsDeclarationItems);
            return false;
        }

        /// <summary>
        /// Shows a warning dialog that includes the limit in its text, e.g. "Maximum limit of 5
        /// items has been reached".
        /// </summary>
        private void AlertTooManyItems(int maxNumberOfItems)
        {
            m_MessageBoxService.Alert(
                Resources.DeclaratonItemMaximumLimitReachedCaption,
                Resources.DeclaratonItemMaximumLimitReachedInstruction,
                "Maximum limit of " + maxNumberOfItems + " items has been reached",
                DialogIcon.Warning);
        }

        /// <summary>
        /// Validates the view again but ignores the result. The new item gets fresh consignee and
        /// consignor parties, so the party presenters have something to bind to, and it inherits
        /// the invoice currency. It does not check the item limit, so the call from
        /// RemoveItemCommandHandler bypasses it.
        /// </summary>
        private void DoAddItem()
        {
            m_View.Validate();
            var item = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();
            item.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            item.Consignor = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            item.ItemPriceCurrency = m_ViewObject.InvoiceCurrency;
            // With a movement reference number, the new number is the highest existing number plus
            // one: items 1, 2 and 5 give 6, and DefaultIfEmpty makes an empty list give 1. Without
            // one, it is the count plus one, so three items give 4.
            item.ItemNumber = !string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber) ? m_ViewObject.Items.Select(x => x.ItemNumber).DefaultIfEmpty().Max() + 1 : m_ViewObject.Items.Count + 1;
            m_ViewObject.AddNewDeclarationItem(item, false);
        }

        /// <summary>
        /// A null argument or a "No" answer leaves the items unchanged.
        /// </summary>
        private void RemoveItemCommandHandler(CdsDeclarationItemViewObject viewObjectToRemove)
        {
            if (viewObjectToRemove == null) return;

            var deleteResult = m_MessageBoxService.PromptDelete("this Item");
            if (deleteResult == PromptDeleteResult.No) return;
            
            m_ViewObject.RemoveItem(viewObjectToRemove);
            // Renumbers only when there is no movement reference number. Removing item 2 of items
            // 1, 2 and 3 leaves items numbered 1 and 2. With a reference number, the existing
            // numbers are kept, gaps included.
            if (string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                for (var i = 0; i < m_ViewObject.Items.Count; i++)
                {
                    m_ViewObject.Items[i].ItemNumber = i + 1;
                }
            }
            // Removing the last item immediately creates a new empty one, so this command never
            // leaves the declaration without items.
            if (!m_ViewObject.Items.Any())
            {
                DoAddItem();
            }
        }

        #endregion

        #region Teardown

        /// <summary>
        /// Requires SetupPresenter to have run, because m_ViewObject is dereferenced on the first
        /// line. The item change handler is detached before the view and sub-presenters are torn
        /// down. The key press handler is detached last.
        /// </summary>
        public void TearDown()
        {
            m_ViewObject.DeclarationItemsBindingSource.CurrentChanged -= OnBindingSourceItemChanged;

            m_View.Teardown();

            m_ProcedureCodesPresenter?.TearDown();
            m_ExpandingItemListPresenter?.TearDown();
            m_CommodityCodesPresenter?.TearDown();
            m_ExpandingCommodityAdditionalCodesListPresenter?.TearDown();
            m_ExpandingCpcProcedureCodesListPresenter?.TearDown();
            m_PackageListController?.TearDown();
            m_PreviousDocumentListController?.TearDown();
            m_ContainerListController?.TearDown();
            m_DocumentCertificateAuthorisationListController?.TearDown();
            m_FiscalReferenceListController?.TearDown();
            m_SupplyChainActorListController?.TearDown();
            m_AdditionalInformationListController?.TearDown();
            m_DeclarationCurrencyManager?.TearDown();
            // Unlike its neighbours, this call and the favourites manager call below are made
            // without the null-conditional operator.
            m_CdsDeclarationItemPriceManager.TearDown();
            m_DocumentSelectionValidationHandler?.TearDown();
            m_ItemFavouritesLookupManger.TearDown();
            if (m_KeyPressManager != null) m_KeyPressManager.KeyPress -= KeysPressedEventHandler;
        }

        #endregion

        /// <summary>
        /// The children are toggled first, then the item view itself. Before SetupPresenter the
        /// list is empty, so only the view changes. If the declaration had no items at setup, the
        /// party controls are not included.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            foreach (var control in m_OptionalisableControls)
            {
                control.ToggleReadOnlyState(isEditable);
            }
            m_View.ToggleReadOnlyState(isEditable);
        }

        /// <summary>
        /// Delegates entirely to the view, which prepares its controls for template editing.
        /// </summary>
        public void SetupTemplate()
        {
            m_View.SetupTemplateControls();
        }
    }
}
