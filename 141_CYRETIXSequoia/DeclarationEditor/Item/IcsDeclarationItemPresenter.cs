/*
 * Presents the house-consignment and goods-item part of an ICS declaration editor and turns button
 * commands into edits on a shared declaration view object. The constructor resolves lookup
 * behaviours and builds commands. SetupPresenter must then run before any command, because every
 * handler reads the view object it stores. SetupPresenter binds the view, the summary grids, the
 * buyer and seller party panels and thirteen expandable sub-lists to two binding sources: one for
 * the current house and one for the current item. Add, copy and remove handlers keep house and
 * item numbers contiguous from 1, and TearDown undoes the event hooks and child presenters that
 * SetupPresenter created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Ics.LookupManagement;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Ics.DeclarationReplicator;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Item
{
    /// <summary>
    /// Owns the house/item tab of the declaration editor: it routes user commands to edits on
    /// IcsDeclarationViewObject, wires child presenters to the house and item binding sources, and
    /// opens modal seal dialogs when the matching aggregator events arrive.
    /// </summary>
    public class IcsDeclarationItemPresenter : IIcsDeclarationItemPresenter
    {
        #region Constructor
        /// <summary>
        /// The container is used both at construction and later, to resolve party presenters and
        /// seal-dialog presenters on demand, so it is kept for the presenter's whole lifetime
        /// rather than used once.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ISequoiaEntityGridPresenter<IcsHouseConsignmentViewObject> m_HouseSummaryGridPresenter;
        private readonly ISequoiaEntityGridPresenter<IcsHouseConsignmentItemViewObject> m_HouseItemSummaryGridPresenter;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IModalDialogService m_ModalDialogService;
        /// <summary>
        /// Null until SetupPresenter runs; every command handler, event handler and setup method
        /// dereferences it, so none of them may be reached before SetupPresenter has been called.
        /// </summary>
        private IcsDeclarationViewObject m_ViewObject;
        private readonly IExpandableListFactory m_ExpandableListFactory;
        /// <summary>
        /// The thirteen list presenters are created in SetupExpandingGrids and torn down in
        /// TearDown; the House ones follow the current house row, the HouseItem ones follow the
        /// current item row.
        /// </summary>
        private IExpandableItemListControllerPresenter<IIcsSupportingDocument> m_HouseSupportingDocumentListPresenter;
        private IExpandableItemListControllerPresenter<IIcsAdditionalInformation> m_HouseAdditionalInformationListPresenter;
        private IExpandableItemListControllerPresenter<IIcsAdditionalSupplyChainActor> m_HouseAdditionalSupplyChainActorListPresenter;
        private IExpandableItemListControllerPresenter<IIcsRoutingCountry> m_HouseRoutingCountriesListPresenter;
        private IExpandableItemListControllerPresenter<IIcsPassiveBorderTransportMeans> m_HousePassiveBorderTransportMeansListPresenter;
        private IExpandableItemListControllerPresenter<IIcsSupportingDocument> m_HouseItemSupportingDocumentListPresenter;
        private IExpandableItemListControllerPresenter<IIcsAdditionalInformation> m_HouseItemAdditionalInformationListPresenter;
        private IExpandableItemListControllerPresenter<IIcsAdditionalSupplyChainActor> m_HouseItemAdditionalSupplyChainActorListPresenter;
        private IExpandableItemListControllerPresenter<IIcsPassiveBorderTransportMeans> m_HouseItemPassiveBorderTransportMeansListPresenter;
        private IExpandableItemListControllerPresenter<IIcsPackage> m_HouseItemPackageListPresenter;
        private IExpandableItemListControllerPresenter<IIcsDangerousGoods> m_HouseItemDangerousGoodsListPresenter;
        private IExpandableItemListControllerPresenter<IIcsTransportEquipment> m_HouseTransportEquipmentListPresenter;
        private IExpandableItemListControllerPresenter<IIcsTransportEquipment> m_HouseItemTransportEquipmentListPresenter;
        /// <summary>
        /// Tokens from the two seal-event subscriptions, kept so TearDown can unsubscribe exactly
        /// these handlers; they stay null if BindEvents never ran.
        /// </summary>
        private SubscriptionToken m_ShowHouseAdditionalSealsToken;
        private SubscriptionToken m_ShowHouseItemAdditionalSealsToken;
        /// <summary>
        /// The buyer and seller presenters are created once against the first house and then
        /// rebound to whichever house becomes current, instead of being recreated per house.
        /// </summary>
        private IIcsPartyPresenter m_BuyerPartyPresenter;
        private IIcsPartyPresenter m_SellerPartyPresenter;
        private readonly IIcsPartyLookupManager m_PartyLookupManager;
        /// <summary>
        /// Single-field lookup behaviours; each is resolved by key in the constructor, given the
        /// view object in SetupPresenter, and exposes the command that CreateCommands publishes.
        /// </summary>
        private readonly ILookupBehaviour<IcsDeclarationViewObject> m_PlaceOfAcceptanceCountryLookupHandler;
        private readonly ILookupBehaviour<IcsDeclarationViewObject> m_PlaceOfDeliveryCountryLookupHandler;
        private readonly ILookupBehaviour<IcsDeclarationViewObject> m_PlaceOfAcceptanceUnlocodeLookupHandler;
        private readonly ILookupBehaviour<IcsDeclarationViewObject> m_PlaceOfDeliveryUnlocodeLookupHandler;
        private readonly ILookupBehaviour<IcsDeclarationViewObject> m_CommodityCodeLookupHandler;

        /// <summary>
        /// Grid lookup behaviours whose LookupAction is passed as CustomLookupAction to expandable
        /// lists, so a lookup inside a grid row runs this behaviour against the declaration view
        /// object.
        /// </summary>
        private readonly IGridLookupBehaviour<IcsDeclarationViewObject>
            m_HousePassiveBorderTransportMeansLookupBehaviour;

        private readonly IGridLookupBehaviour<IcsDeclarationViewObject>
            m_ItemPassiveBorderTransportMeansLookupBehaviour;
        private readonly IGridLookupBehaviour<IcsDeclarationViewObject> m_ItemTransportEquipmentLookupBehaviour;
        /// <summary>
        /// Supplies the current user's access rights, read by
        /// HasUserAccessRightsToCreateIcs2Declaration before either copy command is allowed to
        /// proceed.
        /// </summary>
        private readonly IUserInfoService m_UserInfoService;

        /// <summary>
        /// Takes its collaborators by injection. Construction only stores them, resolves lookups
        /// and the list factory, attaches the view and builds commands; nothing here touches
        /// declaration data, which arrives later through SetupPresenter.
        /// </summary>
        public IcsDeclarationItemPresenter(IUnityContainer unityContainer, IDelegateCommandFactory commandFactory,
                                           IIcsDeclarationItemView view, IMessageBoxService messageBoxService,
                                           ISequoiaEntityGridPresenter<IcsHouseConsignmentViewObject>
                                               houseSummaryGridPresenter,
                                           ISequoiaEntityGridPresenter<IcsHouseConsignmentItemViewObject>
                                               houseItemSummaryGridPresenter,
                                           IDomainEntitiesProvider domainEntitiesProvider,
                                           IIcsPartyLookupManager partyLookupManager,
                                           IEventAggregator eventAggregator, IModalDialogService modalDialogService, 
                                           ILookupBehaviourFactory<IcsDeclarationViewObject> declarationLookupBehaviourFactory,
                                           IUserInfoService userInfoService)
        {
            m_UnityContainer = unityContainer;
            m_CommandFactory = commandFactory;
            m_MessageBoxService = messageBoxService;
            m_HouseSummaryGridPresenter = houseSummaryGridPresenter;
            m_HouseItemSummaryGridPresenter = houseItemSummaryGridPresenter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_PartyLookupManager = partyLookupManager;
            m_EventAggregator = eventAggregator;
            m_ModalDialogService = modalDialogService;
            m_UnityContainer = unityContainer;
            m_UserInfoService = userInfoService;
            // The list factory is resolved under a fixed registration name rather than by type
            // alone, so this presenter gets the factory registered for the ICS declaration editor.
            m_ExpandableListFactory =
                m_UnityContainer.Resolve<IExpandableListFactory>("listFactory://IcsDeclaration");


            // Lookup keys are built as "<lookup interface>-<handler name>"; for example this call
            // resolves "ICountryLookup-IcsHousePlaceOfAcceptanceCountryLookupHandler". The same
            // country lookup type is reused for acceptance and delivery and is told apart only by
            // the suffix.
            m_PlaceOfAcceptanceCountryLookupHandler = declarationLookupBehaviourFactory.Resolve(string.Format("{0}-IcsHousePlaceOfAcceptanceCountryLookupHandler", "ICountryLookup"));
            m_PlaceOfDeliveryCountryLookupHandler = declarationLookupBehaviourFactory.Resolve(string.Format("{0}-IcsHousePlaceOfDeliveryCountryLookupHandler", "ICountryLookup"));
            m_PlaceOfAcceptanceUnlocodeLookupHandler = declarationLookupBehaviourFactory.Resolve(string.Format("{0}-IcsHousePlaceOfAcceptanceUnlocationLookupHandler", "IUnLocationLookup"));
            m_PlaceOfDeliveryUnlocodeLookupHandler = declarationLookupBehaviourFactory.Resolve(string.Format("{0}-IcsHousePlaceOfDeliveryUnlocationLookupHandler", "IUnLocationLookup"));
            // Unlike the others, the commodity code behaviour is resolved by a plain key with no
            // interface prefix.
            m_CommodityCodeLookupHandler = declarationLookupBehaviourFactory.Resolve("CommodityCode");

            // Grid behaviours use ResolveGrid with the same "<interface>-<name>" pattern, for
            // example "IIcsTypeOfMeansOfTransportLookup-IIcsHouseTypeOfMeansOfTransportLookup".
            m_HousePassiveBorderTransportMeansLookupBehaviour = declarationLookupBehaviourFactory.ResolveGrid(string.Format("{0}-IIcsHouseTypeOfMeansOfTransportLookup", "IIcsTypeOfMeansOfTransportLookup"));
            m_ItemPassiveBorderTransportMeansLookupBehaviour = declarationLookupBehaviourFactory.ResolveGrid(string.Format("{0}-IIcsItemTypeOfMeansOfTransportLookup", "IIcsTypeOfMeansOfTransportLookup"));
            m_ItemTransportEquipmentLookupBehaviour = declarationLookupBehaviourFactory.ResolveGrid(string.Format("{0}-IIcsTransportEquipment", "IIcsTransportEquipment"));

            // Views
            View = view;
            // The view is given its presenter before CreateCommands runs, so any command property
            // read by the view during SetPresenter would still be null at that moment.
            View.SetPresenter(this);

            //Create commands
            CreateCommands();
        }

        #endregion

        #region Implementation of IIcsDeclarationItemPresenter
        /// <summary>
        /// Assigned once in the constructor and never replaced; TearDown still guards it with a
        /// null-conditional call.
        /// </summary>
        public IIcsDeclarationItemView View { get; }
        public ICommand AddHouseCommand { get; private set; }
        public ICommand CopyHouseCommand { get; private set; }
        public ICommand RemoveHouseCommand { get; private set; }
        public ICommand AddHouseItemCommand { get; private set; }
        public ICommand CopyHouseItemCommand { get; private set; }
        public ICommand RemoveHouseItemCommand { get; private set; }

        public ICommand PlaceOfAcceptanceUnLocodeLookupCommand { get; private set; }
        public ICommand PlaceOfAcceptanceCountryLookupCommand { get; private set; }

        public ICommand PlaceOfDeliveryUnLocodeLookupCommand { get; private set; }
        public ICommand PlaceOfDeliveryCountryLookupCommand { get; private set; }

        public ICommand CommodityCodeLookupCommand { get; private set; }

        /// <summary>
        /// The six house and item commands wrap private handlers. The five lookup commands are not
        /// wrapped: they are the behaviours' own LookupCommand objects, so running one runs that
        /// behaviour's lookup directly.
        /// </summary>
        private void CreateCommands()
        {
            AddHouseCommand = m_CommandFactory.CreateDelegateCommand<object>(AddHouseCommandHandler);
            CopyHouseCommand = m_CommandFactory.CreateDelegateCommand<object>(CopyHouseCommandHandler);
            RemoveHouseCommand = m_CommandFactory.CreateDelegateCommand<IcsHouseConsignmentViewObject>(RemoveHouseCommandHandler);
            AddHouseItemCommand = m_CommandFactory.CreateDelegateCommand<object>(AddHouseItemCommandHandler);
            CopyHouseItemCommand = m_CommandFactory.CreateDelegateCommand<object>(CopyHouseItemCommandHandler);
            RemoveHouseItemCommand = m_CommandFactory.CreateDelegateCommand<IcsHouseConsignmentItemViewObject>(RemoveHouseItemCommandHandler);

            // These lookup commands are taken from handlers that receive the view object only in
            // SetupPresenter.
            CommodityCodeLookupCommand = m_CommodityCodeLookupHandler.LookupCommand;
            PlaceOfDeliveryCountryLookupCommand = m_PlaceOfDeliveryCountryLookupHandler.LookupCommand;
            PlaceOfAcceptanceCountryLookupCommand = m_PlaceOfAcceptanceCountryLookupHandler.LookupCommand;
            PlaceOfAcceptanceUnLocodeLookupCommand = m_PlaceOfAcceptanceUnlocodeLookupHandler.LookupCommand;
            PlaceOfDeliveryUnLocodeLookupCommand = m_PlaceOfDeliveryUnlocodeLookupHandler.LookupCommand;
        }

        #endregion

        #region House item Commands

        /// <summary>
        /// Checks run in a fixed order, and each failure stops the copy: access right, then view
        /// validation, then the item count limit. Only the access failure shows its own alert here;
        /// the item limit shows its alert inside ValidateNumberOfHouseItems.
        /// </summary>
        private void CopyHouseItemCommandHandler(object obj)
        {
            if (!HasUserAccessRightsToCreateIcs2Declaration())
            {
                m_MessageBoxService.Alert(Resources.PermissionDeniedMainMessageBoxCaption, Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);
                return;
            }
            // A failed view validation returns silently; any feedback to the user comes from the
            // view's own Validate.
            if (!View.Validate())
            {
                return;
            }

            // The new item goes into whichever house is current in the house binding source, and
            // the item limit is checked against that same house.
            var currentHouse = (IcsHouseConsignmentViewObject)m_ViewObject.HouseConsignmentsBindingSource.Current;
            if (!ValidateNumberOfHouseItems(currentHouse))
            {
                return;
            }
            CopyHouseItem(currentHouse);
        }

        /// <summary>
        /// Replicates the currently selected item of the given house, numbers it after the existing
        /// items and adds its gross mass to the house total before handing it to the view object.
        /// </summary>
        private void CopyHouseItem(IcsHouseConsignmentViewObject currentHouse)
        {
            var currentHouseItem = (IcsHouseConsignmentItemViewObject)m_ViewObject.HouseConsignmentItemsBindingSource.Current;
            // The replicator produces a new domain entity from the selected item's wrapped entity;
            // the view object for the copy is created later by AddNewHouseItem.
            var newHouseItem = new IcsDeclarationReplicator(m_DomainEntitiesProvider).ReplicateHouseConsignmentItem(currentHouseItem.WrappedEntity);
            // Numbering is count-based: with 3 items in the house the copy becomes goods item 4.
            // This stays gap-free because removal renumbers the remaining items from 1.
            newHouseItem.GoodsItemNumber = currentHouse.Items.Count + 1;
            // Only a copied item with a gross mass changes the house total. A house total of null
            // is treated as 0, so a house with no mass plus an item of 12.5 ends at 12.5, and a
            // house at 100 ends at 112.5.
            if (newHouseItem.GrossMass.HasValue)
            {
                currentHouse.GrossMass = (currentHouse.GrossMass ?? 0.0m) + newHouseItem.GrossMass.Value;
            }
            // AddNewHouseItem runs after the house mass has been updated.
            m_ViewObject.AddNewHouseItem(newHouseItem);
        }

        /// <summary>
        /// Unlike the copy command, adding an empty item checks only view validation and the item
        /// count limit, then creates a blank numbered item in the current house.
        /// </summary>
        private void AddHouseItemCommandHandler(object obj)
        {
            if (!View.Validate())
            {
                return;
            }

            var currentHouse = (IcsHouseConsignmentViewObject)m_ViewObject.HouseConsignmentsBindingSource.Current;
            if (!ValidateNumberOfHouseItems(currentHouse))
            {
                return;
            }

            DoAddHouseItem(currentHouse);
        }

        /// <summary>
        /// The strict less-than lets a house grow to at most 9999 items: with 9998 items the add
        /// passes and the new item is number 9999, and with 9999 items the error alert is shown and
        /// false is returned.
        /// </summary>
        private bool ValidateNumberOfHouseItems(IcsHouseConsignmentViewObject currentHouse)
        {
            // Counts the view object's Items collection of the house passed in, not the wrapped
            // entity's list.
            if (currentHouse.Items.Count < 9999)
            {
                return true;
            }

            m_MessageBoxService.Alert(Resources.IcsDeclarationItemPresenterMaximumHouseItemsReachedCaption, Resources.IcsDeclarationItemPresenterMaximumHouseItemsReachedMessage, Resources.IcsDeclarationItemPresenterMaximumHouseItemsReachedDetail,
                                        DialogIcon.Error);
            return false;
        }

        /// <summary>
        /// Removes the item passed as the command parameter after a delete prompt, renumbers the
        /// current house's remaining items from 1, and re-adds a blank item if the house became
        /// empty.
        /// </summary>
        private void RemoveHouseItemCommandHandler(IcsHouseConsignmentItemViewObject houseConsignmentItem)
        {
            if (houseConsignmentItem == null)
            {
                return;
            }

            // Removal requires the user to confirm the delete prompt; answering DontDelete leaves
            // both the item and the numbering untouched.
            if (m_MessageBoxService.PromptDelete("this item") == PromptDeleteResult.DontDelete)
            {
                return;
            }
            m_ViewObject.RemoveHouseItem(houseConsignmentItem);

            // Renumbering uses the current house, so the removed item is expected to belong to the
            // house that is selected at that moment.
            var currentHouse = (IcsHouseConsignmentViewObject)m_ViewObject.HouseConsignmentsBindingSource.Current;

            // The loop bound comes from the view object's Items, while numbers are written to the
            // wrapped entity's Items at the same index. For example, removing item 2 from items
            // 1,2,3 leaves the two remaining items renumbered 1 and 2.
            for (int i = 0; i < currentHouse.Items.Count; i++)
            {
                currentHouse.WrappedEntity.Items[i].GoodsItemNumber = i + 1;
            }
            
            // Removing the last item immediately adds a new blank item numbered 1, so this path
            // never leaves a house with zero items.
            if (!currentHouse.Items.Any())
            {
                DoAddHouseItem(currentHouse);
            }
        }

        /// <summary>
        /// Creates a blank item entity, numbers it after the existing items, and adds it through
        /// the view object. It does not check the item limit; callers do that where it applies.
        /// </summary>
        private void DoAddHouseItem(IcsHouseConsignmentViewObject currentHouse)
        {
            var newHouseItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignmentItem>();
            newHouseItem.GoodsItemNumber = currentHouse.Items.Count + 1;
            m_ViewObject.AddNewHouseItem(newHouseItem);
        }

        #endregion

        #region House Commands

        /// <summary>
        /// Adds a blank house after view validation and the house count limit; unlike CopyHouse it
        /// does not check the user's access right.
        /// </summary>
        private void AddHouseCommandHandler(object obj)
        {
            if (!View.Validate())
            {
                return;
            }

            if (!ValidateNumberOfHouses())
            {
                return;
            }

            DoAddHouse();
        }

        /// <summary>
        /// Returns true only when the user has an access right with the declaration-amend privilege
        /// key, that right has a non-null role-type list, and at least one role in the list has key
        /// "EO". The first matching privilege entry decides the result.
        /// </summary>
        private bool HasUserAccessRightsToCreateIcs2Declaration()
        {
            var userAccessRight =
                m_UserInfoService.UserAccessRights.FirstOrDefault(
                    x => x.PrivilegeKey.Equals("action://safetyandsecurity/ics2/declaration/amend"));

            // A missing privilege entry makes userAccessRight null, and the null-conditional turns
            // that into false rather than an exception.
            return userAccessRight?.AssociatedRoleTypes != null &&
                   userAccessRight.AssociatedRoleTypes.Any(
                       y => y.RoleTypeKey.Equals("EO"));
        }

        /// <summary>
        /// Same gate order as copying an item: access right with its own alert, then view
        /// validation, then the house count limit, and only then CopyHouse.
        /// </summary>
        private void CopyHouseCommandHandler(object obj)
        {
            if ( !HasUserAccessRightsToCreateIcs2Declaration())
            {
                m_MessageBoxService.Alert(Resources.PermissionDeniedMainMessageBoxCaption, Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);
                return;
            }
            if (!View.Validate())
            {
                return;
            }

            if (!ValidateNumberOfHouses())
            {
                return;
            }

            CopyHouse();
        }

        /// <summary>
        /// Copies the current house by replication and appends it with the next house number. It
        /// does nothing when no house is current.
        /// </summary>
        private void CopyHouse()
        {
            var currentHouse = (IcsHouseConsignmentViewObject) m_ViewObject.HouseConsignmentsBindingSource.Current;
            if (currentHouse == null)
            {
                return;
            }
            // Replication works on the wrapped domain entity; AddNewHouse receives the new entity
            // and adds it to the view object.
            var newHouse = new IcsDeclarationReplicator(m_DomainEntitiesProvider).ReplicateHouseConsignment(currentHouse.WrappedEntity);

            // Count-based numbering again: with 4 houses the copy becomes house 5, which stays
            // consistent because RemoveHouseCommandHandler renumbers the remaining houses from 1.
            newHouse.HouseNumber = m_ViewObject.Houses.Count + 1;
            m_ViewObject.AddNewHouse(newHouse);
        }

        /// <summary>
        /// Builds a fully populated blank house: a goods shipment holding new buyer and seller
        /// parties, new acceptance and delivery places, and one item numbered 1. Then the house is
        /// added through the view object.
        /// </summary>
        private void DoAddHouse()
        {
            var newHouse = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignment>();
            newHouse.HouseNumber = m_ViewObject.Houses.Count + 1;

            // Buyer and seller hang off GoodsShipment, so the shipment must exist before the
            // parties are assigned.
            newHouse.GoodsShipment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsGoodsShipment>();
            newHouse.GoodsShipment.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();
            newHouse.GoodsShipment.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();

            newHouse.PlaceOfAcceptance = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPlace>();
            newHouse.PlaceOfDelivery = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPlace>();

            // Each new house starts with exactly one item, matching the rule in the remove
            // handlers that a house is never left empty.
            var defaultHouseItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignmentItem>();
            defaultHouseItem.GoodsItemNumber = 1;

            newHouse.Items.Add(defaultHouseItem);

            m_ViewObject.AddNewHouse(newHouse);
        }

        /// <summary>
        /// Allows at most 99999 houses: at 99998 houses the add passes and the new house is number
        /// 99999, and at 99999 an error alert is shown and false is returned.
        /// </summary>
        private bool ValidateNumberOfHouses()
        {
            if (m_ViewObject.Houses.Count < 99999)
            {
                return true;
            }

            m_MessageBoxService.Alert(Resources.IcsDeclarationItemPresenterMaximumHousesReachedCaption, Resources.IcsDeclarationItemPresenterMaximumHousesReachedMessage, Resources.IcsDeclarationItemPresenterMaximumHousesReachedDetail,
                                      DialogIcon.Error);
            return false;
        }

        /// <summary>
        /// Removes the house passed as the command parameter after a delete prompt, renumbers every
        /// remaining house from 1, and adds a blank house if none are left. A null parameter
        /// returns before any prompt is shown.
        /// </summary>
        private void RemoveHouseCommandHandler(IcsHouseConsignmentViewObject houseConsignmentToRemove)
        {
            if (houseConsignmentToRemove == null)
            {
                return;
            }

            if (m_MessageBoxService.PromptDelete("this house") == PromptDeleteResult.DontDelete)
            {
                return;
            }

            // The house is removed before renumbering so the loop below sees only the remaining
            // houses.
            m_ViewObject.RemoveHouse(houseConsignmentToRemove);

            // Houses are renumbered by position: removing house 1 of 1,2,3 leaves the two
            // remaining houses numbered 1 and 2.
            for (int i = 0; i < m_ViewObject.Houses.Count; i++)
            {
                m_ViewObject.Houses[i].HouseNumber = i + 1;
            }

            // Removing the last house adds a fresh one through DoAddHouse. SetupParties and the
            // item grids need a house, and this keeps at least one present.
            if (!m_ViewObject.Houses.Any())
            {
                DoAddHouse();
            }
        }

        #endregion
        #region Implementation of IIcsBasePresenter<in IcsDeclarationViewObject>

        /// <summary>
        /// Must run once before any command or event can do useful work. It stores the view object,
        /// gives it to every lookup behaviour, then binds the view, subscribes to seal events,
        /// builds the summary grids, party panels and expandable lists, and finally hooks house
        /// selection changes.
        /// </summary>
        public void SetupPresenter(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Lookups receive the view object before any grid or panel is bound, so a lookup
            // started right after binding already has its target.
            m_PlaceOfAcceptanceCountryLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfDeliveryCountryLookupHandler.SetViewObject(m_ViewObject);
            
            m_PlaceOfAcceptanceUnlocodeLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfDeliveryUnlocodeLookupHandler.SetViewObject(m_ViewObject);

            m_HousePassiveBorderTransportMeansLookupBehaviour.SetViewObject(m_ViewObject);
            m_ItemPassiveBorderTransportMeansLookupBehaviour.SetViewObject(m_ViewObject);
            m_ItemTransportEquipmentLookupBehaviour.SetViewObject(m_ViewObject);
            m_CommodityCodeLookupHandler.SetViewObject(m_ViewObject);

            // The view's own bindings are set before the child grids and panels are attached to
            // it.
            View.SetBindingSource(viewObject);
            BindEvents();
            SetupHouseSummaryGrid();
            SetupHouseItemSummaryGrid();
            // SetupParties reads Houses[0], so the view object must already hold at least one
            // house when SetupPresenter runs.
            SetupParties();
            SetupExpandingGrids();
            // The selection hook is attached last. If it fired during setup,
            // OnBindingSourceHouseChanged would return early while the party presenters are still
            // null.
            m_ViewObject.HouseConsignmentsBindingSource.CurrentChanged += OnBindingSourceHouseChanged;
        }

        /// <summary>
        /// Keeps the buyer and seller panels on the selected house: each change of the current
        /// house rebinds both party presenters to that house's Buyer and Seller.
        /// </summary>
        private void OnBindingSourceHouseChanged(object sender, EventArgs e)
        {
            // Returns without action until SetupParties has created both presenters.
            if (m_SellerPartyPresenter == null || m_BuyerPartyPresenter == null)
            {
                return;
            }

            // A soft cast is used, so a null current row or a row of another type is ignored
            // rather than throwing.
            var houseConsignment = m_ViewObject.HouseConsignmentsBindingSource.Current as IcsHouseConsignmentViewObject;
            if (houseConsignment == null)
            {
                return;
            }

            // The existing presenters are rebound rather than recreated, so their views stay where
            // SetupParties placed them.
            m_BuyerPartyPresenter.ResetBindingSource(houseConsignment.Buyer);
            m_SellerPartyPresenter.ResetBindingSource(houseConsignment.Seller);
        }

        /// <summary>
        /// Creates the buyer and seller presenters on the first house, gives both the shared
        /// account lookup command, applies input masks and places their views. Later house changes
        /// rebind them through OnBindingSourceHouseChanged.
        /// </summary>
        private void SetupParties()
        {
            //Buyer
            m_BuyerPartyPresenter =
                CreatePartyPresenter(m_ViewObject.Houses[0].Buyer, "Buyer");
            m_BuyerPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

            // Masks allow upper-case letters, digits and the listed punctuation. The
            // identification number must be 1 to 17 of A-Z or 0-9. Other fields allow empty values
            // up to a limit: 70 for name, street, street 2 and PO box, 35 for premises, city and
            // county, and 17 for post code.
            m_BuyerPartyPresenter.SetMaskOnView(new PartyControlMaskArgs()
                                                    {
                                                        IdentificationNumber = @"[A-Z0-9]{1,17}",
                                                        Name = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                                                        PremisesNumber = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                                                        Street = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                                                        Street2 = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                                                        City = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                                                        County = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                                                        PostCode = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,17}",
                                                        PoBox = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}"
                                                    });

            // The buyer panel is placed only after its binding, caption, lookup command and mask
            // are set.
            View.SetBuyerControl(m_BuyerPartyPresenter.View);

            //Seller
            m_SellerPartyPresenter =
                CreatePartyPresenter(m_ViewObject.Houses[0].Seller, "Seller");
            // The seller panel is set up exactly like the buyer: same account lookup command and
            // the same mask patterns and lengths.
            m_SellerPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_SellerPartyPresenter.SetMaskOnView(new PartyControlMaskArgs()
                                                     {
                                                         IdentificationNumber = @"[A-Z0-9]{1,17}",
                                                         Name =
                                                             @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                                                         PremisesNumber =
                                                             @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                                                         Street =
                                                             @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                                                         Street2 =
                                                             @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                                                         City = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                                                         County =
                                                             @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                                                         PostCode =
                                                             @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,17}",
                                                         PoBox =
                                                             @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}"
                                                     });

            // After this call both party views are in place, and OnBindingSourceHouseChanged will
            // start rebinding them.
            View.SetSellerControl(m_SellerPartyPresenter.View);
        }

        /// <summary>
        /// Each call resolves a new party presenter from the container, binds it to the given party
        /// and sets its caption.
        /// </summary>
        private IIcsPartyPresenter CreatePartyPresenter(IcsPartyViewObject partyViewObject, string partyCaption)
        {
            // Resolved on demand rather than injected because two separate presenters are needed,
            // one for the buyer and one for the seller.
            var partyPresenter = m_UnityContainer.Resolve<IIcsPartyPresenter>();
            partyPresenter.SetBindingSource(partyViewObject);
            partyPresenter.SetPartyCaption(partyCaption);
            return partyPresenter;
        }

        /// <summary>
        /// Subscribes to the two seal events and keeps their tokens, so TearDown can remove exactly
        /// these subscriptions.
        /// </summary>
        private void BindEvents()
        {
            m_ShowHouseAdditionalSealsToken =
                m_EventAggregator.GetEvent<ShowHouseAdditionalSealsEvent>().Subscribe(ShowHouseAdditionalSealsEventHandler);
            m_ShowHouseItemAdditionalSealsToken =
               m_EventAggregator.GetEvent<ShowHouseItemAdditionalSealsEvent>().Subscribe(ShowHouseItemAdditionalSealsEventHandler);
        }

   
        /// <summary>
        /// Opens a modal seal editor for a house transport-equipment row of the current house and
        /// writes the result back only when the dialog is not cancelled. The seals are edited on
        /// copies, so cancelling leaves the equipment unchanged.
        /// </summary>
        private void ShowHouseAdditionalSealsEventHandler(IcsDeclarationHouseTransportEquipmentViewObject houseTransportEquipmentViewObject)
        {
            var house = m_ViewObject.HouseConsignmentsBindingSource.Current as IcsHouseConsignmentViewObject;
            if (house == null)
            {
                return;
            }

            // The event comes through the shared aggregator, so a publish for equipment that is
            // not in the current house is ignored here.
            if ( ! house.TransportEquipment.Contains(houseTransportEquipmentViewObject))
            {
                return;
            }

            // Each seal is copied into a new dialog view object, so the dialog edits these copies
            // and not the equipment's own seal objects.
            var sealList =
                    houseTransportEquipmentViewObject.AdditionalSeals.Select(x => new IcsDeclarationHouseSealsViewObject { AdditionalSeal = x.AdditionalSeal }).ToList();

            // The dialog allows at most 8 seal rows. Its grid caption prefixes the container
            // number, so container C1 gives "C1-Additional Seals".
            AdditionalListDialogArgs args = new AdditionalListDialogArgs
            {
                EntityFriendlyName = "Additional Seal",
                DialogCaption = "Additional Seals",
                GridBuilderName = GridBuilderNames.IcsDeclarationHouseSealsGridBuilderName,
                GridCaption = string.Format("{0}-Additional Seals", houseTransportEquipmentViewObject.ContainerIdentificationNumber),
                MaximumNumberOfRows = 8
            };
            IShowAdditionalListDialogPresenter<IcsDeclarationHouseSealsViewObject> presenter =
                m_UnityContainer.Resolve<IShowAdditionalListDialogPresenter<IcsDeclarationHouseSealsViewObject>>();

            presenter.SetupPresenter(sealList, args);

            object dialogReturnObject;
            // The dialog runs modally; its edited list comes back through the out parameter and is
            // read only when the result is not Cancel.
            var dialogResult = m_ModalDialogService.ShowDialog(presenter, out dialogReturnObject);

            // Any result other than Cancel counts as acceptance and leads to the seals being
            // replaced.
            if (dialogResult == MessageDialogResult.Cancel)
            {
                return;
            }

            // The returned object is cast to the same list type that was passed in, then copied
            // again with ToList before ReplaceAdditionalSeals swaps it in.
            houseTransportEquipmentViewObject.ReplaceAdditionalSeals(((List<IcsDeclarationHouseSealsViewObject>)dialogReturnObject).ToList());
        }
        
        /// <summary>
        /// Item-level counterpart of the house seal handler: it checks that the equipment belongs
        /// to the current item, edits copies of its seals in an 8-row modal dialog, and replaces
        /// them only when the dialog is not cancelled.
        /// </summary>
        private void ShowHouseItemAdditionalSealsEventHandler(IcsDeclarationHouseItemTransportEquipmentViewObject itemTransportEquipmentViewObject)
        {
            var houseItem = m_ViewObject.HouseConsignmentItemsBindingSource.Current as IcsHouseConsignmentItemViewObject;
            if (houseItem == null)
            {
                return;
            }

            // The membership check uses the current item's TransportEquipment, so events for
            // equipment of other items or editors are ignored.
            if (!houseItem.TransportEquipment.Contains(itemTransportEquipmentViewObject))
            {
                return;
            }

            var sealList = itemTransportEquipmentViewObject.AdditionalSeals.Select(x => new IcsDeclarationHouseItemSealsViewObject { AdditionalSeal = x.AdditionalSeal }).ToList();

            AdditionalListDialogArgs args = new AdditionalListDialogArgs
            {
                EntityFriendlyName = "Additional Seal",
                DialogCaption = "Additional Seals",
                GridBuilderName = GridBuilderNames.IcsDeclarationHouseItemSealsGridBuilderName,
                GridCaption = string.Format("{0}-Additional Seals", itemTransportEquipmentViewObject.ContainerIdentificationNumber),
                MaximumNumberOfRows = 8
            };
            IShowAdditionalListDialogPresenter<IcsDeclarationHouseItemSealsViewObject> presenter =
                m_UnityContainer.Resolve<IShowAdditionalListDialogPresenter<IcsDeclarationHouseItemSealsViewObject>>();

            presenter.SetupPresenter(sealList, args);

            object dialogReturnObject;
            var dialogResult = m_ModalDialogService.ShowDialog(presenter, out dialogReturnObject);

            if (dialogResult == MessageDialogResult.Cancel)
            {
                return;
            }

            itemTransportEquipmentViewObject.ReplaceAdditionalSeals(((List<IcsDeclarationHouseItemSealsViewObject>)dialogReturnObject).ToList());
        }

        /// <summary>
        /// Creates the thirteen expandable sub-lists and hands each view to its slot in the main
        /// view. The six house lists follow the row in HouseConsignmentsBindingSource and the seven
        /// item lists follow HouseConsignmentItemsBindingSource, each with its own row limit.
        /// </summary>
        private void SetupExpandingGrids()
        {
            // Types used at both levels are resolved with a "House" or "Item" key so each level
            // gets its own registration. Routing countries, packages and dangerous goods occur at
            // one level only and are resolved without a key.
            m_HouseSupportingDocumentListPresenter =
                m_ExpandableListFactory.ResolveItemList<IIcsSupportingDocument>("House");
            // Each list names both the domain list it manages and the view-object property it
            // shows; here the two names are the same.
            m_HouseSupportingDocumentListPresenter.Setup(new ExpandableItemListArgs
                                                             {
                                                                 Caption = "Supporting documents",
                                                                 GridBuilderName =
                                                                     GridBuilderNames.
                                                                     IcsDeclarationHouseSupportingDocumentsGridBuilderName,
                                                                 EntityFriendlyName = "Supporting document",
                                                                 ViewObject = m_ViewObject,
                                                                 MaximumNumberOfItems = 99,
                                                                 NameOfDomainObjectListToManage = "SupportingDocuments",
                                                                 NameOfPropertyToManage = "SupportingDocuments",
                                                                 RowBindingSourcePropertyName =
                                                                     "HouseConsignmentsBindingSource",
                                                                 ModuleName = Resources.ModuleName
                                                             });

            View.SetHouseSupportingDocumentsGrid(m_HouseSupportingDocumentListPresenter.View);

            // House additional information allows up to 99 entries, tracking the current house
            // row.
            m_HouseAdditionalInformationListPresenter = m_ExpandableListFactory.ResolveItemList<IIcsAdditionalInformation>(
                "House");
            m_HouseAdditionalInformationListPresenter.Setup(new ExpandableItemListArgs
                                                                {
                                                                    Caption = "Additional information",
                                                                    GridBuilderName =
                                                                        GridBuilderNames.
                                                                        IcsDeclarationHouseAdditionalInformationGridBuilderName,
                                                                    EntityFriendlyName = "Additional information",
                                                                    ViewObject = m_ViewObject,
                                                                    MaximumNumberOfItems = 99,
                                                                    NameOfDomainObjectListToManage =
                                                                        "AdditionalInformation",
                                                                    NameOfPropertyToManage = "AdditionalInformation",
                                                                    RowBindingSourcePropertyName =
                                                                        "HouseConsignmentsBindingSource",
                                                                    ModuleName = Resources.ModuleName
                                                                });

            View.SetHouseAdditionalInformationGrid(m_HouseAdditionalInformationListPresenter.View);

            // Supply chain actors are capped at 9 per house, and likewise 9 per item further down.
            m_HouseAdditionalSupplyChainActorListPresenter =
                m_ExpandableListFactory.ResolveItemList<IIcsAdditionalSupplyChainActor>("House");
            m_HouseAdditionalSupplyChainActorListPresenter.Setup(new ExpandableItemListArgs
                                                                     {
                                                                         Caption = "Additional supply chain actors",
                                                                         GridBuilderName =
                                                                             GridBuilderNames.
                                                                             IcsDeclarationHouseSupplyChainActorsGridBuilderName,
                                                                         EntityFriendlyName =
                                                                             "Additional supply chain actor",
                                                                         ViewObject = m_ViewObject,
                                                                         MaximumNumberOfItems = 9,
                                                                         NameOfDomainObjectListToManage =
                                                                             "AdditionalSupplyChainActors",
                                                                         NameOfPropertyToManage =
                                                                             "AdditionalSupplyChainActors",
                                                                         RowBindingSourcePropertyName =
                                                                             "HouseConsignmentsBindingSource",
                                                                         ModuleName = Resources.ModuleName
                                                                     });

            View.SetHouseAdditionalSupplyChainActorGrid(m_HouseAdditionalSupplyChainActorListPresenter.View);

            // Routing countries belong to the house's goods shipment, so the managed domain list
            // is given as the dotted path "GoodsShipment.RoutingCountries" while the view property
            // is plain "RoutingCountries".
            m_HouseRoutingCountriesListPresenter = m_ExpandableListFactory.ResolveItemList<IIcsRoutingCountry>();
            m_HouseRoutingCountriesListPresenter.Setup(new ExpandableItemListArgs
                                                           {
                                                               Caption = "Routing countries",
                                                               GridBuilderName =
                                                                   GridBuilderNames.
                                                                   IcsDeclarationHouseRoutingCountriesGridBuilderName,
                                                               EntityFriendlyName = "Routing country",
                                                               ViewObject = m_ViewObject,
                                                               MaximumNumberOfItems = 99,
                                                               NameOfDomainObjectListToManage =
                                                                   string.Format("{0}.{1}", "GoodsShipment",
                                                                                 "RoutingCountries"),
                                                               NameOfPropertyToManage = "RoutingCountries",
                                                               RowBindingSourcePropertyName =
                                                                   "HouseConsignmentsBindingSource",
                                                               ModuleName = Resources.ModuleName
                                                           });

            View.SetHouseRoutingCountriesGrid(m_HouseRoutingCountriesListPresenter.View);

            // Passive border transport means at house level also sit under GoodsShipment and plug
            // in the house grid lookup as the row lookup action.
            m_HousePassiveBorderTransportMeansListPresenter =
                m_ExpandableListFactory.ResolveItemList<IIcsPassiveBorderTransportMeans>("House");
            m_HousePassiveBorderTransportMeansListPresenter.Setup(new ExpandableItemListArgs
                                                                      {
                                                                          Caption = "Passive border transport means",
                                                                          GridBuilderName =
                                                                              GridBuilderNames.
                                                                              IcsDeclarationHousePassiveBorderTransportMeansGridBuilderName,
                                                                          EntityFriendlyName = "Passive border transport means",
                                                                          ViewObject = m_ViewObject,
                                                                          MaximumNumberOfItems = 99,
                                                                          NameOfDomainObjectListToManage =
                                                                              string.Format("{0}.{1}", "GoodsShipment",
                                                                                            "PassiveBorderTransportMeans"
                                                                                    ),
                                                                          NameOfPropertyToManage =
                                                                              "PassiveBorderTransportMeans",
                                                                          RowBindingSourcePropertyName =
                                                                              "HouseConsignmentsBindingSource",
                                                                          ModuleName = Resources.ModuleName,
                                                                          CustomLookupAction = m_HousePassiveBorderTransportMeansLookupBehaviour.LookupAction
                                                                      });

            View.SetHousePassiveBorderTransportMeansGrid(m_HousePassiveBorderTransportMeansListPresenter.View);


            // House transport equipment is capped at 9999 rows, lives under GoodsShipment, and
            // uses m_ItemTransportEquipmentLookupBehaviour as its row lookup action, the same
            // behaviour as the item-level equipment list.
            m_HouseTransportEquipmentListPresenter =
                m_ExpandableListFactory.ResolveItemList<IIcsTransportEquipment>("House");
            m_HouseTransportEquipmentListPresenter.Setup(new ExpandableItemListArgs
                                                             {
                                                                 Caption = "Transport equipment (Containers/Seals)",
                                                                 GridBuilderName =
                                                                     GridBuilderNames.
                                                                     IcsDeclarationHouseTransportEquipmentGridBuilderName
                                                                 ,
                                                                 EntityFriendlyName = "Transport equipment",
                                                                 ViewObject = m_ViewObject,
                                                                 MaximumNumberOfItems = 9999,
                                                                 NameOfDomainObjectListToManage =
                                                                     string.Format("{0}.{1}", "GoodsShipment",
                                                                                   "TransportEquipment"),
                                                                 NameOfPropertyToManage = "TransportEquipment",
                                                                 RowBindingSourcePropertyName =
                                                                     "HouseConsignmentsBindingSource",
                                                                 ModuleName = Resources.ModuleName,
                                                                 CustomLookupAction = m_ItemTransportEquipmentLookupBehaviour.LookupAction
                                                             });

            View.SetHouseTransportEquipmentGrid(m_HouseTransportEquipmentListPresenter.View);

            // From here on, lists bind to the current item row; packages are capped at 99 per
            // item.
            m_HouseItemPackageListPresenter = m_ExpandableListFactory.ResolveItemList<IIcsPackage>();
            m_HouseItemPackageListPresenter.Setup(new ExpandableItemListArgs
                                                      {
                                                          Caption = "Packages",
                                                          GridBuilderName =
                                                              GridBuilderNames.
                                                              IcsDeclarationHouseItemPackagingGridBuilderName,
                                                          EntityFriendlyName = "Package",
                                                          ViewObject = m_ViewObject,
                                                          MaximumNumberOfItems = 99,
                                                          NameOfDomainObjectListToManage = "Packages",
                                                          NameOfPropertyToManage = "Packages",
                                                          RowBindingSourcePropertyName =
                                                              "HouseConsignmentItemsBindingSource",
                                                          ModuleName = Resources.ModuleName
                                                      });

            View.SetHouseItemPackagesGrid(m_HouseItemPackageListPresenter.View);

            // Item-level lists manage item properties directly, so their domain list names have no
            // GoodsShipment prefix.
            m_HouseItemSupportingDocumentListPresenter =
                m_ExpandableListFactory.ResolveItemList<IIcsSupportingDocument>("Item");
            m_HouseItemSupportingDocumentListPresenter.Setup(new ExpandableItemListArgs
                                                                 {
                                                                     Caption = "Supporting documents",
                                                                     GridBuilderName =
                                                                         GridBuilderNames.
                                                                         IcsDeclarationHouseItemSupportingDocumentsGridBuilderName
                                                                     ,
                                                                     EntityFriendlyName = "Supporting document",
                                                                     ViewObject = m_ViewObject,
                                                                     MaximumNumberOfItems = 99,
                                                                     NameOfDomainObjectListToManage =
                                                                         "SupportingDocuments",
                                                                     NameOfPropertyToManage = "SupportingDocuments",
                                                                     RowBindingSourcePropertyName =
                                                                         "HouseConsignmentItemsBindingSource",
                                                                     ModuleName = Resources.ModuleName
                                                                 });

            View.SetHouseItemSupportingDocumentsGrid(m_HouseItemSupportingDocumentListPresenter.View);

            m_HouseItemAdditionalInformationListPresenter =
                m_ExpandableListFactory.ResolveItemList<IIcsAdditionalInformation>("Item");
            m_HouseItemAdditionalInformationListPresenter.Setup(new ExpandableItemListArgs
                                                                    {
                                                                        Caption = "Additional information",
                                                                        GridBuilderName =
                                                                            GridBuilderNames.
                                                                            IcsDeclarationHouseItemAdditionalInformationGridBuilderName
                                                                        ,
                                                                        EntityFriendlyName = "Additional information",
                                                                        ViewObject = m_ViewObject,
                                                                        MaximumNumberOfItems = 99,
                                                                        NameOfDomainObjectListToManage =
                                                                            "AdditionalInformation",
                                                                        NameOfPropertyToManage = "AdditionalInformation",
                                                                        RowBindingSourcePropertyName =
                                                                            "HouseConsignmentItemsBindingSource",
                                                                        ModuleName = Resources.ModuleName
                                                                    });

            View.SetHouseItemAdditionalInformationGrid(m_HouseItemAdditionalInformationListPresenter.View);

            m_HouseItemAdditionalSupplyChainActorListPresenter =
                m_ExpandableListFactory.ResolveItemList<IIcsAdditionalSupplyChainActor>("Item");
            m_HouseItemAdditionalSupplyChainActorListPresenter.Setup(new ExpandableItemListArgs
                                                                         {
                                                                             Caption =
                                                                                 "Additional supply chain actors",
                                                                             GridBuilderName =
                                                                                 GridBuilderNames.
                                                                                 IcsDeclarationHouseItemAdditionalSupplyChainActorsGridBuilderName,
                                                                             EntityFriendlyName =
                                                                                 "Additional supply chain actor",
                                                                             ViewObject = m_ViewObject,
                                                                             MaximumNumberOfItems = 9,
                                                                             NameOfDomainObjectListToManage =
                                                                                 "AdditionalSupplyChainActors",
                                                                             NameOfPropertyToManage =
                                                                                 "AdditionalSupplyChainActors",
                                                                             RowBindingSourcePropertyName =
                                                                                 "HouseConsignmentItemsBindingSource",
                                                                             ModuleName = Resources.ModuleName
                                                                         });

            View.SetHouseItemAdditionalSupplyChainActorGrid(m_HouseItemAdditionalSupplyChainActorListPresenter.View);

            // Item transport equipment mirrors the house list, with a cap of 9999 rows and the
            // same equipment lookup action, but it is bound to the item binding source.
            m_HouseItemTransportEquipmentListPresenter =
                m_ExpandableListFactory.ResolveItemList<IIcsTransportEquipment>("Item");
            m_HouseItemTransportEquipmentListPresenter.Setup(new ExpandableItemListArgs
                                                                 {
                                                                     Caption =
                                                                         "Transport equipment (Containers/Seals)",
                                                                     GridBuilderName =
                                                                         GridBuilderNames.
                                                                         IcsDeclarationHouseItemTransportEquipmentGridBuilderName,
                                                                     EntityFriendlyName = "Transport equipment",
                                                                     ViewObject = m_ViewObject,
                                                                     MaximumNumberOfItems = 9999,
                                                                     NameOfDomainObjectListToManage =
                                                                         "TransportEquipment",
                                                                     NameOfPropertyToManage = "TransportEquipment",
                                                                     RowBindingSourcePropertyName =
                                                                         "HouseConsignmentItemsBindingSource",
                                                                     ModuleName = Resources.ModuleName,
                                                                     CustomLookupAction = m_ItemTransportEquipmentLookupBehaviour.LookupAction
                                                                 });

            View.SetItemTransportEquipmentGrid(m_HouseItemTransportEquipmentListPresenter.View);

            // Dangerous goods are resolved without a key, because this type exists only at item
            // level; up to 99 entries per item.
            m_HouseItemDangerousGoodsListPresenter = m_ExpandableListFactory.ResolveItemList<IIcsDangerousGoods>();
            m_HouseItemDangerousGoodsListPresenter.Setup(new ExpandableItemListArgs
                                                             {
                                                                 Caption = "Dangerous goods",
                                                                 GridBuilderName =
                                                                     GridBuilderNames.
                                                                     IcsDeclarationHouseItemDangerousGoodsGridBuilderName,
                                                                 EntityFriendlyName = "Dangerous goods",
                                                                 ViewObject = m_ViewObject,
                                                                 MaximumNumberOfItems = 99,
                                                                 NameOfDomainObjectListToManage = "DangerousGoods",
                                                                 NameOfPropertyToManage = "DangerousGoods",
                                                                 RowBindingSourcePropertyName =
                                                                     "HouseConsignmentItemsBindingSource",
                                                                 ModuleName = Resources.ModuleName
                                                             });

            View.SetHouseItemDangerousGoodsGrid(m_HouseItemDangerousGoodsListPresenter.View);



            // Item passive border transport means use the item-specific grid lookup, unlike the
            // house list above, which uses the house one.
            m_HouseItemPassiveBorderTransportMeansListPresenter =
                m_ExpandableListFactory.ResolveItemList<IIcsPassiveBorderTransportMeans>("Item");
            m_HouseItemPassiveBorderTransportMeansListPresenter.Setup(new ExpandableItemListArgs
                                                                          {
                                                                              Caption = "Passive border transport means",
                                                                              GridBuilderName =
                                                                                  GridBuilderNames.
                                                                                  IcsDeclarationHouseItemPassiveBorderTransportMeansGridBuilderName
                                                                                  ,
                                                                              EntityFriendlyName =
                                                                                  "Passive border transport means",
                                                                              ViewObject = m_ViewObject,
                                                                              MaximumNumberOfItems = 99,
                                                                              NameOfDomainObjectListToManage =
                                                                                  "PassiveBorderTransportMeans",
                                                                              NameOfPropertyToManage =
                                                                                  "PassiveBorderTransportMeans",
                                                                              RowBindingSourcePropertyName =
                                                                                  "HouseConsignmentItemsBindingSource",
                                                                              ModuleName = Resources.ModuleName,
                                                                              CustomLookupAction = m_ItemPassiveBorderTransportMeansLookupBehaviour.LookupAction
                                                                          });

            View.SetHouseItemPassiveBorderTransportMeansGrid(m_HouseItemPassiveBorderTransportMeansListPresenter.View);
        }

        /// <summary>
        /// Builds the house summary grid from its named layout and feeds it the shared house
        /// binding source. Selecting a row there changes the current house that all house-level
        /// lists and party panels follow.
        /// </summary>
        private void SetupHouseSummaryGrid()
        {
            m_HouseSummaryGridPresenter.BuildGrid(GridBuilderNames.IcsHouseConsignmentGridBuilderName);
            // The grid shares the view object's binding source instance, so its row selection is
            // the same "current house" that the handlers read.
            m_HouseSummaryGridPresenter.DataSource = m_ViewObject.HouseConsignmentsBindingSource;
            View.SetHouseSummaryGridControl(m_HouseSummaryGridPresenter.View);
        }

        /// <summary>
        /// Same as the house grid, but over HouseConsignmentItemsBindingSource. This grid drives
        /// which item the item-level lists and remove and copy commands act on.
        /// </summary>
        private void SetupHouseItemSummaryGrid()
        {
            m_HouseItemSummaryGridPresenter.BuildGrid(GridBuilderNames.IcsHouseItemConsignmentGridBuilderName);
            m_HouseItemSummaryGridPresenter.DataSource = m_ViewObject.HouseConsignmentItemsBindingSource;
            View.SetHouseItemSummaryGridControl(m_HouseItemSummaryGridPresenter.View);
        }
        #endregion

        #region TearDown

        /// <summary>
        /// Undoes what SetupPresenter wired. Every child presenter and token is null-checked, so
        /// TearDown can run even if setup never happened or stopped partway.
        /// </summary>
        public void TearDown()
        {
            View?.HostClosed();

            // Detaching the selection handler first stops party rebinding while the child
            // presenters are being torn down.
            if (m_ViewObject != null)
            {
                m_ViewObject.HouseConsignmentsBindingSource.CurrentChanged -= OnBindingSourceHouseChanged;
            }

            // All thirteen list presenters are torn down; each was created in SetupExpandingGrids
            // and is owned by this presenter.
            m_HouseSupportingDocumentListPresenter?.TearDown();
            m_HouseAdditionalInformationListPresenter?.TearDown();
            m_HouseAdditionalSupplyChainActorListPresenter?.TearDown();
            m_HouseRoutingCountriesListPresenter?.TearDown();
            m_HousePassiveBorderTransportMeansListPresenter?.TearDown();
            m_HouseTransportEquipmentListPresenter?.TearDown();

            m_HouseItemPackageListPresenter?.TearDown();
            m_HouseItemSupportingDocumentListPresenter?.TearDown();
            m_HouseItemAdditionalInformationListPresenter?.TearDown();
            m_HouseItemAdditionalSupplyChainActorListPresenter?.TearDown();
            m_HouseItemTransportEquipmentListPresenter?.TearDown();
            m_HouseItemDangerousGoodsListPresenter?.TearDown();
            m_HouseItemPassiveBorderTransportMeansListPresenter?.TearDown();

            // Unsubscribing by the stored token removes only this presenter's handler from the
            // shared event.
            if (m_ShowHouseAdditionalSealsToken != null)
            {
                m_EventAggregator.GetEvent<ShowHouseAdditionalSealsEvent>().Unsubscribe(m_ShowHouseAdditionalSealsToken);
            }

            if (m_ShowHouseItemAdditionalSealsToken != null)
            {
                m_EventAggregator.GetEvent<ShowHouseItemAdditionalSealsEvent>().Unsubscribe(m_ShowHouseItemAdditionalSealsToken);
            }
        }

        #endregion
    }
}
