/*
 * Drives the house-consignment and consignment-item section of a CTC declaration editor: it binds
 * a view to a declaration view object, adds and removes houses and items while keeping their
 * numbering consistent, and hosts party controls, two summary grids and many expandable document
 * lists. The constructor resolves lookup behaviours and the list factory, hands itself to the view
 * and builds the commands. SetupPresenter must then be called with a view object holding at least
 * one house with at least one item; it creates the party and list presenters and collects them as
 * conditional controls. SetupDataElementConditions applies per-xpath conditions to the view and to
 * those controls, so it only reaches them after SetupPresenter. CurrentChanged events on the house
 * and item binding sources rebind the party controls to the selected row, and TearDown
 * unsubscribes them and tears down the item-level lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.LookupManagement;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.ConditionalControl;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Items
{
    /// <summary>
    /// Depends on the shared view object m_ViewObject, which is null until SetupPresenter runs, so
    /// every handler and helper that reads it assumes setup has already happened.
    /// </summary>
    public class CtcDeclarationItemPresenter : ICtcDeclarationItemPresenter
    {
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly ICtcPartyLookupManager m_PartyLookupManager;
        private readonly IAddAccountToCrm m_AddAccountToCrm;
        /// <summary>
        /// Country lookup behaviours, one per field, each resolved under its own key; they expose
        /// the lookup commands published below and need the view object given in
        /// SetupLookupBehaviours.
        /// </summary>
        private readonly ILookupBehaviour<CtcDeclarationViewObject> m_HouseDispatchCountryLookupBehaviour;
        private readonly ILookupBehaviour<CtcDeclarationViewObject> m_HouseDestinationCountryLookupBehaviour;
        private readonly ILookupBehaviour<CtcDeclarationViewObject> m_HouseItemDispatchCountryLookupBehaviour;
        private readonly ILookupBehaviour<CtcDeclarationViewObject> m_HouseItemDestinationCountryLookupBehaviour;
        private readonly IExpandableListFactory m_ExpandableListFactory;
        /// <summary>
        /// Grid lookup behaviours whose LookupAction becomes the CustomLookupAction of an
        /// expandable list; one instance can serve more than one list.
        /// </summary>
        private readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_DepartureTransportMeansGridLookupBehaviour;
        private readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_TransportDocumentTypeGridLookupBehaviour;
        private  readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_AdditionalReferenceTypeGridLookupBehaviour;
        private readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_HouseItemPreviousDocumentGridPackageTypeLookupBehaviour;
        private readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_HouseConsignmentPreviousDocumentGridExportTypeLookupBehaviour;
        private CtcDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Party presenters for the current house's consignor and consignee and the current item's
        /// consignee; they are created in SetupParties and rebound whenever the selected house or
        /// item changes.
        /// </summary>
        private IPartyPresenter m_ConsignorPartyPresenter;
        private IPartyPresenter m_ConsigneePartyPresenter;
        private IPartyPresenter m_ItemConsigneePartyPresenter;
        private readonly ISequoiaEntityGridPresenter<CtcHouseConsignmentViewObject> m_HouseSummaryGridPresenter;
        private readonly ISequoiaEntityGridPresenter<CtcHouseConsignmentItemViewObject> m_HouseItemSummaryGridPresenter;
        /// <summary>
        /// Presenters for the expandable lists that follow the selected consignment item (the Item
        /// prefix) or the selected house; each is created in SetupExpandableGrids.
        /// </summary>
        private IExpandableItemListControllerPresenter<ICtcDangerousGoods> m_ItemDangerousGoodsListPresenter;
        private IExpandableItemListControllerPresenter<ICtcPackaging> m_ItemPackagesListPresenter;
        private IExpandableItemListControllerPresenter<ICtcHouseItemPreviousDocument> m_ItemPreviousDocumentsListPresenter;
        private IExpandableItemListControllerPresenter<ICtcSupportingDocument> m_ItemSupportingDocumentsListPresenter;
        private IExpandableItemListControllerPresenter<ICtcDocument> m_ItemTransportDocumentsListPresenter;
        private IExpandableItemListControllerPresenter<ICtcAdditionalInformation> m_ItemAdditionalInformationListPresenter;
        private IExpandableItemListControllerPresenter<ICtcDocument> m_ItemAdditionalReferencesListPresenter;
        private IExpandableItemListControllerPresenter<ICtcSupplyChainActor> m_ItemSupplyChainActorsListPresenter;
        private IExpandableItemListControllerPresenter<ICtcTransportMeans> m_DepartureTransportMeansListPresenter;
        private IExpandableItemListControllerPresenter<ICtcPreviousDocument> m_PreviousDocumentListPresenter;
        private IExpandableItemListControllerPresenter<ICtcSupportingDocument> m_SupportingDocumentListPresenter;
        private IExpandableItemListControllerPresenter<ICtcDocument> m_TransportDocumentListPresenter;
        private IExpandableItemListControllerPresenter<ICtcAdditionalInformation> m_AdditionalInformationListPresenter;
        private IExpandableItemListControllerPresenter<ICtcDocument> m_AdditionalReferencesListPresenter;
        private IExpandableItemListControllerPresenter<ICtcSupplyChainActor> m_AdditionalSupplyChainActorsListPresenter;
        public ICtcDeclarationItemView View { get; }
        public ICommand AddHouseCommand { get; private set; }
        public ICommand RemoveHouseCommand { get; private set; }
        public ICommand LookupDispatchCountry { get; private set; }
        public ICommand LookupItemDispatchCountry { get; private set; }
        public ICommand LookupItemDestinationCountry { get; private set; }
        public ICommand LookupDestinationCountry { get; set; }
        public ICommand AddHouseItemCommand { get; private set; }
        public ICommand RemoveHouseItemCommand { get; private set; }

        /// <summary>
        /// Every party presenter and expandable list presenter is added here so that
        /// ToggleExternalControls can find it by its xpath tag and apply a data-element condition
        /// to it.
        /// </summary>
        private readonly IList<IConditionalControl> m_ConditionalControls = new List<IConditionalControl>();

        /// <summary>
        /// Receives the Unity container only to resolve the named list factory; everything else
        /// comes in as constructor arguments.
        /// </summary>
        public CtcDeclarationItemPresenter(IUnityContainer unityContainer, ICtcDeclarationItemView view,
            IDelegateCommandFactory commandFactory, IMessageBoxService messageBoxService, IDomainEntitiesProvider domainEntitiesProvider,
            IPartyPresenterFactory partyPresenterFactory, ICtcPartyLookupManager partyLookupManager, IAddAccountToCrm addAccountToCrm,
            ISequoiaEntityGridPresenter<CtcHouseConsignmentViewObject> houseSummaryGridPresenter,
            ISequoiaEntityGridPresenter<CtcHouseConsignmentItemViewObject> houseItemSummaryGridPresenter,
            ILookupBehaviourFactory<CtcDeclarationViewObject> lookupBehaviourFactory)
        {
            m_CommandFactory = commandFactory;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_PartyPresenterFactory = partyPresenterFactory;
            m_PartyLookupManager = partyLookupManager;
            m_AddAccountToCrm = addAccountToCrm;
            m_HouseSummaryGridPresenter = houseSummaryGridPresenter;
            m_HouseItemSummaryGridPresenter = houseItemSummaryGridPresenter;                
            // Lookup keys are the lookup interface's type name followed by a suffix, so this key
            // is "ICountryLookup-HouseDispatchCountry"; the factory has to know a behaviour under
            // each exact string built here.
            m_HouseDispatchCountryLookupBehaviour = lookupBehaviourFactory.Resolve(string.Format("{0}-HouseDispatchCountry", typeof(ICountryLookup).Name));
            m_HouseDestinationCountryLookupBehaviour = lookupBehaviourFactory.Resolve(string.Format("{0}-HouseDestinationCountry", typeof(ICountryLookup).Name));
            m_HouseItemDispatchCountryLookupBehaviour = lookupBehaviourFactory.Resolve(string.Format("{0}-HouseItemDispatchCountry", typeof(ICountryLookup).Name));
            m_HouseItemDestinationCountryLookupBehaviour = lookupBehaviourFactory.Resolve(string.Format("{0}-HouseItemDestinationCountry", typeof(ICountryLookup).Name));
            // The expandable-list factory is a named registration, so it resolves only if the
            // container holds an IExpandableListFactory under this exact name.
            m_ExpandableListFactory = unityContainer.Resolve<IExpandableListFactory>("listFactory://CtcDeclaration");
            m_HouseItemPreviousDocumentGridPackageTypeLookupBehaviour = lookupBehaviourFactory.ResolveGrid(string.Format("{0}-HouseItemPreviousDocumentGridPackageTypeLookupBehaviour", typeof(IKindOfPackagesLookup).Name));
            m_HouseConsignmentPreviousDocumentGridExportTypeLookupBehaviour = lookupBehaviourFactory.ResolveGrid(string.Format("{0}-HouseConsignmentPreviousDocumentGridExportTypeLookupBehaviour", typeof (ICtcPreviousDocumentExportTypeLookup).Name));
            m_DepartureTransportMeansGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid(string.Format("{0}-HouseConsignment", typeof(ICtcTransportMeansTypeLookup).Name));
            // The transport document type and additional reference type keys are just the
            // interface names, with no suffix.
            m_TransportDocumentTypeGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid(typeof(ICtcTransportDocumentTypeLookup).Name);
            m_AdditionalReferenceTypeGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid(typeof(ICtcAdditionalReferenceTypeLookup).Name);

            View = view;
            // The view receives the presenter before CreateCommands runs, so the command
            // properties are still null at this moment and the view must not read them inside
            // SetPresenter.
            View.SetPresenter(this);
            CreateCommands();
        }

        /// <summary>
        /// Add and remove commands wrap this presenter's handlers, while the four country lookup
        /// commands are taken directly from their lookup behaviours rather than created here.
        /// </summary>
        private void CreateCommands()
        {
            AddHouseCommand = m_CommandFactory.CreateDelegateCommand<object>(AddHouseCommandHandler);
            RemoveHouseCommand = m_CommandFactory.CreateDelegateCommand<CtcHouseConsignmentViewObject>(RemoveHouseCommandHandler);
            AddHouseItemCommand = m_CommandFactory.CreateDelegateCommand<object>(AddHouseItemCommandHandler);
            RemoveHouseItemCommand = m_CommandFactory.CreateDelegateCommand<CtcHouseConsignmentItemViewObject>(RemoveHouseItemCommandHandler);
            LookupDispatchCountry = m_HouseDispatchCountryLookupBehaviour.LookupCommand;
            LookupDestinationCountry = m_HouseDestinationCountryLookupBehaviour.LookupCommand;
            LookupItemDispatchCountry = m_HouseItemDispatchCountryLookupBehaviour.LookupCommand;
            LookupItemDestinationCountry = m_HouseItemDestinationCountryLookupBehaviour.LookupCommand;
        }

        /// <summary>
        /// Validates the view first so a new house is not added over invalid input, then checks the
        /// item limit, because DoAddHouse always brings one new item with the house.
        /// </summary>
        private void AddHouseCommandHandler(object obj)
        {
            if (!View.Validate())
                return;

            if (!ValidateNumberOfHouses(m_ViewObject))
                return;

            DoAddHouse();
        } 

        /// <summary>
        /// Adds an item to whichever house is current in the house binding source; the cast assumes
        /// a house row is selected.
        /// </summary>
        private void AddHouseItemCommandHandler(object obj)
        {
            if (!View.Validate())
                return;

            var currentHouse = (CtcHouseConsignmentViewObject)m_ViewObject.HouseConsignmentsBindingSource.Current;
            if (!ValidateNumberOfHouseItems(currentHouse))
                return;

            DoAddHouseItem(currentHouse);
        }

        /// <summary>
        /// Numbers the new item by its position in its own house, then lets the view object add it;
        /// the domain entity is built with an empty consignee and contact person so the item
        /// consignee control has something to bind to.
        /// </summary>
        private void DoAddHouseItem(CtcHouseConsignmentViewObject currentHouse)
        {
            var newHouseItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignmentItem>();
            // A house with 3 items gives the new item goods item number 4; the number is clamped
            // so it never goes above 99999.
            newHouseItem.GoodsItemNumber = currentHouse.Items.Count + 1;
            if (newHouseItem.GoodsItemNumber > 99999)
                newHouseItem.GoodsItemNumber = 99999;
            // The declaration-wide number is first set from the house-local count; outside the
            // transitional period ReNumberHouseItems then overwrites ItemNumber across all houses.
            newHouseItem.DeclarationGoodsItemNumber = currentHouse.Items.Count + 1;
            newHouseItem.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            newHouseItem.Consignee.ContactDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
            m_ViewObject.AddNewHouseItem(newHouseItem);
            // Outside the transitional period item numbers run on across houses, so adding to one
            // house shifts the numbers of every later house and the whole declaration is
            // renumbered.
            if (m_ViewObject.IsInTransitionalPeriod == false)
            {
                ReNumberHouseItems();
            }
        }

        /// <summary>
        /// Blocks the add once the declaration holds 1999 items in total across all houses, not per
        /// house; with 1998 items the add goes ahead and makes 1999, and the next attempt shows the
        /// alert and returns false.
        /// </summary>
        private bool ValidateNumberOfHouseItems(CtcHouseConsignmentViewObject currentHouse)
        {
            if (GetTotalItemsAcrossAllHouseConsignments() >= 1999)
            {
                m_MessageBoxService.Alert(Resources.CtcDeclarationItemPresenterAddHouseConsignmentItemMaxExceededCaption,
                    Resources.CtcDeclarationItemPresenterAddHouseConsignmentItemMaxExceededMessage,
                    Resources.CtcDeclarationItemPresenterAddHouseConsignmentItemMaxExceededDetail, DialogIcon.Asterisk);
                return false;
            }
            return true;
        }

        private int GetTotalItemsAcrossAllHouseConsignments()
        {
            // Totals item counts over every house; an empty house list gives 0.
            return m_ViewObject.Houses.Sum(x => x.Items.Count);
        }

        /// <summary>
        /// A null argument (no row selected) is ignored; any prompt answer other than No goes ahead
        /// with the delete.
        /// </summary>
        private void RemoveHouseItemCommandHandler(CtcHouseConsignmentItemViewObject houseConsignmentItem)
        {
            if (houseConsignmentItem == null)
                return;

            if (m_MessageBoxService.PromptDelete("this item") == PromptDeleteResult.No)
                return;

            m_ViewObject.RemoveHouseItem(houseConsignmentItem);

            // Renumbering is applied to the house that is current after the removal.
            var currentHouse = (CtcHouseConsignmentViewObject)m_ViewObject.HouseConsignmentsBindingSource.Current;
            // In the transitional period both numbers restart per house: removing goods item 2 of
            // 1, 2, 3 leaves 1, 2 for both the view item numbers and the goods item numbers.
            if (m_ViewObject.IsInTransitionalPeriod)
            {
                // re-number the items so they are sequential
                for (var arrayPosition = 0; arrayPosition < currentHouse.Items.Count; ++arrayPosition)
                {
                    currentHouse.Items[arrayPosition].ItemNumber = arrayPosition + 1;
                    // The view-object list and the wrapped entity's list are indexed with the same
                    // position, so the two lists are expected to hold the items in the same order.
                    currentHouse.WrappedEntity.Items[arrayPosition].GoodsItemNumber = arrayPosition + 1;
                }
            }
            else
            {
                // re-number the items so they are sequential 
                for (var arrayPosition = 0; arrayPosition < currentHouse.Items.Count; ++arrayPosition)
                {
                    // Only the house-local goods item numbers are reset here; ReNumberHouseItems
                    // then rebuilds the cross-house item numbers from them.
                    currentHouse.WrappedEntity.Items[arrayPosition].GoodsItemNumber = arrayPosition + 1;
                }
                ReNumberHouseItems();
            }
            // A house is never left empty: removing its last item at once creates a fresh item
            // through DoAddHouseItem.
            if (currentHouse.Items.Any() == false)
                DoAddHouseItem(currentHouse);
        }

        /// <summary>
        /// Uses the same declaration-wide 1999 item limit as adding an item, because a new house
        /// always carries one item; it differs only in its caption and message.
        /// </summary>
        private bool ValidateNumberOfHouses(CtcDeclarationViewObject viewObject)
        {
            if (GetTotalItemsAcrossAllHouseConsignments() >= 1999)
            {
                m_MessageBoxService.Alert(Resources.CtcDeclarationItemPresenterTooManyItemsCaption, Resources.CtcDeclarationItemPresenterTooManyItemsMessage,
                                          Resources.CtcDeclarationItemPresenterAddHouseConsignmentItemMaxExceededDetail, DialogIcon.Asterisk);                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a complete new house with empty consignor and consignee parties and exactly one
        /// item, so the party controls and item lists always have something to bind to.
        /// </summary>
        private void DoAddHouse()
        {
            var newHouse = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignment>();
            // The sequence number is one past the current house count: with 2 houses the new one
            // becomes 3.
            newHouse.SequenceNumber = m_ViewObject.Houses.Count + 1;
            newHouse.Consignor = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            newHouse.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();

            var newHouseItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignmentItem>();
            newHouseItem.GoodsItemNumber = 1;
            // In the transitional period each house's items start again at 1; otherwise the item
            // continues after the highest existing number, so a highest item number of 5 gives 6.
            // The new house is not in Houses yet, so its own item is not counted.
            newHouseItem.DeclarationGoodsItemNumber = m_ViewObject.IsInTransitionalPeriod ? 1 : GetHighestItemNumberFromHouseItems() + 1;
            newHouseItem.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            newHouseItem.Consignee.ContactDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();

            newHouse.Items.Add(newHouseItem);

            m_ViewObject.AddNewHouse(newHouse);
        }

        /// <summary>
        /// Returns the largest ItemNumber over all items of all houses, or 0 when no item has a
        /// number.
        /// </summary>
        private int GetHighestItemNumberFromHouseItems()
        {
            // Items without a number are skipped; Max over an empty sequence of nullable ints
            // returns null rather than throwing, and that null falls through to the 0 below.
            var largestNumber = m_ViewObject.Houses.SelectMany(house => house.Items).Where(item => item.ItemNumber.HasValue).Max(item => item.ItemNumber);
            return largestNumber.HasValue ? largestNumber.GetValueOrDefault() : 0;
        }

        /// <summary>
        /// Removes the given house after confirmation, then closes the gap in sequence numbers and,
        /// outside the transitional period, in item numbers.
        /// </summary>
        private void RemoveHouseCommandHandler(CtcHouseConsignmentViewObject houseConsignmentToRemove)
        {
            if (houseConsignmentToRemove == null)
                return;

            if (m_MessageBoxService.PromptDelete("this house") == PromptDeleteResult.No)
                return;

            m_ViewObject.RemoveHouse(houseConsignmentToRemove);

            // Sequence numbers are reset to list position: removing house 2 of 3 makes the old
            // house 3 number 2.
            for (var arrayPosition = 0; arrayPosition < m_ViewObject.Houses.Count; ++arrayPosition)
            {
                m_ViewObject.Houses[arrayPosition].SequenceNumber = arrayPosition + 1;
            }

            if (m_ViewObject.IsInTransitionalPeriod == false)
            {
                // Must run after the sequence renumbering above, because ReNumberHouseItems walks
                // houses in SequenceNumber order.
                ReNumberHouseItems();
            }

            // The declaration always keeps at least one house; removing the last one adds a fresh
            // house with one item.
            if (m_ViewObject.Houses.Any() == false)
                DoAddHouse();
        }

        /// <summary>
        /// Gives every item a declaration-wide ItemNumber by walking houses in SequenceNumber order
        /// and items in wrapped GoodsItemNumber order, not list order. Example: house 1 holding 2
        /// items and house 2 holding 3 items get 1, 2 and then 3, 4, 5.
        /// </summary>
        private void ReNumberHouseItems()
        {
            var itemNumber = 0;
            foreach (var house in m_ViewObject.Houses.OrderBy(x => x.SequenceNumber))
            {
                foreach (var item in house.Items.OrderBy(x => x.WrappedEntity.GoodsItemNumber))
                {
                    item.ItemNumber = itemNumber + 1;
                    ++itemNumber;
                }
            }
        }

        /// <summary>
        /// Order matters: parties read Houses[0] and its first item, the grids and lists bind to
        /// the binding sources, and the CurrentChanged handlers are attached last, once the party
        /// presenters they rebind exist.
        /// </summary>
        public void SetupPresenter(CtcDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            View.SetBindingSource(viewObject);
            SetupParties();
            SetupHouseSummaryGrid();
            SetupHouseItemSummaryGrid();
            SetupLookupBehaviours();
            SetupExpandableGrids();
            m_ViewObject.HouseConsignmentsBindingSource.CurrentChanged += OnBindingSourceHouseChanged;
            m_ViewObject.HouseConsignmentItemsBindingSource.CurrentChanged += OnBindingSourceHouseItemChanged;

        }

        /// <summary>
        /// Turns condition lookups into view control conditions keyed by xpath: NA entries are
        /// dropped, Prohibited becomes read-only, Optional becomes optional, and any other
        /// condition leaves both flags false, which ToggleExternalControls treats as mandatory.
        /// </summary>
        public void SetupDataElementConditions(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            // Example: a Prohibited lookup with xpath "Consignment/HouseConsignment/Consignor"
            // yields IsReadOnly true and IsOptional false, and the consignor party presenter,
            // whose tag matches, is then set to ReadOnly.
            var dataElementConditionLookups =
                ctcDataElementConditionLookups.Where(x => x.Condition != CtcDataElementCondition.NA)
                .Select<ICtcDataElementConditionLookup, DataElementViewControlCondition>(lookup => new DataElementViewControlCondition()
                    {
                        IsReadOnly = lookup.Condition == CtcDataElementCondition.Prohibited, 
                        IsOptional = lookup.Condition == CtcDataElementCondition.Optional,
                        Tag = lookup.Xpath,
                    }).Cast<IDataElementViewControlCondition>().ToList();

            View.SetControlConditions(dataElementConditionLookups);

            // The same condition list goes to the view's own controls and to the hosted party and
            // list presenters, which the view cannot reach itself.
            ToggleExternalControls(dataElementConditionLookups);
            
        }

        /// <summary>
        /// Optional takes precedence over read-only, and a condition with neither flag makes the
        /// control mandatory.
        /// </summary>
        private void ToggleExternalControls(IList<IDataElementViewControlCondition> dataElementViewControlConditions)
        {
            foreach (var conditionalControl in m_ConditionalControls)
            {
                // Controls whose tag has no matching condition are left with whatever condition
                // they already had.
                if (dataElementViewControlConditions.All(x => x.Tag != conditionalControl.Tag))
                    continue;

                // If several conditions share a tag, only the first one found is applied.
                var dataElementViewControlCondition = dataElementViewControlConditions.First(x => x.Tag == conditionalControl.Tag);

                conditionalControl.SetControlCondition(dataElementViewControlCondition.IsOptional
                                                           ? ControlConditionEnum.Optional
                                                           : dataElementViewControlCondition.IsReadOnly ? ControlConditionEnum.ReadOnly : ControlConditionEnum.Mandatory);
            }
        }

        /// <summary>
        /// Configures each expandable list with the view object and the binding-source property it
        /// follows: house-level lists use HouseConsignmentsBindingSource and item-level lists use
        /// HouseConsignmentItemsBindingSource. Each Tag is the xpath used to match data-element
        /// conditions, and each presenter is registered as a conditional control right after its
        /// view is placed.
        /// </summary>
        private void SetupExpandableGrids()
        {
            m_DepartureTransportMeansListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcTransportMeans>();
            // Departure transport means allow up to 999 rows, while the other lists in this method
            // allow 99.
            m_DepartureTransportMeansListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Departure transport means",
                GridBuilderName = GridBuilderNames.CtcMeansOfTransportGridBuilderName,
                EntityFriendlyName = "Departure Transport means",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 999,
                NameOfDomainObjectListToManage = "DepartureTransportationMeans",
                NameOfPropertyToManage = "DepartureTransportationMeans",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/DepartureTransportMeans",
                ModuleName = Resources.ModuleName,
                CustomLookupAction = m_DepartureTransportMeansGridLookupBehaviour.LookupAction
            });
            View.SetDepartureTransportMeansGrid(m_DepartureTransportMeansListPresenter.View);
            m_ConditionalControls.Add(m_DepartureTransportMeansListPresenter);

            m_PreviousDocumentListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcPreviousDocument>();
            // The house-level previous documents list takes its custom lookup from the export-type
            // grid behaviour; the item-level list below uses the package-type one.
            m_PreviousDocumentListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Previous documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationPreviousDocumentsGridBuilderName,
                EntityFriendlyName = "Previous Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "PreviousDocuments",
                NameOfPropertyToManage = "PreviousDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/PreviousDocument",
                ModuleName = Resources.ModuleName,
                CustomLookupAction = m_HouseConsignmentPreviousDocumentGridExportTypeLookupBehaviour.LookupAction
            });
            View.SetPreviousDocumentsGrid(m_PreviousDocumentListPresenter.View);
            m_ConditionalControls.Add(m_PreviousDocumentListPresenter);

            m_SupportingDocumentListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcSupportingDocument>();
            m_SupportingDocumentListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Supporting documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationSupportingDocumentsGridBuilderName,
                EntityFriendlyName = "Supporting Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "SupportingDocuments",
                NameOfPropertyToManage = "SupportingDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/SupportingDocument",
                ModuleName = Resources.ModuleName
            });
            View.SetSupportingDocumentsGrid(m_SupportingDocumentListPresenter.View);
            m_ConditionalControls.Add(m_SupportingDocumentListPresenter);

            m_TransportDocumentListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            // The house-level and item-level transport document lists share one lookup behaviour
            // instance for their custom lookup action, as do the two additional reference lists.
            m_TransportDocumentListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Transport documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName,
                EntityFriendlyName = "Transport Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "TransportDocuments",
                NameOfPropertyToManage = "TransportDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/TransportDocument",
                ModuleName = Resources.ModuleName,
                CustomLookupAction = m_TransportDocumentTypeGridLookupBehaviour.LookupAction
            });
            View.SetTransportDocumentsGrid(m_TransportDocumentListPresenter.View);
            m_ConditionalControls.Add(m_TransportDocumentListPresenter);

            m_AdditionalInformationListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcAdditionalInformation>();
            m_AdditionalInformationListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Additional information",
                GridBuilderName = GridBuilderNames.CtcAdditionalInformationGridBuilderName,
                EntityFriendlyName = "Additional Information",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalInformation",
                NameOfPropertyToManage = "AdditionalInformation",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/AdditionalInformation",
                ModuleName = Resources.ModuleName
            });
            View.SetAdditionalInformationGrid(m_AdditionalInformationListPresenter.View);
            m_ConditionalControls.Add(m_AdditionalInformationListPresenter);

            m_AdditionalReferencesListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            m_AdditionalReferencesListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Additional references",
                GridBuilderName = GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName,
                EntityFriendlyName = "Additional Reference",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalReferences",
                NameOfPropertyToManage = "AdditionalReferences",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/AdditionalReference",
                ModuleName = Resources.ModuleName,
                CustomLookupAction = m_AdditionalReferenceTypeGridLookupBehaviour.LookupAction
            });
            View.SetAdditionalReferencesGrid(m_AdditionalReferencesListPresenter.View);
            m_ConditionalControls.Add(m_AdditionalReferencesListPresenter);

            m_AdditionalSupplyChainActorsListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcSupplyChainActor>();
            m_AdditionalSupplyChainActorsListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Additional supply chain actors",
                GridBuilderName = GridBuilderNames.CtcSupplyChainActorGridBuilderName,
                EntityFriendlyName = "Additional Supply Chain Actor",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalSupplyChainActors",
                NameOfPropertyToManage = "AdditionalSupplyChainActors",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/AdditionalSupplyChainActor",
                ModuleName = Resources.ModuleName
            });
            View.SetAdditionalSupplyChainActorsGrid(m_AdditionalSupplyChainActorsListPresenter.View);
            m_ConditionalControls.Add(m_AdditionalSupplyChainActorsListPresenter);

            m_ItemPackagesListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcPackaging>();
            // Here the managed domain list, PackagesAndMarks, and the view-object property,
            // Packages, have different names; every other list uses one name for both.
            m_ItemPackagesListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Packages",
                GridBuilderName = GridBuilderNames.CtcPackagesGridBuilderName,
                EntityFriendlyName = "Package",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "PackagesAndMarks",
                NameOfPropertyToManage = "Packages",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/Packaging",
                ModuleName = Resources.ModuleName
            });
            View.SetItemPackagesGrid(m_ItemPackagesListPresenter.View);
            m_ConditionalControls.Add(m_ItemPackagesListPresenter);

            m_ItemPreviousDocumentsListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcHouseItemPreviousDocument>();
            m_ItemPreviousDocumentsListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Previous documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationHouseItemPreviousDocumentsGridBuilderName,
                EntityFriendlyName = "Previous Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "PreviousDocuments",
                NameOfPropertyToManage = "PreviousDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/PreviousDocument",
                ModuleName = Resources.ModuleName,
                CustomLookupAction = m_HouseItemPreviousDocumentGridPackageTypeLookupBehaviour.LookupAction
            });
            View.SetItemPreviousDocumentsGrid(m_ItemPreviousDocumentsListPresenter.View);
            m_ConditionalControls.Add(m_ItemPreviousDocumentsListPresenter);

            m_ItemSupportingDocumentsListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcSupportingDocument>();
            m_ItemSupportingDocumentsListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Supporting documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationSupportingDocumentsGridBuilderName,
                EntityFriendlyName = "Supporting Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "SupportingDocuments",
                NameOfPropertyToManage = "SupportingDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/SupportingDocument",
                ModuleName = Resources.ModuleName
            });
            View.SetItemSupportingDocumentsGrid(m_ItemSupportingDocumentsListPresenter.View);
            m_ConditionalControls.Add(m_ItemSupportingDocumentsListPresenter);

            m_ItemTransportDocumentsListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            // The transport document type behaviour is handed the view object before the
            // item-level list that uses it is set up.
            m_TransportDocumentTypeGridLookupBehaviour.SetViewObject(m_ViewObject);
            m_ItemTransportDocumentsListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Transport documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName,
                EntityFriendlyName = "Transport Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "TransportDocuments",
                NameOfPropertyToManage = "TransportDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/TransportDocument",
                ModuleName = Resources.ModuleName,
                CustomLookupAction = m_TransportDocumentTypeGridLookupBehaviour.LookupAction
            });
            View.SetItemTransportDocumentsGrid(m_ItemTransportDocumentsListPresenter.View);
            m_ConditionalControls.Add(m_ItemTransportDocumentsListPresenter);

            m_ItemAdditionalInformationListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcAdditionalInformation>();
            m_ItemAdditionalInformationListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Additional information",
                GridBuilderName = GridBuilderNames.CtcAdditionalInformationGridBuilderName,
                EntityFriendlyName = "Additional Information",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalInformation",
                NameOfPropertyToManage = "AdditionalInformation",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/AdditionalInformation",
                ModuleName = Resources.ModuleName
            });
            View.SetItemAdditionalInformationGrid(m_ItemAdditionalInformationListPresenter.View);
            m_ConditionalControls.Add(m_ItemAdditionalInformationListPresenter);

            m_ItemAdditionalReferencesListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            // The shared additional reference type behaviour is likewise given the view object
            // before the item-level list is set up.
            m_AdditionalReferenceTypeGridLookupBehaviour.SetViewObject(m_ViewObject);
            m_ItemAdditionalReferencesListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Additional references",
                GridBuilderName = GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName,
                EntityFriendlyName = "Additional references",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalReferences",
                NameOfPropertyToManage = "AdditionalReferences",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/AdditionalReference",
                ModuleName = Resources.ModuleName,
                CustomLookupAction = m_AdditionalReferenceTypeGridLookupBehaviour.LookupAction
            });
            View.SetItemAdditionalReferencesGrid(m_ItemAdditionalReferencesListPresenter.View);
            m_ConditionalControls.Add(m_ItemAdditionalReferencesListPresenter);

            m_ItemSupplyChainActorsListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcSupplyChainActor>();
            m_ItemSupplyChainActorsListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Additional supply chain actors",
                GridBuilderName = GridBuilderNames.CtcSupplyChainActorGridBuilderName,
                EntityFriendlyName = "Additional Supply Chain Actor",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalSupplyChainActors",
                NameOfPropertyToManage = "AdditionalSupplyChainActors",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/AdditionalSupplyChainActor",
                ModuleName = Resources.ModuleName
            });
            View.SetItemAdditionalSupplyChainActorsGrid(m_ItemSupplyChainActorsListPresenter.View);
            m_ConditionalControls.Add(m_ItemSupplyChainActorsListPresenter);
            
            m_ItemDangerousGoodsListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcDangerousGoods>();
            m_ItemDangerousGoodsListPresenter.Setup(new ExpandableItemListArgs()
            {
                Caption = "Dangerous goods",
                GridBuilderName = GridBuilderNames.CtcDangerousGoodsGridBuilderName,
                EntityFriendlyName = "Dangerous goods",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "DangerousGoods",
                NameOfPropertyToManage = "DangerousGoods",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/DangerousGoods",
                ModuleName = Resources.ModuleName
            });
            View.SetItemDangerousGoodsGrid(m_ItemDangerousGoodsListPresenter.View);

            m_ConditionalControls.Add(m_ItemDangerousGoodsListPresenter);

        }

        /// <summary>
        /// Each lookup behaviour has to know the view object before its command or lookup action
        /// can work on the current house or item.
        /// </summary>
        private void SetupLookupBehaviours()
        {
            m_HouseDispatchCountryLookupBehaviour.SetViewObject(m_ViewObject);
            m_HouseDestinationCountryLookupBehaviour.SetViewObject(m_ViewObject);
            m_HouseItemDispatchCountryLookupBehaviour.SetViewObject(m_ViewObject);
            m_HouseItemDestinationCountryLookupBehaviour.SetViewObject(m_ViewObject);
            m_DepartureTransportMeansGridLookupBehaviour.SetViewObject(m_ViewObject);
            m_TransportDocumentTypeGridLookupBehaviour.SetViewObject(m_ViewObject);
            m_AdditionalReferenceTypeGridLookupBehaviour.SetViewObject(m_ViewObject);
            m_HouseItemPreviousDocumentGridPackageTypeLookupBehaviour.SetViewObject(m_ViewObject);
            m_HouseConsignmentPreviousDocumentGridExportTypeLookupBehaviour.SetViewObject(m_ViewObject);
        }

        /// <summary>
        /// The three party presenters start out bound to the first house's consignor and consignee
        /// and to that house's first item consignee; the CurrentChanged handlers rebind them later.
        /// Their CRM callback forwards the edited party to m_AddAccountToCrm.
        /// </summary>
        private void SetupParties()
        {
            m_ConsignorPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Houses[0].Consignor, "Consignor",
                "Consignment/HouseConsignment/Consignor", false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_ConsignorPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            // Identification numbers must be 1 to 17 uppercase letters or digits; name and street
            // allow up to 70 characters, city up to 35 and postcode up to 17.
            m_ConsignorPartyPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = "[A-Z0-9]{1,17}",
                Name = ".{0,70}",
                Street = ".{0,70}",
                City = ".{0,35}",
                PostCode = ".{0,17}"
            });
            // The postcode field length of 17 matches the postcode mask above.
            m_ConsignorPartyPresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
                {
                    PostCodeLength = 17
                });
            View.SetConsignorControl(m_ConsignorPartyPresenter.View);
            m_ConditionalControls.Add(m_ConsignorPartyPresenter);

            m_ConsigneePartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Houses[0].Consignee, "Consignee",
                "Consignment/HouseConsignment/Consignee", false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_ConsigneePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_ConsigneePartyPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = "[A-Z0-9]{1,17}",
                Name = ".{0,70}",
                Street = ".{0,70}",
                City = ".{0,35}",
                PostCode = ".{0,17}"
            });
            m_ConsigneePartyPresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
                {
                    PostCodeLength = 17
                });
            View.SetConsigneeControl(m_ConsigneePartyPresenter.View);
            m_ConditionalControls.Add(m_ConsigneePartyPresenter);

            // Indexes the first house's first item, so the view object must already contain at
            // least one item.
            m_ItemConsigneePartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Houses[0].Items[0].Consignee, "Consignee",
                "Consignment/HouseConsignment/ConsignmentItem/Consignee", false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_ItemConsigneePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_ItemConsigneePartyPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = "[A-Z0-9]{1,17}",
                Name = ".{0,70}",
                Street = ".{0,70}",
                City = ".{0,35}",
                PostCode = ".{0,17}"
            });
            m_ItemConsigneePartyPresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
                {
                    PostCodeLength = 17
                });
            View.SetItemConsigneeControl(m_ItemConsigneePartyPresenter.View);
            m_ConditionalControls.Add(m_ItemConsigneePartyPresenter);

        }

        /// <summary>
        /// The summary grid's data source is the same binding source whose CurrentChanged event
        /// rebinds the party controls, so selecting a row in this grid switches the house being
        /// edited.
        /// </summary>
        private void SetupHouseSummaryGrid()
        {
            m_HouseSummaryGridPresenter.BuildGrid(GridBuilderNames.CtcHouseConsignmentGridBuilderName);
            m_HouseSummaryGridPresenter.DataSource = m_ViewObject.HouseConsignmentsBindingSource;
            View.SetHouseSummaryGridControl(m_HouseSummaryGridPresenter.View);
        }

        private void SetupHouseItemSummaryGrid()
        {
            m_HouseItemSummaryGridPresenter.BuildGrid(GridBuilderNames.CtcHouseItemConsignmentGridBuilderName);
            m_HouseItemSummaryGridPresenter.DataSource = m_ViewObject.HouseConsignmentItemsBindingSource;
            View.SetHouseItemSummaryGridControl(m_HouseItemSummaryGridPresenter.View);
        }

        /// <summary>
        /// Returns early while any party presenter is unset or no house row is current, then
        /// rebinds consignor and consignee to the selected house.
        /// </summary>
        private void OnBindingSourceHouseChanged(object sender, EventArgs e)
        {
            if (m_ConsigneePartyPresenter == null || m_ConsignorPartyPresenter == null)
                return;

            CtcHouseConsignmentViewObject currentHouse;
            if ((currentHouse = m_ViewObject.HouseConsignmentsBindingSource.Current as CtcHouseConsignmentViewObject) == null)
                return;
            m_ConsignorPartyPresenter.SetBindingSource(currentHouse.Consignor); 
            m_ConsigneePartyPresenter.SetBindingSource(currentHouse.Consignee);

            // Also refreshes the item consignee from whichever item is current at this moment,
            // since a change of house can change the current item too.
            if (m_ItemConsigneePartyPresenter == null)
                return;

            CtcHouseConsignmentItemViewObject currentHouseItem;
            if ((currentHouseItem = m_ViewObject.HouseConsignmentItemsBindingSource.Current as CtcHouseConsignmentItemViewObject) == null)
                return;
            m_ItemConsigneePartyPresenter.SetBindingSource(currentHouseItem.Consignee);
        }



        /// <summary>
        /// Rebinds only the item consignee; it does nothing when no item row is current.
        /// </summary>
        private void OnBindingSourceHouseItemChanged(object sender, EventArgs e)
        {

            if (m_ItemConsigneePartyPresenter == null)
                return;

            CtcHouseConsignmentItemViewObject currentHouseItem;
            if ((currentHouseItem = m_ViewObject.HouseConsignmentItemsBindingSource.Current as CtcHouseConsignmentItemViewObject) == null)
                return;

            m_ItemConsigneePartyPresenter.SetBindingSource(currentHouseItem.Consignee);

        }

        /// <summary>
        /// Safe to call before SetupPresenter: the unsubscription is guarded by the view-object
        /// check and the list presenters use null-conditional calls.
        /// </summary>
        public void TearDown()
        {
            View.HostClosed();

            if (m_ViewObject != null)
            {
                // Detaches the handlers so the binding sources hold no reference to this presenter
                // once the host is closed.
                m_ViewObject.HouseConsignmentsBindingSource.CurrentChanged -= OnBindingSourceHouseChanged;
                m_ViewObject.HouseConsignmentItemsBindingSource.CurrentChanged -= OnBindingSourceHouseItemChanged;
            }

            m_ItemDangerousGoodsListPresenter?.TearDown();
            m_ItemPackagesListPresenter?.TearDown();
            m_ItemPreviousDocumentsListPresenter?.TearDown();
            m_ItemSupportingDocumentsListPresenter?.TearDown();
            m_ItemTransportDocumentsListPresenter?.TearDown();
            m_ItemAdditionalInformationListPresenter?.TearDown();
            m_ItemAdditionalReferencesListPresenter?.TearDown();
            m_ItemSupplyChainActorsListPresenter?.TearDown();
            m_ItemDangerousGoodsListPresenter?.TearDown();
        }
    }
}
