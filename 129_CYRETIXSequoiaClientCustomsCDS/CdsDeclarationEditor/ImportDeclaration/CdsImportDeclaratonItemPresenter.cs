/*
 * Drives the item tab of an import customs declaration editor by wiring one view, many
 * sub-presenters, grid list controllers, lookup behaviours and managers to a single shared
 * CdsDeclarationViewObject. The constructor resolves collaborators and builds the commands.
 * SetupPresenter must then be called once with the declaration; it binds every collaborator,
 * builds the party, grid, procedure code and commodity code controls, and subscribes to item
 * selection and key press events. Controls gathered during setup are later switched together by
 * SetOptionalDataElements and ToggleReadOnlyState. The item commands add, remove and renumber
 * declaration items, and TearDown releases collaborators and unsubscribes the events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
	/// <summary>
	/// Presenter for the declaration item area that keeps no item data of its own: everything is
	/// read and written through m_ViewObject and the current row of its
	/// DeclarationItemsBindingSource.
	/// </summary>
	public class CdsImportDeclaratonItemPresenter : ICdsImportFullSupplementaryDeclarationItemPresenter
	{
		private readonly IDelegateCommandFactory m_CommandFactory;
		private readonly ICdsImportDeclarationItemView m_View;
		private readonly IMessageBoxService m_MessageBoxService;
		/// <summary>
		/// Three expanding list presenters are resolved by name in the constructor and configured
		/// in SetupPresenter. The summary one supplies the item summary control, and the other two
		/// are shown and hidden by the commodity code and procedure code toggle behaviours.
		/// </summary>
		private readonly IExpandingItemListPresenter m_ExpandingItemListPresenter;
		private readonly IExpandingItemListPresenter m_ExpandingCommodityAdditionalCodesListPresenter;
		private readonly IExpandingItemListPresenter m_ExpandingCpcProcedureCodesListPresenter;
		/// <summary>
		/// Null until SetupPresenter runs. Every setup step and handler after that reads the
		/// declaration through it, and TearDown checks it before unsubscribing.
		/// </summary>
		private CdsDeclarationViewObject m_ViewObject;
		private readonly IPartyPresenterFactory m_PartyPresenterFactory;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		/// <summary>
		/// Nine typed grid controllers come from one list factory. Their Setup call, view placement
		/// and key letter are all done in SetupLists.
		/// </summary>
		private readonly IExpandableItemListControllerPresenter<ICdsPreviousDocument> m_PreviousDocumentListController;
		private readonly IExpandableItemListControllerPresenter<ICdsContainer> m_ContainerListController;
		private readonly IExpandableItemListControllerPresenter<ICdsFiscalReference> m_FiscalReferenceListController;
		private readonly IExpandableItemListControllerPresenter<ICdsSupplyChainActor> m_SupplyChainActorListController;
		private readonly IExpandableItemListControllerPresenter<ICdsAdditionsDeductions> m_AdditionsAndDeductionsListController;
		private readonly IExpandableItemListControllerPresenter<ICdsPackage> m_PackageListController;
		private readonly IExpandableItemListControllerPresenter<ICdsDocumentCertificateAuthorisationReference> m_DocumentCertificateAuthorisationListController;
		private readonly IExpandableItemListControllerPresenter<ICdsAdditionalInformation> m_AdditionalInformationListController;
		private readonly IExpandableItemListControllerPresenter<ICdsTaxline> m_TaxlineListController;
		/// <summary>
		/// The three party presenters are created only in SetupParties. They stay null when the
		/// declaration had no items at setup time, which RefreshPartyBindingSource checks for.
		/// </summary>
		private IPartyPresenter m_ExporterPartyPresenter;
		private IPartyPresenter m_SellerPartyPresenter;
		private IPartyPresenter m_BuyerPartyPresenter;
		private readonly ICdsProcedureCodesPresenter m_ProcedureCodesPresenter;
		private readonly ICommodityCodesPresenter m_CommodityCodesPresenter;
		private readonly ICdsPartyLookupManager m_PartyLookupManager;
		private readonly IKeyPressManager m_KeyPressManager;
		/// <summary>
		/// Lookup behaviours are bound to the view object in SetupPresenter. Their LookupCommand or
		/// LookupAction is exposed as a command or handed to a grid.
		/// </summary>
		private readonly ILookupBehaviour<CdsDeclarationViewObject> m_PreferenceCodeLookupBehaviour;
		private readonly IToggleExpandingListBehaviour m_CommodityCodesListBehaviour;
		private readonly IToggleExpandingListBehaviour m_CpcCodesListBehaviour;
		private readonly ILookupBehaviour<CdsDeclarationViewObject> m_CountryOfPreferentialOriginLookupBehaviour;
		private readonly ILookupBehaviour<CdsDeclarationViewObject> m_CountryOfOriginLookupBehaviour;
		private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DispatchCountryLookupBehaviour;
		private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DestinationCountryLookupBehaviour;
		private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_DocumentCertificateAuthorisationBehaviour;
		private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AiStatementCodeLookupBehaviour;
		private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AdditionsDeductionsLookupBehaviour;
		private readonly IEventAggregator m_EventAggregator;
		private readonly IDocumentSelectionValidationHandler m_DocumentSelectionValidationHandler;
		private readonly ICdsDeclarationItemDocumentCertificateCopierBehaviour m_CdsDeclarationItemDocumentCertificateCopierBehaviour;
		private readonly ICdsDeclarationItemReplicationManager m_ItemReplicationManager;
		private readonly ICdsDeclarationWarehouseDefaultProcedureCodeManager m_CdsDeclarationWarehouseDefaultProcedureCodeManager;
		private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
		private readonly ICdsDeclarationItemFavouritesLookupManger m_CdsDeclarationItemFavouritesLookupManger;
		private readonly ICdsDeclarationItemPriceManager m_CdsDeclarationItemPriceManager;
		private readonly ICdsAdditionalInformationAddFromCrmBehaviour m_AdditionalInformationAddFromCrmBehaviour;
		private readonly ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour m_DocumentsAndCertificatesAddFromCrmBehaviour;
		private readonly IAddAccountToCrm m_AddAccountToCrm;
		/// <summary>
		/// Created in SetupPresenter rather than the constructor because it needs the view object.
		/// SetupParties and SetupLists use it to build captions and, for some grids, builder names.
		/// </summary>
		private IToggleCdsDeclarationLabelsController m_CdsDeclarationLabelsController;

		public object View => m_View;
		/// <summary>
		/// Each command is assigned once in CreateCommands. Several are taken straight from a
		/// behaviour or manager, so running them executes that collaborator's logic rather than
		/// code in this class.
		/// </summary>
		public ICommand AddItemCommand { get; private set; }
		public ICommand RemoveItemCommand { get; private set; }
		public ICommand ToggleCpcProcedureCodesCommand { get; private set; }
		public ICommand ToggleCommodityCodesListCommand { get; private set; }
		public ICommand CopyItemCommand { get; private set; }
		public ICommand LookupPreferenceCommand { get; private set; }
		public ICommand LookupCountryOfPreferentialOriginCommand { get; private set; }
		public ICommand LookupCountryOfOriginCommand { get; set; }
		public ICommand LookupDispatchCountryCommand { get; set; }
		public ICommand ValidateCommand { get; private set; }
		public ICommand ImportWorksheetIntoDeclarationItemCommand { get; set; }
		public ICommand CdsDeclarationItemFavouriteCommand { get; private set; }
		public ICommand ViewItemTransitionalDataCommand { get; set; }
		public ICommand LookupDestinationCountryCommand { get; set; }

		/// <summary>
		/// Every sub-presenter and list controller that supports optional and read-only toggling.
		/// It is filled by SetupParties, SetupLists, SetupProcedureCodes and SetupCommodityCodes in
		/// that order, and stays empty until SetupPresenter runs.
		/// </summary>
		private readonly IList<ICdsToggleableControl> m_OptionalisableControls = new List<ICdsToggleableControl>();

		/// <summary>
		/// Maps a key letter to the grid it expands when pressed with Alt on the item tab.
		/// SetupLists adds nine entries, and Dictionary.Add throws on a duplicate key, so the lists
		/// can be set up only once per instance.
		/// </summary>
		private readonly IDictionary<char, IExpandableListControllerView> m_ExpandableControllers = new Dictionary<char, IExpandableListControllerView>();

		/// <summary>
		/// Stores injected collaborators and resolves the rest by name. The lookup behaviours are
		/// picked by string keys, and each country field uses its own key: the country lookup name
		/// plus an item-level suffix naming the field.
		/// </summary>
		public CdsImportDeclaratonItemPresenter(
		    IUnityContainer unityContainer,
			IDelegateCommandFactory commandFactory,
			ICdsImportDeclarationItemView view,
			IMessageBoxService messageBoxService,
			IPartyPresenterFactory partyPresenterFactory,
			IDomainEntitiesProvider domainEntitiesProvider,
		    ICdsProcedureCodesPresenter procedureCodesPresenter,
		    ICommodityCodesPresenter commodityCodesPresenter,
		    ICdsPartyLookupManager partyLookupManager,
		    ILookupBehaviourFactory<CdsDeclarationViewObject> lookupBehaviourFactory,
		    IKeyPressManager keyPressManager,
		    IEventAggregator eventAggregator,
		    IDocumentSelectionValidationHandler documentSelectionValidationHandler,	
		    ICdsDeclarationItemDocumentCertificateCopierBehaviour cdsDeclarationItemDocumentCertificateCopierBehaviour,
            ICdsDeclarationItemReplicationManager itemReplicationManager,
            ICdsDeclarationWarehouseDefaultProcedureCodeManager cdsDeclarationWarehouseDefaultProcedureCodeManager,
            ISequoiaEntityLookupService sequoiaEntityLookupService,
            ICdsDeclarationItemFavouritesLookupManger cdsDeclarationItemFavouritesLookupManger,
            ICdsDeclarationItemPriceManager cdsDeclarationItemPriceManager,
            ICdsAdditionalInformationAddFromCrmBehaviour additionalInformationAddFromCrmBehaviour,
            ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour documentsAndCertificatesAddFromCrmBehaviour,
            IAddAccountToCrm addAccountToCrm)
		{
			m_CommandFactory = commandFactory;
			m_View = view;
			m_MessageBoxService = messageBoxService;
			// The three grid lookup behaviours resolved here are passed as CustomLookupAction in
			// the list arguments built by SetupLists, so lookups in those grids go through them.
			m_DocumentCertificateAuthorisationBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsDocumentCertificateAuthorisationReference");
			m_AiStatementCodeLookupBehaviour = lookupBehaviourFactory.ResolveGrid($"{"ICdsAdditionalInformation"}-Item");
		    m_AdditionsDeductionsLookupBehaviour = lookupBehaviourFactory.ResolveGrid($"{"ICdsAdditionsDeductions"}-Item");
			m_PreferenceCodeLookupBehaviour = lookupBehaviourFactory.Resolve("ICdsPreferenceLookup");
		    m_CountryOfPreferentialOriginLookupBehaviour = lookupBehaviourFactory.Resolve($"{"ICountryLookup"}-ItemCountryOfPreferentialOrigin");
		    m_CountryOfOriginLookupBehaviour = lookupBehaviourFactory.Resolve($"{"ICountryLookup"}-ItemCountryOfOrigin");
		    m_DispatchCountryLookupBehaviour = lookupBehaviourFactory.Resolve($"{"ICountryLookup"}-ItemDispatchCountry");
		    m_DestinationCountryLookupBehaviour = lookupBehaviourFactory.Resolve($"{"ICountryLookup"}-ItemDestinationCountry");
		    m_ExpandingItemListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://declarationItemsSummary");
		    m_ExpandingCommodityAdditionalCodesListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://commodityAdditionalCodes");
		    m_ExpandingCpcProcedureCodesListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://procedureCodes");
		    m_CommodityCodesListBehaviour = unityContainer.Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/commodityCodesList");
		    m_CpcCodesListBehaviour = unityContainer.Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/cpcCodesList");
		    m_PartyPresenterFactory = partyPresenterFactory;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		    // The list factory is used only here and is not kept, because all nine controllers it
		    // produces are stored in fields.
		    var gridListFactory = unityContainer.Resolve<IExpandableListFactory>("listFactory://CdsDeclaration");
		    m_PreviousDocumentListController = gridListFactory.ResolveItemList<ICdsPreviousDocument>();
		    m_ContainerListController = gridListFactory.ResolveItemList<ICdsContainer>();
		    m_FiscalReferenceListController = gridListFactory.ResolveItemList<ICdsFiscalReference>();
		    m_SupplyChainActorListController = gridListFactory.ResolveItemList<ICdsSupplyChainActor>();
		    m_AdditionsAndDeductionsListController = gridListFactory.ResolveItemList<ICdsAdditionsDeductions>();
		    m_PackageListController = gridListFactory.ResolveItemList<ICdsPackage>();
		    m_DocumentCertificateAuthorisationListController = gridListFactory.ResolveItemList<ICdsDocumentCertificateAuthorisationReference>();
		    m_AdditionalInformationListController = gridListFactory.ResolveItemList<ICdsAdditionalInformation>();
		    m_TaxlineListController = gridListFactory.ResolveItemList<ICdsTaxline>();
			m_ProcedureCodesPresenter = procedureCodesPresenter;
			m_CommodityCodesPresenter = commodityCodesPresenter;
			m_PartyLookupManager = partyLookupManager;
			m_KeyPressManager = keyPressManager;
			m_EventAggregator = eventAggregator;
			m_DocumentSelectionValidationHandler = documentSelectionValidationHandler;
			m_CdsDeclarationItemDocumentCertificateCopierBehaviour = cdsDeclarationItemDocumentCertificateCopierBehaviour;
		    m_ItemReplicationManager = itemReplicationManager;
		    m_CdsDeclarationWarehouseDefaultProcedureCodeManager = cdsDeclarationWarehouseDefaultProcedureCodeManager;
		    m_SequoiaEntityLookupService = sequoiaEntityLookupService;
		    m_CdsDeclarationItemFavouritesLookupManger = cdsDeclarationItemFavouritesLookupManger;
		    m_CdsDeclarationItemPriceManager = cdsDeclarationItemPriceManager;
		    m_AdditionalInformationAddFromCrmBehaviour = additionalInformationAddFromCrmBehaviour;
		    m_DocumentsAndCertificatesAddFromCrmBehaviour = documentsAndCertificatesAddFromCrmBehaviour;
		    m_AddAccountToCrm = addAccountToCrm;
		    // Must stay last. CreateCommands reads the lookup behaviours, toggle behaviours and
		    // managers assigned above, and running it earlier would dereference fields that are
		    // still null.
		    CreateCommands();
		}

		/// <summary>
		/// Binds everything to the given declaration and builds the tab. The order matters: the
		/// view object is stored first because every later step reads it. The labels controller is
		/// created before SetupParties and SetupLists use it. The event handlers are attached only
		/// after the party presenters exist. A second call would register the same key letters
		/// again and throw.
		/// </summary>
		public void SetupPresenter(CdsDeclarationViewObject viewObject)
		{
			m_ViewObject = viewObject;
			m_View.SetPresenter(this);
			m_View.SetDataSource(viewObject);
		    m_PreferenceCodeLookupBehaviour.SetViewObject(viewObject);
		    m_CountryOfPreferentialOriginLookupBehaviour.SetViewObject(viewObject);
		    m_CountryOfOriginLookupBehaviour.SetViewObject(viewObject);
		    m_DispatchCountryLookupBehaviour.SetViewObject(viewObject);
		    m_DestinationCountryLookupBehaviour.SetViewObject(viewObject);
            m_ItemReplicationManager.SetupManager(m_ViewObject, m_View);
			// Each expanding list presenter gets its grid builder name and the shared view object.
			// The toggle behaviours below are then given the commodity and procedure code list
			// presenters they show and hide.
			m_ExpandingItemListPresenter.Setup("grid://importItemSelectionGrid", m_ViewObject, 200);
			m_ExpandingCommodityAdditionalCodesListPresenter.Setup("grid://commodityAddCodeGrid", m_ViewObject, 200); 
			m_ExpandingCpcProcedureCodesListPresenter.Setup("grid://procedureCodeGrid", m_ViewObject, 200);
			m_CommodityCodesListBehaviour.Setup(m_View, viewObject, m_ExpandingCommodityAdditionalCodesListPresenter);
			m_CpcCodesListBehaviour.Setup(m_View, viewObject, m_ExpandingCpcProcedureCodesListPresenter);
		    m_AiStatementCodeLookupBehaviour.SetViewObject(viewObject);
		    m_DocumentCertificateAuthorisationBehaviour.SetViewObject(m_ViewObject);
		    m_AdditionsDeductionsLookupBehaviour.SetViewObject(viewObject);
		    // Additional information added from CRM is set up for item level, the same scope as
		    // the item-level statement code lookup used by the additional information grid.
		    m_AdditionalInformationAddFromCrmBehaviour.Setup(viewObject, DeclarationLevelEnum.ItemLevel);
            m_DocumentsAndCertificatesAddFromCrmBehaviour.Setup(m_ViewObject);
		    // The summary grid is placed in the view here; the other grids are placed by
		    // SetupLists and the code setup methods.
		    m_View.SetItemSummaryControl(m_ExpandingItemListPresenter.View);
            m_CdsDeclarationItemDocumentCertificateCopierBehaviour.Setup(viewObject);
            m_CdsDeclarationLabelsController = new ToggleCdsDeclarationLabelsController(viewObject);
            // SetupParties must run before the CurrentChanged subscription below, because the
            // refresh it triggers rebinds the party presenters it creates.
            SetupParties();
			SetupLists();
			SetupProcedureCodes();
			SetupCommodityCodes();
			m_DocumentSelectionValidationHandler.Setup(viewObject);
		    m_CdsDeclarationWarehouseDefaultProcedureCodeManager.Manage(viewObject);
		    m_CdsDeclarationItemPriceManager.Manage(viewObject);

			// Rebinding the party controls on each change of the current item keeps exporter,
			// buyer and seller showing the selected item, not the first item used in SetupParties.
			m_ViewObject.DeclarationItemsBindingSource.CurrentChanged += OnBindingSourceItemChanged;
			// Key presses arrive through a separate manager. The handler filters out presses for
			// other tabs or other declarations.
			m_KeyPressManager.KeyPress += KeysPressedEventHandler;

			if (m_ViewObject.IsTraderDressRehearsal) m_View.ApplyTraderDressRehearsalColourScheme();
		    m_CdsDeclarationItemFavouritesLookupManger.Setup(viewObject);

		    // When the declaration uses data element names as labels, the view captions are
		    // replaced with them. The same flag also chose some grid builder names in SetupLists.
		    if (m_ViewObject.UseDataElementLabelName)
		    {
		        m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
		    }
		}

		/// <summary>
		/// Only Alt key presses on the item tab of this declaration count. The pressed key is
		/// looked up in m_ExpandableControllers, so Alt+P toggles the packages grid and an unmapped
		/// letter does nothing.
		/// </summary>
		private void KeysPressedEventHandler(object sender, KeyPressedEventArgs e)
		{
			if (e.FocusedTab != FocusedTab.Item || !e.AltKey) return;
			// Presses carry the id of the declaration they belong to, and those for another
			// declaration are ignored.
			if (e.UniqueDeclarationId != m_ViewObject.UniqueViewObjectId) return;
			IExpandableListControllerView foundController;
			if (m_ExpandableControllers.TryGetValue(e.PressedKey, out foundController))
			{
				foundController.ToggleExpandingList();
			}
		}

		/// <summary>
		/// Configures nine item-level grids in the same pattern: set up the controller with its
		/// arguments, place its view in the item view, and register an Alt key letter. Each Tag
		/// string is also passed to the caption call, and SetOptionalDataElements compares it with
		/// data element numbers, so the two must stay equal. RowBindingSourcePropertyName always
		/// points at the item binding source, so each grid follows the current item.
		/// </summary>
		private void SetupLists()
		{
			// Previous documents are capped at 99 rows, as are all the grids here except
			// containers.
			m_PreviousDocumentListController.Setup(new ExpandableItemListArgs
			{
				Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemPreviousDocumentsGridCaption, "2/1"),
				EntityFriendlyName = Resources.PreviousDocumentEntityFriendlyName,
				GridBuilderName = "grid://previousDocumentGrid",
				MaximumNumberOfItems = 99,
				ModuleName = Resources.ModuleName,
				NameOfDomainObjectListToManage = "PreviousDocuments",
				NameOfPropertyToManage = "PreviousDocuments",
				RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
				Tag = "2/1",
				ViewObject = m_ViewObject
			});
			m_View.SetPreviousDocumentListControl(m_PreviousDocumentListController.View);
			m_ExpandableControllers.Add('V', m_PreviousDocumentListController.View);

			// Containers are the only list here allowed up to 9999 rows.
			m_ContainerListController.Setup(new ExpandableItemListArgs
			{
				Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemContainersGridCaption, "7/10"),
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
			m_ExpandableControllers.Add('O', m_ContainerListController.View);

			m_FiscalReferenceListController.Setup(new ExpandableItemListArgs
			{
				Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemFiscalReferencesGridCaption, "3/40"),
				EntityFriendlyName = Resources.AdditionalFiscalReferenceEntityFriendlyName,
				GridBuilderName = "grid://fiscalReferenceGrid",
				MaximumNumberOfItems = 99,
				ModuleName = Resources.ModuleName,
				NameOfDomainObjectListToManage = "FiscalReferences",
				NameOfPropertyToManage = "FiscalReferences",
				RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
				Tag = "3/40",
				ViewObject = m_ViewObject
			});
			m_View.SetFiscalReferenceListControl(m_FiscalReferenceListController.View);
			m_ExpandableControllers.Add('F', m_FiscalReferenceListController.View);

			m_SupplyChainActorListController.Setup(new ExpandableItemListArgs
			{
				Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemSupplyChainActorsGridCaption, "3/37"),
				EntityFriendlyName = Resources.AdditionalSupplyChainActorEntityFriendlyName,
				GridBuilderName = "grid://supplyChainActorGrid",
				MaximumNumberOfItems = 99,
				ModuleName = Resources.ModuleName,
				NameOfDomainObjectListToManage = "SupplyChainActors",
				NameOfPropertyToManage = "SupplyChainActors",
				RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
				Tag = "3/37",
				ViewObject = m_ViewObject
			});
			m_View.SetSupplyChainActorListControl(m_SupplyChainActorListController.View);
			m_ExpandableControllers.Add('T', m_SupplyChainActorListController.View);

			// Built as a variable so CustomLookupAction can be set. It routes the grid's lookup to
			// the additions and deductions behaviour resolved in the constructor.
			var additionsAndDeductionsArgs = new ExpandableItemListArgs
			{
				Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemAdditionsAndDeductionsGridCaption, "4/9"),
				EntityFriendlyName = Resources.AdditionDeductionEntityFriendlyName,
				GridBuilderName = "grid://additionsAndDeductionsGridBuilder",
				MaximumNumberOfItems = 99,
				ModuleName = Resources.ModuleName,
				NameOfDomainObjectListToManage = "AdditionsAndDeductions",
				NameOfPropertyToManage = "AdditionsAndDeductions",
				RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
				Tag = "4/9",
				ViewObject = m_ViewObject,
				CustomLookupAction = m_AdditionsDeductionsLookupBehaviour.LookupAction
			};
			m_AdditionsAndDeductionsListController.Setup(additionsAndDeductionsArgs);
			m_View.SetAdditionsAndDeductionsListControl(m_AdditionsAndDeductionsListController.View);
			m_ExpandableControllers.Add('A', m_AdditionsAndDeductionsListController.View);

			// The packages grid builder name, like those of the document and tax line grids, goes
			// through SetGridBuilderName with the data element label flag, so the builder can
			// differ when data element labels are in use.
			m_PackageListController.Setup(new ExpandableItemListArgs
			{
				Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemPackagesGridCaption, "6/10"),
				EntityFriendlyName = Resources.PackageEntityFriendlyName,
				GridBuilderName = m_CdsDeclarationLabelsController.SetGridBuilderName("grid://importDeclarationPackagesGridBuilder", m_ViewObject.UseDataElementLabelName),
				MaximumNumberOfItems = 99,
				ModuleName = Resources.ModuleName,
				NameOfDomainObjectListToManage = "Packages",
				NameOfPropertyToManage = "Packages",
				RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
				Tag = "6/10",
				ViewObject = m_ViewObject
			});
			m_View.SetPackagesListControl(m_PackageListController.View);
			m_ExpandableControllers.Add('P', m_PackageListController.View);

			// Documents, certificates and authorisations get a context menu entry that applies a
			// row to all items and an Add From CRM entry. A toolbar button runs the same CRM
			// command as that menu entry.
			var documentCertificateAuthorisationArgs = new ExpandableItemListArgs
			{
				Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.DocumentsCertificatesAndAuthorisationsGridCaption, "2/3"),
				EntityFriendlyName = Resources.DocumentsCertificatesAndAuthorisationsEntityFriendlyName,
				GridBuilderName = m_CdsDeclarationLabelsController.SetGridBuilderName("grid://documentCertificateAuthorisationReferenceGridBuilder", m_ViewObject.UseDataElementLabelName),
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
					new ContextMenuButtonItemsArgs(30, Resources.ApplyToAllItemsContextMenuCaption, Resources.Copy, m_CdsDeclarationItemDocumentCertificateCopierBehaviour.CopyDocumentCertificateCommand),
					new ContextMenuButtonItemsArgs(40, "Add From CRM", Resources.AddFromCrm, m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand)
				},
				ExpandableItemToobarButtonArgs = new List<ExpandableItemGridToolbarButtonArgs>
				{
					new ExpandableItemGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 30, m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand)
				}
			};
			m_DocumentCertificateAuthorisationListController.Setup(documentCertificateAuthorisationArgs);
			m_View.SetDocumentsCertificatesAndAuthorisationsListControl(m_DocumentCertificateAuthorisationListController.View);
			m_ExpandableControllers.Add('C', m_DocumentCertificateAuthorisationListController.View);

			// The managed property name is AdditionalInformationList while the domain list is
			// AdditionalInformation. In every other grid here the two names match, so keep both if
			// either side is renamed.
			var additionalInformationArgs = new ExpandableItemListArgs
			{
				Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AdditionalInformationGridCaption, "2/2"),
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
					new ExpandableItemGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 3, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
				},
				ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsArgs>
				{
					new ContextMenuButtonItemsArgs(10, "Add From CRM", Resources.AddFromCrm, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
				}
			};
			m_AdditionalInformationListController.Setup(additionalInformationArgs);
			m_View.SetAdditionalInformationListControl(m_AdditionalInformationListController.View);
			m_ExpandableControllers.Add('I', m_AdditionalInformationListController.View);

			// Tax lines use the last key letter, X, and, like packages and documents, a
			// label-dependent grid builder name.
			m_TaxlineListController.Setup(new ExpandableItemListArgs
			{
				Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.TaxLinesGridCaption, "4/3"),
				EntityFriendlyName = Resources.TaxlineEntityFriendlyName,
				GridBuilderName = m_CdsDeclarationLabelsController.SetGridBuilderName("grid://taxlineGridBuilder", m_ViewObject.UseDataElementLabelName),
				MaximumNumberOfItems = 99,
				ModuleName = Resources.ModuleName,
				NameOfDomainObjectListToManage = "Taxlines",
				NameOfPropertyToManage = "Taxlines",
				RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
				Tag = "4/3",
				ViewObject = m_ViewObject
			});
			m_View.SetTaxlineListControl(m_TaxlineListController.View);
			m_ExpandableControllers.Add('X', m_TaxlineListController.View);

			// List controllers are registered as toggleable only after all nine are set up. The
			// party, procedure code and commodity code presenters are added by their own setup
			// methods.
			m_OptionalisableControls.Add(m_PreviousDocumentListController);
			m_OptionalisableControls.Add(m_ContainerListController);
			m_OptionalisableControls.Add(m_FiscalReferenceListController);
			m_OptionalisableControls.Add(m_SupplyChainActorListController);
			m_OptionalisableControls.Add(m_AdditionsAndDeductionsListController);
			m_OptionalisableControls.Add(m_PackageListController);
			m_OptionalisableControls.Add(m_DocumentCertificateAuthorisationListController);
			m_OptionalisableControls.Add(m_AdditionalInformationListController);
			m_OptionalisableControls.Add(m_TaxlineListController);
		}

        /// <summary>
        /// Raised by the item binding source whenever its current row changes.
        /// </summary>
        private void OnBindingSourceItemChanged(object sender, EventArgs e)
        {
            RefreshPartyBindingSource();
        }

	    /// <summary>
	    /// Does nothing if the parties were never created, or if the current row is not an item
	    /// view object, as when the binding source has no current row.
	    /// </summary>
	    private void RefreshPartyBindingSource()
	    {
            if (m_ExporterPartyPresenter == null || m_BuyerPartyPresenter == null || m_SellerPartyPresenter == null) return;
            var currentDeclarationItem = m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject;
            if (currentDeclarationItem == null) return;
            m_ExporterPartyPresenter.SetBindingSource(currentDeclarationItem.Exporter);
            m_BuyerPartyPresenter.SetBindingSource(currentDeclarationItem.Buyer);
            m_SellerPartyPresenter.SetBindingSource(currentDeclarationItem.Seller);
	    }

	    /// <summary>
	    /// With no items there is nothing to bind, so the three presenters stay null and the party
	    /// controls are never placed. Otherwise each one is first bound to the first item's party
	    /// and given a caption, its data element tag and a callback that adds the party's account
	    /// to CRM. The same lookup account command is shared by all three.
	    /// </summary>
	    private void SetupParties()
		{
			if (!m_ViewObject.Items.Any()) return;
			m_ExporterPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Items[0].Exporter, m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ExporterPartiesControlCaption,"3/1"), "3/1",false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
			m_ExporterPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

			m_SellerPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Items[0].Seller, m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.SellerPartiesControlCaption,"3/24"), "3/24",false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_SellerPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

			m_BuyerPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Items[0].Buyer, m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.BuyerPartiesControlCaption,"3/26"), "3/26",false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_BuyerPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

			m_View.SetExporterControl(m_ExporterPartyPresenter.View);
			m_View.SetSellerControl(m_SellerPartyPresenter.View);
			m_View.SetBuyerControl(m_BuyerPartyPresenter.View);

			// Registering the parties makes them follow optional and read-only toggling like the
			// grids; with no items they are never registered.
			m_OptionalisableControls.Add(m_ExporterPartyPresenter);
			m_OptionalisableControls.Add(m_SellerPartyPresenter);
			m_OptionalisableControls.Add(m_BuyerPartyPresenter);
		}

		/// <summary>
		/// The procedure codes presenter sets itself up from the view object. Its control and the
		/// expandable procedure code list are placed side by side in the view.
		/// </summary>
		private void SetupProcedureCodes()
		{
			m_ProcedureCodesPresenter.SetupPresenter(m_ViewObject);
			m_View.SetProcedureCodesControl(m_ProcedureCodesPresenter.View);
			m_View.SetProcedureCodesListControl(m_ExpandingCpcProcedureCodesListPresenter.View);
			m_OptionalisableControls.Add(m_ProcedureCodesPresenter);
		}

		/// <summary>
		/// Mirrors SetupProcedureCodes for commodity codes and their additional codes list.
		/// </summary>
		private void SetupCommodityCodes()
		{
			m_CommodityCodesPresenter.SetupPresenter(m_ViewObject);
			m_View.SetCommodityCodesControl(m_CommodityCodesPresenter.View);
			m_View.SetCommodityAdditionalCodesListControl(m_ExpandingCommodityAdditionalCodesListPresenter.View);
			m_OptionalisableControls.Add(m_CommodityCodesPresenter);
		}

		/// <summary>
		/// Each registered control is told whether any given data element number equals its Tag,
		/// and with an empty list every control receives false. For numbers 2/1 and 4/3, the
		/// previous documents and tax line grids receive true and the rest false. The view then
		/// clears its own optional markings before applying the full list, so markings from an
		/// earlier call do not remain.
		/// </summary>
		public void SetOptionalDataElements(IList<ICdsDeclarationDataElement> dataElements)
		{
			foreach (var optionalisableControl in m_OptionalisableControls)
			{
				var dataElement = dataElements.Any(x => x.DataElementNumber == optionalisableControl.Tag);
				optionalisableControl.ToggleOptionalState(dataElement);
			}
			m_View.ResetControlsOptionalState();
			m_View.SetControlsToOptionalState(dataElements.Select(x => x.DataElementNumber).ToList());
		}

		/// <summary>
		/// The binding source and key press subscriptions are removed so these handlers stop
		/// running for a closed declaration. The m_ViewObject check covers a presenter torn down
		/// before SetupPresenter ever ran.
		/// </summary>
		public void TearDown()
		{
			m_View?.Teardown();
			m_PreviousDocumentListController?.TearDown();
			m_ContainerListController?.TearDown();
			m_FiscalReferenceListController?.TearDown();
			m_SupplyChainActorListController?.TearDown();
			m_AdditionsAndDeductionsListController?.TearDown();
			m_PackageListController?.TearDown();
			m_DocumentCertificateAuthorisationListController?.TearDown();
			m_AdditionalInformationListController?.TearDown();
			m_TaxlineListController?.TearDown();
			m_ProcedureCodesPresenter?.TearDown();
			m_ExpandingItemListPresenter?.TearDown();
			m_CommodityCodesPresenter?.TearDown();
			m_ExpandingCommodityAdditionalCodesListPresenter?.TearDown();
            m_ExpandingCpcProcedureCodesListPresenter?.TearDown();
			m_DocumentSelectionValidationHandler?.TearDown();

		    m_CdsDeclarationWarehouseDefaultProcedureCodeManager?.TearDown();
		    m_CdsDeclarationItemFavouritesLookupManger?.TearDown();
		    m_CdsDeclarationItemPriceManager?.TearDown();
            if (m_ViewObject != null) m_ViewObject.DeclarationItemsBindingSource.CurrentChanged -= OnBindingSourceItemChanged;
			if (m_KeyPressManager != null) m_KeyPressManager.KeyPress -= KeysPressedEventHandler;
		}

		/// <summary>
		/// Passes the flag to every registered control and then to the view. Before SetupPresenter
		/// the list is empty, so only the view changes.
		/// </summary>
		public void ToggleReadOnlyState(bool isEditable)
		{
			foreach (var optionalisableControl in m_OptionalisableControls)
			{
				optionalisableControl.ToggleReadOnlyState(isEditable);
			}
			m_View.ToggleReadOnlyState(isEditable);
		}
		/// <summary>
		/// Only the view is changed; no collaborator takes part in template setup.
		/// </summary>
		public void SetupTemplate()
		{
			m_View.SetupTemplateControls();
		}

		/// <summary>
		/// Only the add, remove, worksheet import and transitional data commands are built here.
		/// The rest are taken from behaviours and managers, so swapping one of those collaborators
		/// changes the command the view runs.
		/// </summary>
		private void CreateCommands()
		{
			AddItemCommand = m_CommandFactory.CreateDelegateCommand<object>(AddItemCommandHandler);
			RemoveItemCommand = m_CommandFactory.CreateDelegateCommand<CdsDeclarationItemViewObject>(RemoveItemCommandHandler);
            CopyItemCommand = m_ItemReplicationManager.CopyItemCommand;

			ToggleCpcProcedureCodesCommand = m_CpcCodesListBehaviour.ToggleExpandingListCommand;
			ToggleCommodityCodesListCommand = m_CommodityCodesListBehaviour.ToggleExpandingListCommand;

            LookupPreferenceCommand = m_PreferenceCodeLookupBehaviour.LookupCommand;
            LookupCountryOfPreferentialOriginCommand = m_CountryOfPreferentialOriginLookupBehaviour.LookupCommand;
            LookupCountryOfOriginCommand = m_CountryOfOriginLookupBehaviour.LookupCommand;
            LookupDispatchCountryCommand = m_DispatchCountryLookupBehaviour.LookupCommand;
		    LookupDestinationCountryCommand = m_DestinationCountryLookupBehaviour.LookupCommand;
			
			ImportWorksheetIntoDeclarationItemCommand = m_CommandFactory.CreateDelegateCommand<object>(ImportWorksheetIntoDeclarationItemCommandHandler);
			ViewItemTransitionalDataCommand = m_CommandFactory.CreateDelegateCommand<object>(ViewItemTransitionalDataCommandHandler);
			ValidateCommand = m_DocumentSelectionValidationHandler.ValidateCommodityMeasureCommand;
			CdsDeclarationItemFavouriteCommand = m_CdsDeclarationItemFavouritesLookupManger.CdsDeclarationItemFavouritelookupCommand;
		}

		/// <summary>
		/// Publishes the show-transitional-item event with this declaration's unique id; any
		/// further handling is left to subscribers.
		/// </summary>
		private void ViewItemTransitionalDataCommandHandler(object obj)
		{
			m_EventAggregator.GetEvent<ShowTransitionalDeclarationItemEvent>().Publish(m_ViewObject.UniqueViewObjectId);
		}

		/// <summary>
		/// Publishes the worksheet import event with this declaration's unique id; the import
		/// itself happens in whatever subscribes.
		/// </summary>
		private void ImportWorksheetIntoDeclarationItemCommandHandler(object obj)
		{
			m_EventAggregator.GetEvent<ImportWorksheetIntoDeclarationItemEvent>().Publish(m_ViewObject.UniqueViewObjectId);
		}

		/// <summary>
		/// A null item, meaning nothing is selected, is ignored before any prompt is shown.
		/// </summary>
		private void RemoveItemCommandHandler(CdsDeclarationItemViewObject viewObjectToRemove)
		{
			if (viewObjectToRemove == null) return;
			// Asks for confirmation. A result whose integer value is 906 ends the handler without
			// removing anything; any other result goes on.
			var result = m_MessageBoxService.PromptDelete("this Item");
			if ((int)result == 906) return;
			m_ViewObject.RemoveItem(viewObjectToRemove);
			// Without a movement reference number, items are renumbered from 1 in list order, so
			// removing item 2 of 1, 2, 3 leaves 1, 2. With one, existing numbers are kept and gaps
			// remain.
			if (string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
			{
				for (int i = 0; i < m_ViewObject.Items.Count; i++)
				{
					m_ViewObject.Items[i].ItemNumber = i + 1;
				} 
			}
			// Removing the last item adds a fresh one, so the list is not left empty. DoAddItem
			// numbers it 1 on either branch, because the list is empty.
			if (!m_ViewObject.Items.Any()) DoAddItem();
		}

		private void AddItemCommandHandler(object obj)
		{
			// Stops at once if the view reports a validation failure, before any dialog or limit
			// check.
			if (!m_View.Validate()) return;
		    // For the four listed declaration types, adding a second or later item shows a dialog
		    // first; adding the first item does not.
		    if (new[] {"COJ", "COK", "IMJ", "IMK"}.Contains(m_ViewObject.DeclarationType) && m_ViewObject.Items.Any())
		    {
		        var dialogConfig = new CustomDialogConfig
		        {
		            WindowTitle = Resources.C21DeclarationShouldNotContainMultipleItemsCaption,
                    MainInstruction = Resources.C21DeclarationShouldNotContainMultipleItemsMessage,
                    MessageText = Resources.C21DeclarationShouldNotContainMultipleItemsExplanation,
		            MainIcon = DialogIcon.Information,
                    Buttons = new[]
                        {
                            new CustomDialogButton(0, "Add Item"),
					        new CustomDialogButton(1, "Cancel"),
                        }
		        };

		        var result = m_MessageBoxService.PromptCustom(dialogConfig);
		        // Button 1 is Cancel. Any other result, including Add Item, goes on to the limit
		        // check.
		        if (result == 1) return;
		    }

            // The item limit is checked even after the user confirmed the dialog above.
            if (!ValidateNumberOfItems(m_ViewObject)) return; 
            DoAddItem();
		}

	    /// <summary>
	    /// Reads the MaxCdsDeclarationItems client setting on every call and allows an add only
	    /// while the count is below it. With a limit of 99, 98 items pass, and 99 show the alert
	    /// and return false. A value that is not an integer throws InvalidOperationException
	    /// instead of allowing or refusing the add.
	    /// </summary>
	    private bool ValidateNumberOfItems(CdsDeclarationViewObject declarationViewObject)
	    {
	        var maxItemsLookup = m_SequoiaEntityLookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'MaxCdsDeclarationItems'");
            int maxNumberOfItems;
	        if (!int.TryParse(maxItemsLookup.Value, out maxNumberOfItems)) throw new InvalidOperationException(string.Format("Unable to parse {0} to {1}", maxItemsLookup.Value, typeof(int)));
	        if (declarationViewObject.Items.Count < maxNumberOfItems) return true;
	        AlertTooManyItems(maxNumberOfItems);
	        return false;
	    }

	    /// <summary>
	    /// The message shows the parsed limit, so it matches the value used in the comparison.
	    /// </summary>
	    private void AlertTooManyItems(int maxNumberOfItems)
	    {
	        m_MessageBoxService.Alert(Resources.DeclaratonItemMaximumLimitReachedCaption, Resources.DeclaratonItemMaximumLimitReachedInstruction,
	            string.Format("Maximum limit of {0} items has been reached", maxNumberOfItems),
	            DialogIcon.Warning);
	    }

	    /// <summary>
	    /// Creates the item together with empty exporter, buyer and seller parties, so the party
	    /// presenters have objects to bind when the new item becomes current. The item price
	    /// currency starts as the declaration's invoice currency.
	    /// </summary>
	    private void DoAddItem()
		{
            var declarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            declarationItem.Exporter = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            declarationItem.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            declarationItem.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            declarationItem.ItemPriceCurrency = m_ViewObject.InvoiceCurrency;
		    // With a movement reference number, the new item takes the highest existing number
		    // plus one, so 4 follows items 1 and 3 and does not collide with numbers kept after a
		    // removal. DefaultIfEmpty makes it 1 for an empty list.
		    if (!string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
		    {
		        declarationItem.ItemNumber = m_ViewObject.Items.Select(x => x.ItemNumber).DefaultIfEmpty(0).Max() + 1;
		    }
		    else
		    {
                // Otherwise RemoveItemCommandHandler keeps the numbers contiguous, so the count
                // plus one is the next number: 3 when two items exist.
                declarationItem.ItemNumber = m_ViewObject.Items.Count + 1;
		    }
			
            // Adding goes through the view object; this presenter does not move the binding source
            // position itself.
            m_ViewObject.AddNewDeclarationItem(declarationItem, false);
		}
	}
}
