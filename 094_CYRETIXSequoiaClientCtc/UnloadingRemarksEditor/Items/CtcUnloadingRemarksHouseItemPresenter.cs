/*
 * Drives the house consignment and goods item part of the unloading remarks editor. It binds a
 * shared CtcUnloadingRemarksViewObject to the view, to two summary grids and to sixteen expandable
 * list grids, and it handles adding and removing house consignment items. SetupPresenter must run
 * before the commands are used, because it stores the view object that the command handlers read
 * and it builds every list presenter. Expected grids show declared data and are always read-only;
 * actual grids take the caller's read-only flag and can be switched later through
 * ToggleControlsReadOnly. Moving to another house item row updates whether the actual controls are
 * shown, and TearDown removes the event handlers and tears down each list presenter.
 */
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Items
{
    /// <summary>
    /// Presenter for the house consignment and item view. It owns no data of its own: the rows, the
    /// binding sources and the Conform flag all live on the view object passed to SetupPresenter,
    /// which every grid and list presenter created here shares.
    /// </summary>
    public class CtcUnloadingRemarksHouseItemPresenter : ICtcUnloadingRemarksHouseItemPresenter
    {
        /// <summary>
        /// Creates new domain entities. DoAddHouseItem uses it to build each new house consignment
        /// item before handing it to the view object.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Summary grid of house consignments. SetupHouseSummaryGrid binds it to
        /// HouseConsignmentsBindingSource, so selecting a row there moves the current house for
        /// every house-level list.
        /// </summary>
        private readonly ISequoiaEntityGridPresenter<CtcUnloadingRemarksHouseConsignmentViewObject>
            m_HouseSummaryGridPresenter;

        /// <summary>
        /// Summary grid of the current house's items. It is bound to
        /// HouseConsignmentItemsBindingSource, whose current row drives the item-level lists and
        /// the visibility of the actual controls.
        /// </summary>
        private readonly ISequoiaEntityGridPresenter<CtcUnloadingRemarksHouseConsignmentItemViewObject>
            m_HouseItemSummaryGridPresenter;

        /// <summary>
        /// Set only by SetupPresenter. Until then it is null, and the command handlers and
        /// ToggleActualControlsVisibility dereference it without a check.
        /// </summary>
        private CtcUnloadingRemarksViewObject m_ViewObject;
        /// <summary>
        /// Resolved once in the constructor from a named Unity registration. Every expandable list
        /// presenter below comes from this factory.
        /// </summary>
        private readonly IExpandableListFactory m_ExpandableListFactory;
        /// <summary>
        /// The house-level presenters start unset and are created in SetupPresenter. This is why
        /// TearDown and ToggleControlsReadOnly reach them through null-conditional calls.
        /// </summary>
        private IExpandableItemListControllerPresenter<ICtcTransportMeans> m_ExpectedDepartureTransportMeansListPresenter;
        private IExpandableItemListControllerPresenter<ICtcTransportMeans> m_ActualDepartureTransportMeansListPresenter;

        private IExpandableItemListControllerPresenter<ICtcSupportingDocument>
            m_ExpectedSupportingDocumentListPresenter;

        private IExpandableItemListControllerPresenter<ICtcUnloadingRemarksSupportingDocument>
            m_ActualSupportingDocumentListPresenter;

        private IExpandableItemListControllerPresenter<ICtcDocument> m_ExpectedTransportDocumentListPresenter;
        private IExpandableItemListControllerPresenter<ICtcDocument> m_ActualTransportDocumentListPresenter;
        private IExpandableItemListControllerPresenter<ICtcDocument> m_ExpectedAdditionalReferencesListPresenter;
        private IExpandableItemListControllerPresenter<ICtcDocument> m_ActualAdditionalReferencesListPresenter;

        private IExpandableItemListControllerPresenter<ICtcPackaging>
            m_ExpectedItemPackagesListPresenter;

        private IExpandableItemListControllerPresenter<ICtcPackaging> m_ActualItemPackagesListPresenter;

        private IExpandableItemListControllerPresenter<ICtcSupportingDocument>
            m_ExpectedItemSupportingDocumentsListPresenter;

        private IExpandableItemListControllerPresenter<ICtcUnloadingRemarksSupportingDocument>
            m_ActualItemSupportingDocumentsListPresenter;

        private IExpandableItemListControllerPresenter<ICtcDocument> m_ExpectedItemTransportDocumentsListPresenter;

        private IExpandableItemListControllerPresenter<ICtcDocument> m_ActualItemTransportDocumentsListPresenter;

        private IExpandableItemListControllerPresenter<ICtcDocument>
            m_ExpectedItemAdditionalReferencesListPresenter;

        private IExpandableItemListControllerPresenter<ICtcDocument> m_ActualItemAdditionalReferencesListPresenter;

        /// <summary>
        /// Lookup behaviours resolved in the constructor. Only the actual grids receive their
        /// LookupAction; the expected grids are read-only and get no custom lookup.
        /// </summary>
        private readonly IGridLookupBehaviour<CtcUnloadingRemarksViewObject> m_ActualDepartureTransportMeansGridLookupBehaviour;
        private readonly IGridLookupBehaviour<CtcUnloadingRemarksViewObject> m_ActualAdditionalReferenceTypeGridLookupBehaviour;
        /// <summary>
        /// Used once, in CreateCommands, to build the two delegate commands exposed to the view.
        /// </summary>
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// All dependencies are injected. The view is given this presenter right away and the
        /// commands are created here, but no grid or list exists until SetupPresenter runs.
        /// </summary>
        public CtcUnloadingRemarksHouseItemPresenter(IUnityContainer unityContainer,
            ICtcUnloadingRemarksHouseItemView view,
            IDelegateCommandFactory commandFactory,
            IMessageBoxService messageBoxService,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityGridPresenter<CtcUnloadingRemarksHouseConsignmentViewObject> houseSummaryGridPresenter,
            ISequoiaEntityGridPresenter<CtcUnloadingRemarksHouseConsignmentItemViewObject>
                houseItemSummaryGridPresenter,
            ILookupBehaviourFactory<CtcUnloadingRemarksViewObject> lookupBehaviourFactory
        )
        {
            m_CommandFactory = commandFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_HouseSummaryGridPresenter = houseSummaryGridPresenter;
            m_HouseItemSummaryGridPresenter = houseItemSummaryGridPresenter;
            m_MessageBoxService = messageBoxService;
            // The name selects which registered IExpandableListFactory is used. A different name
            // would resolve a different registration, or make Resolve throw if that name is not
            // registered.
            m_ExpandableListFactory = unityContainer.Resolve<IExpandableListFactory>("listFactory://CtcDeclaration");
            // The format call builds the key "ICtcTransportMeansTypeLookup-Consignment"; the next
            // call builds "ICtcAdditionalReferenceTypeLookup-Consignment" in the same way. The
            // factory resolves each key to a grid lookup behaviour.
            m_ActualDepartureTransportMeansGridLookupBehaviour =
                lookupBehaviourFactory.ResolveGrid(string.Format("{0}-Consignment", "ICtcTransportMeansTypeLookup"));
            m_ActualAdditionalReferenceTypeGridLookupBehaviour =
                lookupBehaviourFactory.ResolveGrid(string.Format("{0}-Consignment", "ICtcAdditionalReferenceTypeLookup"));
            // The view must be assigned before SetPresenter, because View is a get-only property
            // that can only be set here, and every later call goes through it.
            View = view;
            View.SetPresenter(this);
            // The commands exist from construction, so the view can bind to them early. They still
            // need SetupPresenter before they run, because their handlers read m_ViewObject.
            CreateCommands();
        }

        public ICtcUnloadingRemarksHouseItemView View { get; }
        /// <summary>
        /// Bound by the view. The command parameter is ignored, and the new item always goes to the
        /// current house.
        /// </summary>
        public ICommand AddHouseItemCommand { get; private set; }
        /// <summary>
        /// Bound by the view with the house consignment item to remove as its parameter. A null
        /// parameter makes the handler return without doing anything.
        /// </summary>
        public ICommand RemoveHouseItemCommand { get; private set; }

        /// <summary>
        /// The add command takes a plain object parameter. The remove command is typed to
        /// CtcUnloadingRemarksHouseConsignmentItemViewObject, so the view must pass the selected
        /// item row.
        /// </summary>
        private void CreateCommands()
        {
            AddHouseItemCommand = m_CommandFactory.CreateDelegateCommand<object>(AddHouseItemCommandHandler);
            RemoveHouseItemCommand =
                m_CommandFactory.CreateDelegateCommand<CtcUnloadingRemarksHouseConsignmentItemViewObject>(
                    RemoveHouseItemCommandHandler);
        }

        /// <summary>
        /// Adds an item to the current house, but only when the view validates and the remarks are
        /// explicitly marked as not conforming.
        /// </summary>
        private void AddHouseItemCommandHandler(object obj)
        {
            // Validation runs first. An invalid view blocks the add before the Conform check, so
            // the user sees the validation problem and not the conform alert.
            if (!View.Validate())
            {
                return;
            }

            // Items may only be added when Conform is explicitly false. For null (not yet chosen)
            // or true, the user gets the satisfactory-remarks alert and nothing is added.
            if (!m_ViewObject.Conform.HasValue || m_ViewObject.Conform.Value)
            {
                m_MessageBoxService.Alert(Resources.CtcUnloadingRemarksItemPresenterAddHouseConsignmentItemCaption,
                    Resources.CtcUnloadingRemarksItemPresenterAddHouseConsignmentItemSatisfactoryRemarksMessage);
                return;
            }
            // The 'as' cast yields null when no house row is current. DoAddHouseItem then
            // dereferences that null.
            var currentHouse =
                m_ViewObject.HouseConsignmentsBindingSource.Current as CtcUnloadingRemarksHouseConsignmentViewObject;
            // Makes the actual controls editable so the user can fill in the new item's actual
            // values, even if they were read-only before.
            View.ToggleActualControlsReadOnly(false);
            DoAddHouseItem(currentHouse);
        }

        /// <summary>
        /// Creates a new entity and numbers it from the current item count. The view object then
        /// adds it to the house, which moves the count on for the next call.
        /// </summary>
        private void DoAddHouseItem(CtcUnloadingRemarksHouseConsignmentViewObject currentHouse)
        {
            var newUnloadingRemarksItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarksHouseConsignmentItem>();
            // Numbering is one past the current count. For example, a house with 4 items gives the
            // new item number 5, and an empty house gives 1.
            newUnloadingRemarksItem.GoodsItemNumber = currentHouse.Items.Count + 1;
            // GoodsItemNumber is capped at 99999: with 99999 existing items, 100000 becomes 99999.
            // From then on, every further item gets the same number.
            if (newUnloadingRemarksItem.GoodsItemNumber > 99999)
            {
                newUnloadingRemarksItem.GoodsItemNumber = 99999;
            }

            // DeclarationGoodsItemNumber is computed in the same way but is not capped, so past
            // 99999 items the two numbers differ.
            newUnloadingRemarksItem.DeclarationGoodsItemNumber = currentHouse.Items.Count + 1;
            m_ViewObject.AddNewHouseItem(newUnloadingRemarksItem, null);
        }

        /// <summary>
        /// Removes an item in one of two ways. An item that wraps an arrived declaration item is
        /// only flagged as deleted and cleared; any other item is taken out of the list, and the
        /// remaining items are renumbered.
        /// </summary>
        private void RemoveHouseItemCommandHandler(CtcUnloadingRemarksHouseConsignmentItemViewObject houseConsignmentItem)
        {
            // The same Conform rule as adding: only an explicit false lets an item be removed.
            // This check runs before the null check, so the alert appears even when no item was
            // passed.
            if (!m_ViewObject.Conform.HasValue || m_ViewObject.Conform.Value)
            {
                m_MessageBoxService.Alert(Resources.CtcUnloadingRemarksItemPresenterRemoveHouseConsignmentItemCaption,
                    Resources.CtcUnloadingRemarksItemPresenterRemoveHouseConsignmentItemSatisfactoryRemarksMessage);
                return;
            }

            if (houseConsignmentItem == null)
            {
                return;
            }

            // Only an explicit No cancels. Any other prompt result goes ahead with the deletion.
            var answer = m_MessageBoxService.PromptDelete("this house consignment item");
            if (answer == PromptDeleteResult.No)
            {
                return;
            }

            // An item tied to the arrived declaration stays in the list so that it can still be
            // reported. It is flagged IsDeleted, and its actual mass and commodity values are
            // cleared. Numbering is left as it is, and the item is not physically removed.
            if (houseConsignmentItem.CtcArrivedDeclarationItemWrappedEntity != null)
            {
                houseConsignmentItem.IsDeleted = true;
                houseConsignmentItem.ActualGrossMass = null;
                houseConsignmentItem.ActualNetMass = null;
                // The commodity code is reset to an empty string, not null, while the two masses
                // become null.
                houseConsignmentItem.ActualCommodityCode = string.Empty;
                // Hides the actual fields for the flagged item. ToggleActualControlsVisibility
                // applies the same rule again whenever this row becomes current.
                View.ToggleActualControlsVisibility(false);//we should hide actual related items.
                return;
            }
            // Items that are not tied to the declaration are physically removed through the view
            // object. The current house is then read again, so the loop below works on the list
            // after the removal.
            m_ViewObject.RemoveHouseItem(houseConsignmentItem);         
            var currentHouse =
                m_ViewObject.HouseConsignmentsBindingSource.Current as CtcUnloadingRemarksHouseConsignmentViewObject;

            // Renumbers the remaining items by position, in both the view rows and the wrapped
            // entity's item list. This keeps the numbers contiguous. Example: removing item 2 of
            // 1, 2, 3 leaves two items numbered 1 and 2.
            for (var i = 0; i < currentHouse.Items.Count; i++)
            {
                currentHouse.Items[i].ItemNumber = i + 1;
                currentHouse.WrappedEntity.Items[i].GoodsItemNumber = i + 1;
            }

            // A house is never left without items. If the last item was removed, DoAddHouseItem
            // adds a new one, which gets number 1 because the count is 0.
            if (!currentHouse.Items.Any())
            {
                DoAddHouseItem(currentHouse);
            }
        }

        /// <summary>
        /// Must be called before the commands are used or before ToggleControlsReadOnly has any
        /// effect. isControlReadOnly applies only to the actual controls and lists; the expected
        /// side is always read-only.
        /// </summary>
        public void SetupPresenter(CtcUnloadingRemarksViewObject viewObject, bool isControlReadOnly)
        {
            // Stored before any grid is set up, because every ExpandableItemListArgs built below
            // takes m_ViewObject as its ViewObject.
            m_ViewObject = viewObject;
            View.SetBindingSource(viewObject);
            // Expected controls are made read-only without a flag, because they show declared data
            // that this editor does not change.
            View.SetExpectedControlsToReadOnly();
            View.ToggleActualControlsReadOnly(isControlReadOnly);
            // The summary grids are bound first. Their binding sources set the current house and
            // item rows that the expandable lists follow through RowBindingSourcePropertyName.
            SetupHouseSummaryGrid();
            SetupHouseItemSummaryGrid();
            SetupHouseExpandableGrids(isControlReadOnly);
            SetupItemExpandableGrids(isControlReadOnly);
            // Handlers are attached after the grids are built. TearDown detaches the same two
            // handlers, so a presenter that is set up again must be torn down first, or the
            // handlers run twice.
            m_ViewObject.HouseConsignmentsBindingSource.CurrentChanged += OnBindingSourceHouseChanged;
            m_ViewObject.HouseConsignmentItemsBindingSource.CurrentChanged += OnBindingSourceHouseItemChanged;
            // Applies the visibility rule once for the row that is already current, since
            // CurrentChanged only fires on later moves.
            ToggleActualControlsVisibility();
        }

        /// <summary>
        /// Shows the actual controls unless the current item is flagged IsDeleted. When no item row
        /// is current, the visibility is left as it was.
        /// </summary>
        private void ToggleActualControlsVisibility()
        {
            var currenteHouseConsignmentItem =
                m_ViewObject.HouseConsignmentItemsBindingSource.Current as
                    CtcUnloadingRemarksHouseConsignmentItemViewObject;
            if (currenteHouseConsignmentItem != null)
            {
                View.ToggleActualControlsVisibility(!currenteHouseConsignmentItem.IsDeleted);//Hide actual control if it's deleted
            }
        }

        /// <summary>
        /// Item-level lists follow HouseConsignmentItemsBindingSource. The expected lists are fixed
        /// as read-only, and the actual lists take the flag.
        /// </summary>
        private void SetupItemExpandableGrids(bool makeGridItemReadOnly)
        {
            SetupExpectedItemGrids();
            SetupActualItemGrids(makeGridItemReadOnly);
        }

        /// <summary>
        /// Builds the four actual item lists. Each takes the read-only flag, which
        /// ToggleControlsReadOnly can change later through the stored presenter fields.
        /// </summary>
        private void SetupActualItemGrids(bool makeGridItemReadOnly)
        {
            // ResolveItemList returns a new presenter each time it is called. The result is kept
            // in a field so the list can be toggled and torn down later.
            m_ActualItemPackagesListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcPackaging>();
            // NameOfPropertyToManage names the view object property shown in the grid, and
            // RowBindingSourcePropertyName names the binding source whose current row supplies the
            // data. Here the list follows the current house item, holds at most 99 entries, and
            // shows the actual packages.
            m_ActualItemPackagesListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Packages",
                GridBuilderName = GridBuilderNames.CtcPackagesGridBuilderName,
                EntityFriendlyName = "Package",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "PackagesAndMarks",
                NameOfPropertyToManage = "ActualPackages",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/ActualPackaging",
                ModuleName = Properties.Resources.ModuleName
            });

            // Applied after Setup, so the flag affects the rows the list presenter has just built.
            m_ActualItemPackagesListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            // Hands the list presenter's view to this view for placement; the view object itself
            // is not handled here.
            View.SetActualItemPackagesGrid(m_ActualItemPackagesListPresenter.View);

            m_ActualItemSupportingDocumentsListPresenter =
                m_ExpandableListFactory.ResolveItemList<ICtcUnloadingRemarksSupportingDocument>();
            m_ActualItemSupportingDocumentsListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Supporting documents",
                GridBuilderName = GridBuilderNames.CtcUnloadingRemarksSupportingDocumentsGridBuilderName,
                EntityFriendlyName = "Supporting Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "SupportingDocuments",
                NameOfPropertyToManage = "ActualSupportingDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/ActualSupportingDocument",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName
            });
            m_ActualItemSupportingDocumentsListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualItemSupportingDocumentsGrid(m_ActualItemSupportingDocumentsListPresenter.View);

            m_ActualItemTransportDocumentsListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            m_ActualItemTransportDocumentsListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Transport documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName,
                EntityFriendlyName = "Transport Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "TransportDocuments",
                NameOfPropertyToManage = "ActualTransportDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/ActualTransportDocument",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName
            });
            m_ActualItemTransportDocumentsListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualItemTransportDocumentsGrid(m_ActualItemTransportDocumentsListPresenter.View);

            m_ActualItemAdditionalReferencesListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            // Additional references get the custom additional reference type lookup so users can
            // pick a type from the grid. The house-level actual list uses the same lookup.
            m_ActualItemAdditionalReferencesListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Additional references",
                GridBuilderName = GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName,
                EntityFriendlyName = "Additional Reference",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalReference",
                NameOfPropertyToManage = "ActualAdditionalReferences",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/ActualAdditionalReference",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                CustomLookupAction = m_ActualAdditionalReferenceTypeGridLookupBehaviour.LookupAction
            });
            m_ActualItemAdditionalReferencesListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualItemAdditionalReferencesGrid(m_ActualItemAdditionalReferencesListPresenter.View);
        }

        /// <summary>
        /// Builds the four expected item lists. They hide the default toolbar and context menu
        /// buttons and are always read-only, so expected data cannot be changed from here.
        /// </summary>
        private void SetupExpectedItemGrids()
        {
            m_ExpectedItemPackagesListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcPackaging>();
            m_ExpectedItemPackagesListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Packages",
                GridBuilderName = GridBuilderNames.CtcPackagesGridBuilderName,
                EntityFriendlyName = "Package",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "PackagesAndMarks",
                NameOfPropertyToManage = "ExpectedPackages",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/ExpectedPackaging",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                HideDefaultToolBarButtons = true,
                HideDefaultContextMenuButtons = true
            });
            // A fixed true rather than the caller's flag. ToggleControlsReadOnly never touches the
            // expected lists, so they stay read-only.
            m_ExpectedItemPackagesListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedItemPackagesGrid(m_ExpectedItemPackagesListPresenter.View);

            m_ExpectedItemSupportingDocumentsListPresenter =
                m_ExpandableListFactory.ResolveItemList<ICtcSupportingDocument>();
            m_ExpectedItemSupportingDocumentsListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Supporting documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationSupportingDocumentsGridBuilderName,
                EntityFriendlyName = "Supporting Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "SupportingDocuments",
                NameOfPropertyToManage = "ExpectedSupportingDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/ExpectedSupportingDocument",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                HideDefaultToolBarButtons = true,
                HideDefaultContextMenuButtons = true
            });
            m_ExpectedItemSupportingDocumentsListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedItemSupportingDocumentsGrid(m_ExpectedItemSupportingDocumentsListPresenter.View);

            m_ExpectedItemTransportDocumentsListPresenter =
                m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            m_ExpectedItemTransportDocumentsListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Transport documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName,
                EntityFriendlyName = "Transport Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "TransportDocuments",
                NameOfPropertyToManage = "ExpectedTransportDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/ExpectedTransportDocument",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                HideDefaultToolBarButtons = true,
                HideDefaultContextMenuButtons = true
            });
            m_ExpectedItemTransportDocumentsListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedItemTransportDocumentsGrid(m_ExpectedItemTransportDocumentsListPresenter.View);

            m_ExpectedItemAdditionalReferencesListPresenter =
                m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            m_ExpectedItemAdditionalReferencesListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Additional references",
                GridBuilderName = GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName,
                EntityFriendlyName = "Additional Reference",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalReferences",
                NameOfPropertyToManage = "ExpectedAdditionalReferences",
                RowBindingSourcePropertyName = "HouseConsignmentItemsBindingSource",
                Tag = "Consignment/HouseConsignment/ConsignmentItem/ExpectedAdditionalReference",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                HideDefaultToolBarButtons = true,
                HideDefaultContextMenuButtons = true
            });
            m_ExpectedItemAdditionalReferencesListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedItemAdditionalReferencesGrid(m_ExpectedItemAdditionalReferencesListPresenter.View);
        }

        /// <summary>
        /// House-level lists follow HouseConsignmentsBindingSource instead of the item binding
        /// source. They otherwise mirror the item-level setup, with expected lists read-only and
        /// actual lists flagged.
        /// </summary>
        private void SetupHouseExpandableGrids(bool makeGridItemReadOnly)
        {
            SetupExpectedHouseExpanadleGrids();
            SetupActualHouseExpanadleGrids(makeGridItemReadOnly);
        }

        /// <summary>
        /// Builds the four actual house lists. Departure transport means allow up to 999 entries,
        /// the other lists 99.
        /// </summary>
        private void SetupActualHouseExpanadleGrids(bool makeGridItemReadOnly)
        {
            m_ActualDepartureTransportMeansListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcTransportMeans>();
            // The actual departure transport means list gets the transport means type lookup
            // resolved in the constructor.
            m_ActualDepartureTransportMeansListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Departure transport means",
                GridBuilderName = GridBuilderNames.CtcMeansOfTransportGridBuilderName,
                EntityFriendlyName = "Departure Transport means",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 999,
                NameOfDomainObjectListToManage = "DepartureTransportMeans",
                NameOfPropertyToManage = "ActualDepartureTransportMeans",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/ActualDepartureTransportMeans",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                CustomLookupAction = m_ActualDepartureTransportMeansGridLookupBehaviour.LookupAction
            });
            // Follows the caller's flag here and can be changed later through
            // ToggleControlsReadOnly.
            m_ActualDepartureTransportMeansListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualDepartureTransportMeansGrid(m_ActualDepartureTransportMeansListPresenter.View);

            m_ActualSupportingDocumentListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcUnloadingRemarksSupportingDocument>();
            m_ActualSupportingDocumentListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Supporting documents",
                GridBuilderName = GridBuilderNames.CtcUnloadingRemarksSupportingDocumentsGridBuilderName,
                EntityFriendlyName = "Supporting Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "SupportingDocuments",
                NameOfPropertyToManage = "ActualSupportingDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/ActualSupportingDocument",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName
            });
            m_ActualSupportingDocumentListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualSupportingDocumentsGrid(m_ActualSupportingDocumentListPresenter.View);

            m_ActualTransportDocumentListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            m_ActualTransportDocumentListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Transport documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName,
                EntityFriendlyName = "Transport Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "TransportDocuments",
                NameOfPropertyToManage = "ActualTransportDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/ActualTransportDocument",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName
            });
            m_ActualTransportDocumentListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualTransportDocumentsGrid(m_ActualTransportDocumentListPresenter.View);

            m_ActualAdditionalReferencesListPresenter = m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            m_ActualAdditionalReferencesListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Additional references",
                GridBuilderName = GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName,
                EntityFriendlyName = "Additional Reference",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalReference",
                NameOfPropertyToManage = "ActualAdditionalReferences",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/ActualAdditionalReference",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                CustomLookupAction = m_ActualAdditionalReferenceTypeGridLookupBehaviour.LookupAction
            });
            m_ActualAdditionalReferencesListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualAdditionalReferencesGrid(m_ActualAdditionalReferencesListPresenter.View);
        }

        /// <summary>
        /// Builds the four expected house lists. Like the expected item lists, they hide the
        /// default buttons and are fixed as read-only.
        /// </summary>
        private void SetupExpectedHouseExpanadleGrids()
        {
            m_ExpectedDepartureTransportMeansListPresenter =
                m_ExpandableListFactory.ResolveItemList<ICtcTransportMeans>();
            // The expected departure transport means list uses the same grid builder and limit of
            // 999 as the actual one, but without a custom lookup.
            m_ExpectedDepartureTransportMeansListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Departure transport means",
                GridBuilderName = GridBuilderNames.CtcMeansOfTransportGridBuilderName,
                EntityFriendlyName = "Departure Transport means",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 999,
                NameOfDomainObjectListToManage = "DepartureTransportationMeans",
                NameOfPropertyToManage = "ExpectedDepartureTransportMeans",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/ExpectedDepartureTransportMeans",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                HideDefaultToolBarButtons = true,
                HideDefaultContextMenuButtons = true
            });
            // Always read-only, whatever read-only flag SetupPresenter received.
            m_ExpectedDepartureTransportMeansListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedDepartureTransportMeansGrid(m_ExpectedDepartureTransportMeansListPresenter.View);

            m_ExpectedSupportingDocumentListPresenter =
                m_ExpandableListFactory.ResolveItemList<ICtcSupportingDocument>();
            m_ExpectedSupportingDocumentListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Supporting documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationSupportingDocumentsGridBuilderName,
                EntityFriendlyName = "Supporting Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "SupportingDocuments",
                NameOfPropertyToManage = "ExpectedSupportingDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/ExpectedSupportingDocument",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                HideDefaultToolBarButtons = true,
                HideDefaultContextMenuButtons = true
            });
            m_ExpectedSupportingDocumentListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedSupportingDocumentsGrid(m_ExpectedSupportingDocumentListPresenter.View);

            m_ExpectedTransportDocumentListPresenter =
                m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            m_ExpectedTransportDocumentListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Transport documents",
                GridBuilderName = GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName,
                EntityFriendlyName = "Transport Document",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "TransportDocuments",
                NameOfPropertyToManage = "ExpectedTransportDocuments",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/ExpectedTransportDocument",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                HideDefaultToolBarButtons = true,
                HideDefaultContextMenuButtons = true
            });
            m_ExpectedTransportDocumentListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedTransportDocumentsGrid(m_ExpectedTransportDocumentListPresenter.View);

            m_ExpectedAdditionalReferencesListPresenter =
                m_ExpandableListFactory.ResolveItemList<ICtcDocument>();
            m_ExpectedAdditionalReferencesListPresenter.Setup(new ExpandableItemListArgs
            {
                Caption = "Additional references",
                GridBuilderName = GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName,
                EntityFriendlyName = "Additional Reference",
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "AdditionalReferences",
                NameOfPropertyToManage = "ExpectedAdditionalReferences",
                RowBindingSourcePropertyName = "HouseConsignmentsBindingSource",
                Tag = "Consignment/HouseConsignment/ExpectedAdditionalReference",
                ModuleName = CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ModuleName,
                HideDefaultToolBarButtons = true,
                HideDefaultContextMenuButtons = true
            });
            m_ExpectedAdditionalReferencesListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedAdditionalReferencesGrid(m_ExpectedAdditionalReferencesListPresenter.View);
        }

        /// <summary>
        /// Builds the house summary grid by its grid builder name and uses the shared house binding
        /// source as its data source, so selecting a row in this grid changes the current house.
        /// </summary>
        private void SetupHouseSummaryGrid()
        {
            m_HouseSummaryGridPresenter.BuildGrid(GridBuilderNames.CtcUnloadingRemarksHouseConsignmentGridBuilderName);
            // Uses the binding source itself, not a copy of its list, so the grid, the expandable
            // lists and the command handlers all see the same current row.
            m_HouseSummaryGridPresenter.DataSource = m_ViewObject.HouseConsignmentsBindingSource;
            View.SetHouseSummaryGridControl(m_HouseSummaryGridPresenter.View);
        }

        /// <summary>
        /// Same as the house grid, but bound to the items of the current house. The current row
        /// here drives the item lists and the actual control visibility.
        /// </summary>
        private void SetupHouseItemSummaryGrid()
        {
            m_HouseItemSummaryGridPresenter.BuildGrid(GridBuilderNames.CtcUnloadingRemarksHouseItemConsignmentGridBuilderName);
            m_HouseItemSummaryGridPresenter.DataSource = m_ViewObject.HouseConsignmentItemsBindingSource;
            View.SetHouseItemSummaryGridControl(m_HouseItemSummaryGridPresenter.View);
        }

        private void OnBindingSourceHouseChanged(object sender, EventArgs e)
        {
            var currenteHouseConsignment =
                m_ViewObject.HouseConsignmentsBindingSource.Current as
                    CtcUnloadingRemarksHouseConsignmentViewObject;
            if (currenteHouseConsignment == null)
            {
                return;
            }
        }

        /// <summary>
        /// Runs on each change of the current house item, so the actual controls are hidden
        /// whenever a flagged item is selected.
        /// </summary>
        private void OnBindingSourceHouseItemChanged(object sender, EventArgs e)
        {
            ToggleActualControlsVisibility();
        }

        /// <summary>
        /// Safe to call even if SetupPresenter never ran. The view object check and the
        /// null-conditional calls skip anything that was never created.
        /// </summary>
        public void TearDown()
        {
            // The view is notified first, before the handlers are detached and the list presenters
            // are torn down.
            View.HostClosed();
            // m_ViewObject is null only if SetupPresenter never ran, in which case no handlers
            // were attached.
            if (m_ViewObject != null)
            {
                m_ViewObject.HouseConsignmentsBindingSource.CurrentChanged -= OnBindingSourceHouseChanged;
                m_ViewObject.HouseConsignmentItemsBindingSource.CurrentChanged -= OnBindingSourceHouseItemChanged;
            }

            // Each of the sixteen list presenters is torn down, expected and actual, at house and
            // item level alike.
            m_ExpectedDepartureTransportMeansListPresenter?.TearDown();
            m_ExpectedTransportDocumentListPresenter?.TearDown();
            m_ExpectedSupportingDocumentListPresenter?.TearDown();
            m_ExpectedAdditionalReferencesListPresenter?.TearDown();

            m_ActualDepartureTransportMeansListPresenter?.TearDown();
            m_ActualSupportingDocumentListPresenter?.TearDown();
            m_ActualTransportDocumentListPresenter?.TearDown();
            m_ActualAdditionalReferencesListPresenter?.TearDown();

            m_ExpectedItemPackagesListPresenter?.TearDown();
            m_ExpectedItemSupportingDocumentsListPresenter?.TearDown();
            m_ExpectedItemTransportDocumentsListPresenter?.TearDown();
            m_ExpectedItemAdditionalReferencesListPresenter?.TearDown();

            m_ActualItemPackagesListPresenter?.TearDown();
            m_ActualItemSupportingDocumentsListPresenter?.TearDown();
            m_ActualItemTransportDocumentsListPresenter?.TearDown();
            m_ActualItemAdditionalReferencesListPresenter?.TearDown();
        }

        /// <summary>
        /// Switches only the actual controls and the eight actual lists. The expected controls and
        /// lists keep the read-only state set in SetupPresenter.
        /// </summary>
        public void ToggleControlsReadOnly(bool isControlRedOnly)
        {
            View.ToggleActualControlsReadOnly(isControlRedOnly);
            // The null-conditional calls make this a no-op for the lists when SetupPresenter has
            // not run yet. The view's own actual controls are still toggled above.
            m_ActualDepartureTransportMeansListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualSupportingDocumentListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualTransportDocumentListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualAdditionalReferencesListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);

            m_ActualItemPackagesListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualItemSupportingDocumentsListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualItemTransportDocumentsListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualItemAdditionalReferencesListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
        }
    }
}
