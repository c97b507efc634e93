/*
 * Drives the item section of a simplified import declaration editor: it binds one declaration view
 * object to the item view, builds the embedded list and lookup controls, and handles adding and
 * removing items. The constructor gets most collaborators from the container by name and then
 * builds the commands. SetupPresenter must run once, with a declaration that already has at least
 * one item, before the view is used. SetupPresenter fills two shared collections: Alt-key hotkeys
 * mapped to expandable lists, and the controls switched by ToggleReadOnlyState. TearDown unhooks
 * the binding-source and key-press subscriptions that SetupPresenter made.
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
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified {
    /// <summary>
    /// One instance serves one declaration view object. SetupPresenter adds entries with
    /// Dictionary.Add, which throws on a duplicate key, so a second SetupPresenter call on the same
    /// instance would fail inside SetupLists.
    /// </summary>
    public class CdsImportSimplifiedDeclarationItemPresenter :
        ICdsImportSimplifiedDeclarationItemPresenter {

        /// <summary>
        /// Returns the injected view typed as object, so callers can host it without knowing the
        /// view interface.
        /// </summary>
        public object View {
            get { return m_View; }
        }

        /// <summary>
        /// All command properties are assigned once in CreateCommands. AddItemCommand and
        /// RemoveItemCommand wrap handlers in this class; the others pass on commands owned by
        /// collaborators.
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
        public ICommand LookupItemPriceCurrencyCommand { get; private set; }
        public ICommand LookupDestinationCountryCommand { get; set; }
        public ICommand CdsDeclarationItemFavouriteCommand { get; private set; }



        private readonly IDelegateCommandFactory m_CommandFactory;
        /// <summary>
        /// Null until SetupPresenter stores the declaration. TearDown checks it before unhooking
        /// the binding-source event, so teardown without setup does not throw.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private readonly ICdsImportSimplifiedDeclarationItemView m_View;

        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IExpandableItemListControllerPresenter<ICdsFiscalReference> m_FiscalReferenceListController;
        private readonly IExpandableItemListControllerPresenter<ICdsAdditionsDeductions> m_AdditionsAndDeductionsListController;
        private readonly IExpandableItemListControllerPresenter<ICdsTaxline> m_TaxlineListController;
        private readonly IExpandableItemListControllerPresenter<ICdsPackage> m_PackageListController;
        private readonly IExpandableItemListControllerPresenter<ICdsPreviousDocument> m_PreviousDocumentListController;
        private readonly IExpandableItemListControllerPresenter<ICdsContainer> m_ContainerListController;
        private readonly IExpandableItemListControllerPresenter<ICdsDocumentCertificateAuthorisationReference> m_DocumentCertificateAuthorisationReferenceListController;
        private readonly IExpandableItemListControllerPresenter<ICdsAdditionalInformation> m_AdditionalInformationListController;

        private readonly ICdsProcedureCodesPresenter m_ProcedureCodesPresenter;
        private readonly ICommodityCodesPresenter m_CommodityCodesPresenter;

        /// <summary>
        /// Filled during SetupPresenter and SetupLists with the two code presenters and the eight
        /// expandable lists. ToggleReadOnlyState walks it, so a control missing from here would
        /// stay editable when the declaration is made read-only.
        /// </summary>
        private readonly IList<ICdsToggleableControl> m_ExternalDeclarationControls =
            new List<ICdsToggleableControl>();

        private readonly IExpandingItemListPresenter m_ExpandingItemListPresenter;

        private readonly IExpandingItemListPresenter m_ExpandingCommodityAdditionalCodesListPresenter;

        private readonly IExpandingItemListPresenter m_ExpandingCpcProcedureCodesListPresenter;

        private readonly IToggleExpandingListBehaviour m_CpcCodesListBehaviour;

        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_DocumentCertificateAuthorisationBehaviour;
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AiStatementCodeLookupBehaviour;
        private readonly IToggleExpandingListBehaviour m_CommodityCodesListBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_PreferenceCodeLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_CountryOfPreferentialOriginLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DispatchCountryLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_CountryOfOriginLookupBehaviour;
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AdditionsDeductionsLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DestinationCountryLookupBehaviour;
        private readonly IKeyPressManager m_KeyPressManager;
        private readonly IDocumentSelectionValidationHandler m_DocumentSelectionValidationHandler;
        /// <summary>
        /// Maps the letter pressed with Alt to the expandable list it opens or closes. SetupLists
        /// registers V, O, P, C, I, F, A and X, one letter per list.
        /// </summary>
        private readonly IDictionary<char, IExpandableListControllerView> m_ExpandandableControllers =
            new Dictionary<char, IExpandableListControllerView>();
        private readonly ICdsDeclarationItemDocumentCertificateCopierBehaviour m_CdsDeclarationItemDocumentCertificateCopierBehaviour;
        private readonly ICdsDeclarationItemReplicationManager m_ItemReplicationManager;
        private readonly ICdsDeclarationWarehouseDefaultProcedureCodeManager m_CdsDeclarationWarehouseDefaultProcedureCodeManager;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private readonly ICdsDeclarationItemFavouritesLookupManger m_ItemFavouritesLookupManger;
        private readonly ICdsAdditionalInformationAddFromCrmBehaviour m_AdditionalInformationAddFromCrmBehaviour;
        private readonly ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour m_DocumentsAndCertificatesAddFromCrmBehaviour;
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly ICdsPartyLookupManager m_PartyLookupManager;
        private readonly IAddAccountToCrm m_AddAccountToCrm;

        /// <summary>
        /// Null until SetupParties runs. RefreshPartyBindingSource relies on that null to ignore
        /// item changes raised before the exporter control exists.
        /// </summary>
        private IPartyPresenter m_ExporterPartyPresenter;

        /// <summary>
        /// Built in SetupPresenter from the view object. SetupLists and SetupParties both use it
        /// for captions and grid builder names, so it must exist before either runs.
        /// </summary>
        private IToggleCdsDeclarationLabelsController m_ToggleCdsDeclarationLabelsController;

        /// <summary>
        /// The constructor only gathers dependencies; nothing is bound to a declaration until
        /// SetupPresenter. The string keys passed to the lookup factory and the container must
        /// match the names they were registered under, otherwise resolution fails here.
        /// </summary>
        public CdsImportSimplifiedDeclarationItemPresenter(
            IUnityContainer unityContainer,
            IDelegateCommandFactory commandFactory,
            ICdsImportSimplifiedDeclarationItemView view,
            IMessageBoxService messageBoxService,
            IDomainEntitiesProvider domainEntitiesProvider,
            ICdsProcedureCodesPresenter procedureCodesPresenter,
            ICommodityCodesPresenter commodityCodesPresenter,
            ILookupBehaviourFactory<CdsDeclarationViewObject> lookupBehaviourFactory,
            IKeyPressManager keyPressManager,
            IDocumentSelectionValidationHandler documentSelectionValidationHandler,
            ICdsDeclarationItemDocumentCertificateCopierBehaviour cdsDeclarationItemDocumentCertificateCopierBehaviour,
            ICdsDeclarationItemReplicationManager itemReplicationManager,
            ICdsDeclarationWarehouseDefaultProcedureCodeManager cdsDeclarationWarehouseDefaultProcedureCodeManager,
            ISequoiaEntityLookupService sequoiaEntityLookupService,
            ICdsDeclarationItemFavouritesLookupManger itemFavouritesLookupManger,
            ICdsAdditionalInformationAddFromCrmBehaviour additionalInformationAddFromCrmBehaviour,
            ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour documentsAndCertificatesAddFromCrmBehaviour,
            IPartyPresenterFactory partyPresenterFactory,
            ICdsPartyLookupManager partyLookupManager, 
            IAddAccountToCrm addAccountToCrm) {
            m_CommandFactory = commandFactory;
            m_View = view;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            // Single-value lookups for the preference code and the item countries, one named
            // behaviour per field. Each one receives the view object later, in SetupPresenter.
            m_PreferenceCodeLookupBehaviour = lookupBehaviourFactory.Resolve("ICdsPreferenceLookup");
            m_CountryOfPreferentialOriginLookupBehaviour = lookupBehaviourFactory.Resolve("ICountryLookup-ItemCountryOfPreferentialOrigin");
            m_CountryOfOriginLookupBehaviour = lookupBehaviourFactory.Resolve("ICountryLookup-ItemCountryOfOrigin");
            m_DispatchCountryLookupBehaviour = lookupBehaviourFactory.Resolve("ICountryLookup-ItemDispatchCountry");
            // Grid lookup used as the custom lookup action of the additions and deductions list.
            m_AdditionsDeductionsLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsAdditionsDeductions-Item");
            m_DestinationCountryLookupBehaviour = lookupBehaviourFactory.Resolve("ICountryLookup-ItemDestinationCountry");

            // Three separate expanding list presenters: the item summary, the commodity additional
            // codes and the procedure codes. Each one is set up with its own grid builder in
            // SetupPresenter.
            m_ExpandingItemListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://declarationItemsSummary");
            m_ExpandingCommodityAdditionalCodesListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://commodityAdditionalCodes");
            m_ExpandingCpcProcedureCodesListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://procedureCodes");
            m_CommodityCodesListBehaviour = unityContainer.Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/commodityCodesList");
            m_CpcCodesListBehaviour = unityContainer.Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/cpcCodesList");

            m_AiStatementCodeLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsAdditionalInformation-Item");
            m_DocumentCertificateAuthorisationBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsDocumentCertificateAuthorisationReference");

            // One list factory supplies all eight expandable list controllers. Each controller is
            // generic over the entity type it manages.
            var expandableItemListFactory = unityContainer.Resolve<IExpandableListFactory>("listFactory://CdsDeclaration");

            m_PackageListController = expandableItemListFactory.ResolveItemList<ICdsPackage>();
            m_ContainerListController = expandableItemListFactory.ResolveItemList<ICdsContainer>();
            m_PreviousDocumentListController = expandableItemListFactory.ResolveItemList<ICdsPreviousDocument>();
            m_DocumentCertificateAuthorisationReferenceListController = expandableItemListFactory.ResolveItemList<ICdsDocumentCertificateAuthorisationReference>();
            m_AdditionalInformationListController = expandableItemListFactory.ResolveItemList<ICdsAdditionalInformation>();

            m_FiscalReferenceListController = expandableItemListFactory.ResolveItemList<ICdsFiscalReference>();
            m_AdditionsAndDeductionsListController = expandableItemListFactory.ResolveItemList<ICdsAdditionsDeductions>();
            m_TaxlineListController = expandableItemListFactory.ResolveItemList<ICdsTaxline>();

            m_ProcedureCodesPresenter = procedureCodesPresenter;
            m_CommodityCodesPresenter = commodityCodesPresenter;
            m_KeyPressManager = keyPressManager;
            m_DocumentSelectionValidationHandler = documentSelectionValidationHandler;
            m_CdsDeclarationItemDocumentCertificateCopierBehaviour = cdsDeclarationItemDocumentCertificateCopierBehaviour;
            m_ItemReplicationManager = itemReplicationManager;
            m_CdsDeclarationWarehouseDefaultProcedureCodeManager = cdsDeclarationWarehouseDefaultProcedureCodeManager;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_ItemFavouritesLookupManger = itemFavouritesLookupManger;
            m_AdditionalInformationAddFromCrmBehaviour = additionalInformationAddFromCrmBehaviour;
            m_DocumentsAndCertificatesAddFromCrmBehaviour = documentsAndCertificatesAddFromCrmBehaviour;
            m_PartyLookupManager = partyLookupManager;
            m_AddAccountToCrm = addAccountToCrm;

            m_PartyPresenterFactory = partyPresenterFactory;
            

            // Runs last because CreateCommands reads commands from the replication manager, the
            // toggle behaviours, the lookup behaviours, the validation handler and the favourites
            // manager; calling it earlier would dereference unassigned fields.
            CreateCommands();
        }

        /// <summary>
        /// Binds every collaborator to the same view object, then places each control in the view.
        /// The order matters: the labels controller is created before SetupLists and SetupParties,
        /// because both call it for captions.
        /// </summary>
        public void SetupPresenter(CdsDeclarationViewObject viewObject) {
            m_ViewObject = viewObject;
            // Hands the view this presenter so that its controls can reach the commands above.
            m_View.SetPresenter(this);
            m_View.SetDataSource(viewObject);
            m_PreferenceCodeLookupBehaviour.SetViewObject(viewObject);
            m_CountryOfPreferentialOriginLookupBehaviour.SetViewObject(viewObject);
            m_CountryOfOriginLookupBehaviour.SetViewObject(viewObject);
            m_DispatchCountryLookupBehaviour.SetViewObject(viewObject);
            m_DestinationCountryLookupBehaviour.SetViewObject(viewObject);

            // The procedure codes presenter is set up, placed in the view and registered for
            // read-only toggling. The commodity codes presenter below follows the same three
            // steps.
            m_ProcedureCodesPresenter.SetupPresenter(viewObject);
            m_View.SetProcedureCodesControl(m_ProcedureCodesPresenter.View);
            m_ExternalDeclarationControls.Add(m_ProcedureCodesPresenter);

            m_CommodityCodesPresenter.SetupPresenter(viewObject);
            m_View.SetCommodityCodesControl(m_CommodityCodesPresenter.View);
            m_ExternalDeclarationControls.Add(m_CommodityCodesPresenter);

            m_ExpandingItemListPresenter.Setup("grid://importItemSelectionGrid", m_ViewObject, 200);
            m_View.SetItemSummaryControl(m_ExpandingItemListPresenter.View);

            m_ExpandingCommodityAdditionalCodesListPresenter.Setup("grid://commodityAddCodeGrid", m_ViewObject, 200);
            m_View.SetCommodityAdditionalCodesListControl(m_ExpandingCommodityAdditionalCodesListPresenter.View);
            // Links the toggle behaviour to the view and to the commodity additional codes list,
            // so the ToggleCommodityCodesListCommand captured in the constructor now has something
            // to act on.
            m_CommodityCodesListBehaviour.Setup(m_View, viewObject, m_ExpandingCommodityAdditionalCodesListPresenter);

            m_ExpandingCpcProcedureCodesListPresenter.Setup("grid://procedureCodeGrid", m_ViewObject, 200);
            m_View.SetProcedureCodesListControl(m_ExpandingCpcProcedureCodesListPresenter.View);
            // Same linking for the procedure codes list behaviour behind
            // ToggleCpcProcedureCodesCommand.
            m_CpcCodesListBehaviour.Setup(m_View, viewObject, m_ExpandingCpcProcedureCodesListPresenter);


            m_AiStatementCodeLookupBehaviour.SetViewObject(viewObject);
            m_AdditionsDeductionsLookupBehaviour.SetViewObject(viewObject);

            m_CdsDeclarationItemDocumentCertificateCopierBehaviour.Setup(viewObject);
            m_DocumentSelectionValidationHandler.Setup(viewObject);

            m_ItemReplicationManager.SetupManager(viewObject, m_View);

            // Hands the view object to the warehouse default procedure code manager; TearDown
            // releases that manager.
            m_CdsDeclarationWarehouseDefaultProcedureCodeManager.Manage(viewObject);
            // Subscribed before SetupParties runs, so a CurrentChanged raised in between reaches
            // RefreshPartyBindingSource while the exporter presenter is still null; the null guard
            // there covers that case.
            m_ViewObject.DeclarationItemsBindingSource.CurrentChanged += OnBindingSourceItemChanged;
            // The key-press manager raises events for every declaration and tab.
            // KeysPressedEventHandler filters them down to this item tab.
            m_KeyPressManager.KeyPress += KeysPressedEventHandler;

            if (m_ViewObject.IsTraderDressRehearsal)
                m_View.ApplyTraderDressRehearsalColourScheme();
            
            m_ItemFavouritesLookupManger.Setup(viewObject);
            m_AdditionalInformationAddFromCrmBehaviour.Setup(viewObject, DeclarationLevelEnum.Item);
            m_DocumentsAndCertificatesAddFromCrmBehaviour.Setup(m_ViewObject);

            // Created here, before the lists and parties are built, because each caption passes
            // through it together with its tag string.
            m_ToggleCdsDeclarationLabelsController = new ToggleCdsDeclarationLabelsController(viewObject);

            SetupLists();
            SetupParties();

            // When the declaration uses data element labels, view captions are replaced with the
            // names supplied by the view object.
            if (m_ViewObject.UseDataElementLabelName) {
                m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
            }
        }

        private void OnBindingSourceItemChanged(object sender, System.EventArgs e) {
            RefreshPartyBindingSource();
        }

        /// <summary>
        /// Keeps the exporter party control showing the exporter of the currently selected item. It
        /// does nothing if the party presenter does not exist yet, or if the binding source's
        /// current row is not an item view object (for example when nothing is selected).
        /// </summary>
        private void RefreshPartyBindingSource() {
            if (m_ExporterPartyPresenter == null) return;

            var declarationItem = m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject;
            if (declarationItem == null) return;

            m_ExporterPartyPresenter.SetBindingSource(declarationItem.Exporter);
        }
        /// <summary>
        /// Creates the exporter party control bound at first to the first item's exporter, so the
        /// declaration must hold an item at setup. Later selection changes rebind it through
        /// RefreshPartyBindingSource. The lambda sends a party to the add-account-to-CRM service.
        /// </summary>
        private void SetupParties() {
            m_ExporterPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Items[0].Exporter,
                m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ExporterPartiesControlCaption, "3/1"), "3/1", false, (partyViewObject) => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            // Reuses the party lookup manager's account lookup command rather than creating one
            // for this presenter.
            m_ExporterPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetExporterControl(m_ExporterPartyPresenter.View);
        }

        /// <summary>
        /// Acts only on Alt-key presses raised while the item tab is focused and only for this
        /// declaration's id. For example, Alt+P on the item tab of this declaration toggles the
        /// packages list. A letter with no entry in the map is ignored.
        /// </summary>
        private void KeysPressedEventHandler(object sender, KeyPressedEventArgs e) {
            if (e.FocusedTab != FocusedTab.Item)
                return;

            if (!e.AltKey)
                return;

            if (e.UniqueDeclarationId != m_ViewObject.UniqueViewObjectId)
                return;

            IExpandableListControllerView listControllerView;
            if (m_ExpandandableControllers.TryGetValue(e.PressedKey, out listControllerView))
                listControllerView.ToggleExpandingList();
        }

        #region Implementation of ICdsImportSimplifiedDeclarationItemPresenter

        /// <summary>
        /// Tears down the view, the list controllers and the sub-presenters, then removes both
        /// event subscriptions. Unhooking KeyPress matters because an event holds a reference to
        /// its handler, so the key-press manager would otherwise keep this presenter alive and keep
        /// calling it.
        /// </summary>
        public void TearDown() {
            m_View?.Teardown();
            m_PackageListController?.TearDown();
            m_ContainerListController?.TearDown();
            m_DocumentCertificateAuthorisationReferenceListController?.TearDown();
            m_PreviousDocumentListController?.TearDown();
            m_AdditionalInformationListController?.TearDown();

            m_ProcedureCodesPresenter?.TearDown();
            m_ExpandingItemListPresenter?.TearDown();
            m_CommodityCodesPresenter?.TearDown();
            m_ExpandingCommodityAdditionalCodesListPresenter?.TearDown();
            m_ExpandingCpcProcedureCodesListPresenter?.TearDown();

            m_FiscalReferenceListController?.TearDown();
            m_AdditionsAndDeductionsListController?.TearDown();
            m_TaxlineListController?.TearDown();

            m_DocumentSelectionValidationHandler?.TearDown();
            m_CdsDeclarationWarehouseDefaultProcedureCodeManager?.TearDown();
            m_ItemFavouritesLookupManger.TearDown();

            if (m_ViewObject != null)
                m_ViewObject.DeclarationItemsBindingSource.CurrentChanged -= OnBindingSourceItemChanged;
            if (m_KeyPressManager != null)
                m_KeyPressManager.KeyPress -= KeysPressedEventHandler;
        }

        /// <summary>
        /// Pushes the editable flag to every registered sub-control first and then to the view
        /// itself. Before SetupPresenter has run, the list is empty and only the view changes.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable) {
            foreach (ICdsToggleableControl control in m_ExternalDeclarationControls) {
                control.ToggleReadOnlyState(isEditable);
            }

            m_View.ToggleReadOnlyState(isEditable);
        }

        public void SetupTemplate() {
            m_View.SetupTemplateControls();
        }

        #endregion

        #region Setup

        /// <summary>
        /// Each list follows the same steps: set up the controller with its arguments, place its
        /// view in the item view, then register its Alt hotkey letter. RowBindingSourcePropertyName
        /// points every list at DeclarationItemsBindingSource, the same source whose CurrentChanged
        /// drives the exporter control. At the end all eight controllers are registered for
        /// read-only toggling.
        /// </summary>
        private void SetupLists() {
            m_PreviousDocumentListController.Setup(new ExpandableItemListArgs {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemPreviousDocumentsGridCaption, "2/1"),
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
            m_ExpandandableControllers.Add('V', m_PreviousDocumentListController.View);

            // Containers allow up to 9999 rows; the other lists in this method are capped at 99.
            m_ContainerListController.Setup(new ExpandableItemListArgs {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemContainersGridCaption,"7/10"),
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

            // The grid builder name goes through the labels controller together with the
            // UseDataElementLabelName flag, so the package grid can use a different builder when
            // data element labels are on. The document and taxline lists below do the same.
            m_PackageListController.Setup(new ExpandableItemListArgs {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemPackagesGridCaption, "6/10"),
                EntityFriendlyName = Resources.PackageEntityFriendlyName,
                GridBuilderName =
                    m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://importDeclarationPackagesGridBuilder",
                m_ViewObject.UseDataElementLabelName),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "Packages",
                NameOfPropertyToManage = "Packages",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "6/10",
                ViewObject = m_ViewObject
            });
            m_View.SetPackagesListControl(m_PackageListController.View);
            m_ExpandandableControllers.Add('P', m_PackageListController.View);

            // The expanded width is set on the view before Setup is called with the arguments.
            m_DocumentCertificateAuthorisationReferenceListController.View.ExpandedWidth = 255;

            // Besides the usual settings, this list has a custom lookup action, two context menu
            // entries and a toolbar button. The context menu entries, with orders 30 and 40, are
            // apply-to-all-items copying and adding from CRM. The toolbar button reuses the same
            // add-from-CRM command as the menu entry.
            var documentCertificateAuthorisationReferenceArgs = new ExpandableItemListArgs {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.DocumentsCertificatesAndAuthorisationsGridCaption, "2/3"),
                EntityFriendlyName = Resources.DocumentsCertificatesAndAuthorisationsEntityFriendlyName,
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://documentCertificateAuthorisationReferenceGridBuilder", 
                m_ViewObject.UseDataElementLabelName),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "DocumentCertificateAuthorisationReferences",
                NameOfPropertyToManage = "DocumentCertificateAuthorisationReferences",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "2/3",
                ViewObject = m_ViewObject,
                CustomLookupAction =
                    m_DocumentCertificateAuthorisationBehaviour.LookupAction,
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsArgs> {

                    new ContextMenuButtonItemsArgs(30,Resources.ApplyToAllItemsContextMenuCaption,
                    Resources.Copy,m_CdsDeclarationItemDocumentCertificateCopierBehaviour.CopyDocumentCertificateCommand  ),

                    new ContextMenuButtonItemsArgs(40,"Add From CRM",
                    Resources.AddFromCrm,m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand  )

                },
                ExpandableItemToobarButtonArgs = new List<ExpandableItemGridToolbarButtonArgs> {
                    new ExpandableItemGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 30, m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand)}

            };
            m_DocumentCertificateAuthorisationReferenceListController.Setup(documentCertificateAuthorisationReferenceArgs);
            // This grid lookup receives the view object here, after its list is set up, while the
            // other grid lookups receive theirs in SetupPresenter.
            m_DocumentCertificateAuthorisationBehaviour.SetViewObject(m_ViewObject);



            m_View.SetDocumentCertificateAuthorisationReferenceListControl(m_DocumentCertificateAuthorisationReferenceListController.View);
            m_ExpandandableControllers.Add('C', m_DocumentCertificateAuthorisationReferenceListController.View);

            // The domain list name and the property name differ here ("AdditionalInformation" and
            // "AdditionalInformationList"), unlike the other lists, where both are the same
            // string.
            var args = new ExpandableItemListArgs {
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
                ExpandableItemToobarButtonArgs = new List<ExpandableItemGridToolbarButtonArgs> {
                    new ExpandableItemGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 30, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                },
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsArgs> {
                    new ContextMenuButtonItemsArgs(10,"Add From CRM",
                Resources.AddFromCrm,m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand  )}
            };
            m_AdditionalInformationListController.Setup(args);
            m_View.SetAdditionalInformationListControl(m_AdditionalInformationListController.View);
            m_ExpandandableControllers.Add('I', m_AdditionalInformationListController.View);

            m_FiscalReferenceListController.Setup(new ExpandableItemListArgs {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemFiscalReferencesGridCaption,"3/40"),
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

            m_View.SetAdditionalFiscalReferencesListControl(m_FiscalReferenceListController.View);
            m_ExpandandableControllers.Add('F', m_FiscalReferenceListController.View);


            // The custom lookup action comes from the additions and deductions grid lookup
            // resolved in the constructor.
            var additionAndDeductionsArgs = new ExpandableItemListArgs {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemAdditionsAndDeductionsGridCaption,"4/9"),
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
            m_AdditionsAndDeductionsListController.Setup(additionAndDeductionsArgs);
            m_View.SetAdditionsAndDeductionsListControl(m_AdditionsAndDeductionsListController.View);
            m_ExpandandableControllers.Add('A', m_AdditionsAndDeductionsListController.View);

            m_TaxlineListController.Setup(new ExpandableItemListArgs {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.TaxLinesGridCaption,"4/3"),
                EntityFriendlyName = Resources.TaxlineEntityFriendlyName,
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://simplifiedTaxlineGridBuilder", m_ViewObject.UseDataElementLabelName),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "Taxlines",
                NameOfPropertyToManage = "Taxlines",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "4/3",
                ViewObject = m_ViewObject
            });
            m_View.SetTaxlineListControl(m_TaxlineListController.View);
            m_ExpandandableControllers.Add('X', m_TaxlineListController.View);
            // All eight list controllers are registered together here, so ToggleReadOnlyState
            // reaches them as well as the code presenters added in SetupPresenter.
            m_ExternalDeclarationControls.Add(m_PreviousDocumentListController);
            m_ExternalDeclarationControls.Add(m_ContainerListController);
            m_ExternalDeclarationControls.Add(m_PackageListController);
            m_ExternalDeclarationControls.Add(m_DocumentCertificateAuthorisationReferenceListController);
            m_ExternalDeclarationControls.Add(m_AdditionalInformationListController);
            m_ExternalDeclarationControls.Add(m_FiscalReferenceListController);
            m_ExternalDeclarationControls.Add(m_AdditionsAndDeductionsListController);
            m_ExternalDeclarationControls.Add(m_TaxlineListController);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Only the add and remove commands are new delegate commands. The rest are references read
        /// from collaborators at construction, so a collaborator that later replaced its command
        /// object would not be seen through these properties.
        /// </summary>
        private void CreateCommands() {
            AddItemCommand = m_CommandFactory.CreateDelegateCommand<object>(AddItemCommandHandler);
            RemoveItemCommand =m_CommandFactory.CreateDelegateCommand<CdsDeclarationItemViewObject>(RemoveItemCommandHandler);
            CopyItemCommand = m_ItemReplicationManager.CopyItemCommand;
            ToggleCpcProcedureCodesCommand = m_CpcCodesListBehaviour.ToggleExpandingListCommand;
            ToggleCommodityCodesListCommand = m_CommodityCodesListBehaviour.ToggleExpandingListCommand;
            LookupPreferenceCommand = m_PreferenceCodeLookupBehaviour.LookupCommand;
            LookupCountryOfPreferentialOriginCommand = m_CountryOfPreferentialOriginLookupBehaviour.LookupCommand;
            LookupCountryOfOriginCommand = m_CountryOfOriginLookupBehaviour.LookupCommand;
            LookupDispatchCountryCommand = m_DispatchCountryLookupBehaviour.LookupCommand;
            LookupDestinationCountryCommand = m_DestinationCountryLookupBehaviour.LookupCommand;
            ValidateCommand = m_DocumentSelectionValidationHandler.ValidateCommodityMeasureCommand;
            CdsDeclarationItemFavouriteCommand = m_ItemFavouritesLookupManger.CdsDeclarationItemFavouritelookupCommand;
        }

        /// <summary>
        /// Does nothing for a null item or if the user declines the delete prompt. Without a
        /// movement reference number, items are renumbered from 1 in list order: items 1, 2 and 3,
        /// after removing 2, become 1 and 2. With a reference number, the remaining numbers are
        /// kept, so the same removal leaves 1 and 3.
        /// </summary>
        private void RemoveItemCommandHandler(CdsDeclarationItemViewObject viewObjectToRemove) {
            if (viewObjectToRemove == null)
                return;

            if (m_MessageBoxService.PromptDelete("this Item") == PromptDeleteResult.No)
                return;

            m_ViewObject.RemoveItem(viewObjectToRemove);

            if (string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber)) {
                for (int index = 0; index < m_ViewObject.Items.Count; index++) {
                    m_ViewObject.Items[index].ItemNumber = index + 1;
                }
            }

            // If the removal emptied the list, a fresh item is added through DoAddItem directly,
            // skipping view validation and the item limit.
            if (!m_ViewObject.Items.Any())
                DoAddItem();
        }

        /// <summary>
        /// The view must validate first, then the item limit is checked; a new item is added only
        /// if both pass.
        /// </summary>
        private void AddItemCommandHandler(object obj) {
            if (!m_View.Validate()) {
                return;
            }

            if (!ValidateNumberOfItems(m_ViewObject)) {
                return;
            }
            DoAddItem();
        }

        /// <summary>
        /// Reads the limit from the distributed client setting with key MaxCdsDeclarationItems on
        /// every call. A value that does not parse as an integer throws InvalidOperationException
        /// instead of allowing the add. With a limit of 5, four existing items pass and the add
        /// makes five; at five items the user gets the alert and false.
        /// </summary>
        private bool ValidateNumberOfItems(CdsDeclarationViewObject declarationViewObject) {
        
            var item =  m_SequoiaEntityLookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'MaxCdsDeclarationItems'");
            int maxCdsDeclarationItems;
            if (!int.TryParse(item.Value,out maxCdsDeclarationItems)) {
                throw new InvalidOperationException($"Unable to parse {item.Value} to {typeof(int)}");
            }

            if (declarationViewObject.Items.Count < maxCdsDeclarationItems)
                return true;

            AlertTooManyItems(maxCdsDeclarationItems);
            return false;
        }

        /// <summary>
        /// Warns the user that the limit was reached; the detail line includes the configured
        /// maximum.
        /// </summary>
        private void AlertTooManyItems(int maxNumberOfItems) {
            m_MessageBoxService.Alert(
                Resources.DeclaratonItemMaximumLimitReachedCaption,
                Resources.DeclaratonItemMaximumLimitReachedInstruction,
                $"Maximum limit of {maxNumberOfItems} items has been reached",
                DialogIcon.Warning);
        }

        /// <summary>
        /// Builds a new item with fresh, empty exporter, buyer and seller parties and the
        /// declaration's invoice currency. It then hands the item to the view object, which adds it
        /// to the declaration.
        /// </summary>
        private void DoAddItem() {
            var newItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            newItem.Exporter = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            newItem.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            newItem.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();

            newItem.ItemPriceCurrency = m_ViewObject.InvoiceCurrency;

            // Without a movement reference number, the new number is the count plus one: three
            // items give 4. With a reference number, it is the highest existing number plus one,
            // so items numbered 1 and 3 give 4 rather than reusing 3. DefaultIfEmpty keeps Max
            // from throwing when no items exist.
            newItem.ItemNumber = string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber) ? m_ViewObject.Items.Count + 1 :
                m_ViewObject.Items.Select(x => x.ItemNumber).DefaultIfEmpty().Max() + 1;

            m_ViewObject.AddNewDeclarationItem(newItem, false);
        }
        #endregion
    }
}
