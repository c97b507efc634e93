/*
 * Drives the item tab of a safety-and-security declaration editor, tying one declaration view
 * object to a view, three party sub-presenters, four expandable list controllers, an item summary
 * grid and several lookup behaviours. The constructor stores services, resolves named lookup
 * behaviours, builds the commands and registers itself with the view. SetupPresenter must then run
 * with the declaration view object before the commands are used. It binds everything to that
 * object and subscribes to current-item changes so the party controls follow the selected item.
 * Add and remove keep item numbers consecutive from 1, and TearDown undoes the view, list and
 * event wiring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Item
{
    public class SafetyAndSecurityDeclarationItemPresenter : ISafetyAndSecurityDeclarationItemPresenter
    {
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly ISafetyAndSecurityDeclarationItemView m_View;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Assigned only in SetupPresenter; the list setup, the item refresh and every add or
        /// remove handler read it, so SetupPresenter has to run before any of those paths.
        /// </summary>
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// These three stay null when the declaration has no items at setup time, because
        /// SetupParties returns early; RefreshPartyBindingSource checks for that.
        /// </summary>
        private IPartyPresenter m_ConsignorPartyPresenter;
        private IPartyPresenter m_ConsigneePartyPresenter;
        private IPartyPresenter m_NotifyPartyPartyPresenter;
        private readonly ICdsPartyLookupManager m_PartyLookupManager;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IAddAccountToCrm m_AddAccountToCrm;
        private readonly ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationItemViewObject> m_ItemSummaryGridPresenter;
        private readonly IExpandableListFactory m_ExpandableListFactory;
        /// <summary>
        /// Created in SetupLists, which runs only from SetupPresenter, so TearDown null-checks each
        /// one before tearing it down.
        /// </summary>
        private IExpandableItemListControllerPresenter<ISafetyAndSecurityDocument> m_ProducedDocumentListController;
        private IExpandableItemListControllerPresenter<ISafetyAndSecurityPackage> m_PackageListController;
        private IExpandableItemListControllerPresenter<ISafetyAndSecuritySpecialMention> m_SpecialMentionsListController;
        private IExpandableItemListControllerPresenter<ISafetyAndSecurityContainer> m_ContainersListController;
        /// <summary>
        /// Resolved by key in the constructor, but each receives the declaration view object only
        /// when SetupPresenter calls SetViewObject.
        /// </summary>
        private readonly ILookupBehaviour<SafetyAndSecurityDeclarationViewObject> m_CommodityCodeLookupHandler;
        private readonly IGridLookupBehaviour<SafetyAndSecurityDeclarationViewObject> m_DocumentCertificateAuthorisationGridLookupBehaviour;
        private readonly IGridLookupBehaviour<SafetyAndSecurityDeclarationViewObject> m_SpecialMentionsGridLookupBehaviour;
        private readonly ILookupBehaviour<SafetyAndSecurityDeclarationViewObject> m_PlaceOfLoadingLookupHandler;
        private readonly ILookupBehaviour<SafetyAndSecurityDeclarationViewObject> m_PlaceOfUnloadingLookupHandler;
        #region Constructor

        public SafetyAndSecurityDeclarationItemPresenter(
            IUnityContainer unityContainer,
            IDelegateCommandFactory commandFactory,
            ISafetyAndSecurityDeclarationItemView view,
            IMessageBoxService messageBoxService,
            IPartyPresenterFactory partyPresenterFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            ICdsPartyLookupManager partyLookupManager,
            ISequoiaEntityLookupService lookupService,
            IAddAccountToCrm addAccountToCrm,
            ILookupBehaviourFactory<SafetyAndSecurityDeclarationViewObject> lookupBehaviourFactory,
            ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationItemViewObject> itemSummaryGridPresenter)
        {
            m_CommandFactory = commandFactory;
            m_View = view;
            m_MessageBoxService = messageBoxService;
            // Resolved from the Unity container by a registration name instead of being injected,
            // so the name selects this declaration's IExpandableListFactory registration.
            m_ExpandableListFactory = unityContainer.Resolve<IExpandableListFactory>("listFactory://SafetyAndSecurityDeclaration");
            m_PartyPresenterFactory = partyPresenterFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_PartyLookupManager = partyLookupManager;
            m_LookupService = lookupService;
            m_AddAccountToCrm = addAccountToCrm;
            m_ItemSummaryGridPresenter = itemSummaryGridPresenter;
            m_CommodityCodeLookupHandler = lookupBehaviourFactory.Resolve("CommodityCode");
            // The formatted keys expand to "ISafetyAndSecurityDocument-Item" here and
            // "ISafetyAndSecuritySpecialMention-Item" below; they have to match the keys the
            // lookup behaviour factory was registered with.
            m_DocumentCertificateAuthorisationGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid(String.Format("{0}-Item", "ISafetyAndSecurityDocument"));
            m_SpecialMentionsGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid(String.Format("{0}-Item", "ISafetyAndSecuritySpecialMention"));
            // Both place lookups use the same "IUnLocationLookup-" prefix and differ only in the
            // handler suffix, giving separate behaviours for place of loading and place of
            // unloading.
            m_PlaceOfLoadingLookupHandler = lookupBehaviourFactory.Resolve(String.Format("{0}-SafetyAndSecurityItemPlaceOfLoadingLookupHandler", "IUnLocationLookup"));
            m_PlaceOfUnloadingLookupHandler = lookupBehaviourFactory.Resolve(String.Format("{0}-SafetyAndSecurityItemPlaceOfUnloadingLookupHandler", "IUnLocationLookup"));
            // CreateCommands reads the lookup handler fields, so it must come after they are
            // assigned above.
            CreateCommands();
            // Called after CreateCommands, so the command properties are already set when the view
            // receives the presenter.
            m_View.SetPresenter(this);
        }
        #endregion

        /// <summary>
        /// The order matters: the grid lookup behaviours get the view object before SetupLists
        /// hands their LookupAction to the list controllers. The CurrentChanged subscription comes
        /// last, after the party presenters it refreshes have been created.
        /// </summary>
        public void SetupPresenter(SafetyAndSecurityDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            m_View.SetDataSource(viewObject);
            m_CommodityCodeLookupHandler.SetViewObject(viewObject);
            m_DocumentCertificateAuthorisationGridLookupBehaviour.SetViewObject(viewObject);
            m_SpecialMentionsGridLookupBehaviour.SetViewObject(viewObject);
            m_PlaceOfLoadingLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfUnloadingLookupHandler.SetViewObject(m_ViewObject);
            SetupParties();
            SetupLists();
            SetupItemSummaryGrid();
            // Each change of the current item rebinds the three party controls to that item's
            // parties; TearDown removes this handler.
            m_ViewObject.ItemsBindingSource.CurrentChanged += OnBindingSourceItemChanged;
        }

        private void SetupItemSummaryGrid()
        {
            // The grid uses the same ItemsBindingSource as the list controllers and the party
            // refresh, so the grid's current item is the one whose lists and parties are shown.
            m_ItemSummaryGridPresenter.BuildGrid("grid://safetyAndSecurityDeclarationItemSelection");
            m_ItemSummaryGridPresenter.DataSource = m_ViewObject.ItemsBindingSource;
            View.SetItemSummaryControl(m_ItemSummaryGridPresenter.View);
        }
        private void SetupParties()
        {
            // With no items there is no first item to bind. No party presenters or party controls
            // are created, and later refreshes do nothing because the presenters stay null.
            if (!m_ViewObject.Items.Any())
            {
                return;
            }
            // The first item's Consignor gives the initial binding; later selections rebind
            // through RefreshPartyBindingSource. The addPartyToCrm lambda passes the edited party
            // view object on to IAddAccountToCrm.
            m_ConsignorPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Items[0].Consignor, "Consignor", addPartyToCrm: partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));

            m_ConsignorPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            // Name, street and city accept 1 to 35 characters and postcode 1 to 9. The
            // identification number needs two uppercase letters followed by 1 to 15 uppercase
            // letters or digits, so 3 to 17 characters in all; for example "GB123456789000" is 2 +
            // 12 = 14.
            m_ConsignorPartyPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                Name = ".{1,35}",
                IdentificationNumber = "[A-Z]{2}[A-Z0-9]{1,15}",
                Street = ".{1,35}",
                City = ".{1,35}",
                PostCode = ".{1,9}",
            });
            // These lengths equal the upper bounds of the masks above (17 = 2 + 15, 35, 9).
            // Changing one without the other lets the mask and the property length disagree.
            m_ConsignorPartyPresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
            {
                IdentificationNumberLength = 17,
                NameLength = 35,
                StreetLength = 35,
                CityLength = 35,
                PostCodeLength = 9,

            });
            // The consignee and notify party below get the same masks and lengths as the
            // consignor. All three share the one LookupAccountCommand from the party lookup
            // manager.
            m_ConsigneePartyPresenter =
                 m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Items[0].Consignee, "Consignee", addPartyToCrm: partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_ConsigneePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_ConsigneePartyPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                Name = ".{1,35}",
                IdentificationNumber = "[A-Z]{2}[A-Z0-9]{1,15}",
                Street = ".{1,35}",
                City = ".{1,35}",
                PostCode = ".{1,9}",
            });
            m_ConsigneePartyPresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
            {
                IdentificationNumberLength = 17,
                NameLength = 35,
                StreetLength = 35,
                CityLength = 35,
                PostCodeLength = 9,
            });
            m_NotifyPartyPartyPresenter =
                m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Items[0].NotifyParty, "Notify party",
                                                             addPartyToCrm: partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_NotifyPartyPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_NotifyPartyPartyPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                Name = ".{1,35}",
                IdentificationNumber = "[A-Z]{2}[A-Z0-9]{1,15}",
                Street = ".{1,35}",
                City = ".{1,35}",
                PostCode = ".{1,9}",
            });
            m_NotifyPartyPartyPresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
            {
                IdentificationNumberLength = 17,
                NameLength = 35,
                StreetLength = 35,
                CityLength = 35,
                PostCodeLength = 9,
            });
            // The party views are placed on the item view only after all three presenters are
            // fully configured.
            m_View.SetConsignorControl(m_ConsignorPartyPresenter.View);
            m_View.SetConsigneeControl(m_ConsigneePartyPresenter.View);
            m_View.SetNotifyPartyControl(m_NotifyPartyPartyPresenter.View);
        }

        /// <summary>
        /// Each controller finds its list on the current item by the property names given as
        /// strings, such as "Packages". Those names must match the list properties that DoAddItem
        /// fills with empty lists. RowBindingSourcePropertyName points every list at
        /// ItemsBindingSource, so each list shows the current item's entries, up to 99 of them.
        /// </summary>
        private void SetupLists()
        {
            m_ProducedDocumentListController = m_ExpandableListFactory.ResolveItemList<ISafetyAndSecurityDocument>();
            // Only produced documents and special mentions get a CustomLookupAction from their
            // grid lookup behaviours; packages and containers are set up without one.
            m_ProducedDocumentListController.Setup(new ExpandableItemListArgs
                {
                    Caption = "Produced Documents and Certificates",
                    EntityFriendlyName = "Produced document",
                    GridBuilderName = "grid://safetyAndSecurityProducedDocumentsGridBuilder",
                    MaximumNumberOfItems = 99,
                    NameOfDomainObjectListToManage = "ProducedDocuments",
                    NameOfPropertyToManage = "ProducedDocuments",
                    RowBindingSourcePropertyName = "ItemsBindingSource",
                    ModuleName = Resources.ModuleName,
                    ViewObject = m_ViewObject,
                    CustomLookupAction = m_DocumentCertificateAuthorisationGridLookupBehaviour.LookupAction
                });
            m_View.SetProducedDocumentsListControl(m_ProducedDocumentListController.View);

            m_PackageListController = m_ExpandableListFactory.ResolveItemList<ISafetyAndSecurityPackage>();
            m_PackageListController.Setup(new ExpandableItemListArgs
                {
                    Caption = "Packages",
                    EntityFriendlyName = "Package",
                    GridBuilderName = "grid://safetyAndSecurityPackagesGridBuilder",
                    MaximumNumberOfItems = 99,
                    NameOfDomainObjectListToManage = "Packages",
                    NameOfPropertyToManage = "Packages",
                    RowBindingSourcePropertyName = "ItemsBindingSource",
                    ModuleName = Resources.ModuleName,
                    ViewObject = m_ViewObject
                });
            m_View.SetPackagesListControl(m_PackageListController.View);

            m_SpecialMentionsListController = m_ExpandableListFactory.ResolveItemList <ISafetyAndSecuritySpecialMention>();
            m_SpecialMentionsListController.Setup(new ExpandableItemListArgs
                {
                    Caption = "Special Mentions",
                    EntityFriendlyName = "Special mention",
                    GridBuilderName = "grid://safetyAndSecuritySpecialMentionGridBuilder",
                    MaximumNumberOfItems = 99,
                    NameOfDomainObjectListToManage = "SpecialMentions",
                    NameOfPropertyToManage = "SpecialMentions",
                    RowBindingSourcePropertyName = "ItemsBindingSource",
                    ModuleName = Resources.ModuleName,
                    ViewObject = m_ViewObject,
                    CustomLookupAction = m_SpecialMentionsGridLookupBehaviour.LookupAction
                });
            m_View.SetSpecialMentionsListControl(m_SpecialMentionsListController.View);

            m_ContainersListController = m_ExpandableListFactory.ResolveItemList<ISafetyAndSecurityContainer>();
            m_ContainersListController.Setup(new ExpandableItemListArgs
            {
                Caption = "Containers",
                EntityFriendlyName = "Container",
                GridBuilderName = "grid://safetyAndSecurityContainerGridBuilder",
                MaximumNumberOfItems = 99,
                NameOfDomainObjectListToManage = "Containers",
                NameOfPropertyToManage = "Containers",
                RowBindingSourcePropertyName = "ItemsBindingSource",
                ModuleName = Resources.ModuleName,
                ViewObject = m_ViewObject
            });

            m_View.SetContainersListControl(m_ContainersListController.View);
        }

        private void OnBindingSourceItemChanged(object sender, EventArgs e)
        {
            RefreshPartyBindingSource();
        }

        private void RefreshPartyBindingSource()
        {
            // All three presenters are null when setup found no items, and in that case there is
            // nothing to rebind.
            if (m_ConsignorPartyPresenter == null || m_NotifyPartyPartyPresenter == null || m_ConsigneePartyPresenter == null)
            {
                return;
            }
            // Current can be null or some other object, for example while the binding source is
            // empty. The cast then gives null and the party controls keep their old binding.
            var viewObject = m_ViewObject.ItemsBindingSource.Current as SafetyAndSecurityDeclarationItemViewObject;
            if (viewObject == null)
            {
                return;
            }

            m_ConsignorPartyPresenter.SetBindingSource(viewObject.Consignor);
            m_ConsigneePartyPresenter.SetBindingSource(viewObject.Consignee);
            m_NotifyPartyPartyPresenter.SetBindingSource(viewObject.NotifyParty);
        }

        /// <summary>
        /// Every step is null-guarded, so TearDown can run even if SetupPresenter never did.
        /// Unhooking CurrentChanged stops the binding source from calling back into this presenter
        /// once it is torn down.
        /// </summary>
        public void TearDown()
        {
            m_View?.Teardown();
            if (m_ProducedDocumentListController != null)
            {
                m_ProducedDocumentListController.TearDown();
            }
            if (m_PackageListController != null)
            {
                m_PackageListController.TearDown();
            }
            if (m_SpecialMentionsListController != null)
            {
                m_SpecialMentionsListController.TearDown();
            }
            if (m_ContainersListController != null)
            {
                m_ContainersListController.TearDown();
            }
            if (m_ViewObject != null)
            {
                m_ViewObject.ItemsBindingSource.CurrentChanged -= OnBindingSourceItemChanged;
            }
        }

        /// <summary>
        /// Add and remove wrap private handlers as delegate commands. The three lookup commands are
        /// taken directly from their lookup behaviours, which is why those behaviours must exist
        /// before this runs.
        /// </summary>
        private void CreateCommands()
        {
            AddItemCommand = m_CommandFactory.CreateDelegateCommand<object>(AddItemCommandHandler);
            RemoveItemCommand = m_CommandFactory.CreateDelegateCommand<SafetyAndSecurityDeclarationItemViewObject>(RemoveItemCommandHandler);
            LookupCommodityCodeCommand = m_CommodityCodeLookupHandler.LookupCommand;
            PlaceOfLoadingLookupCommand = m_PlaceOfLoadingLookupHandler.LookupCommand;
            PlaceOfUnloadingLookupCommand = m_PlaceOfUnloadingLookupHandler.LookupCommand;
        }

        public CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Item.ISafetyAndSecurityDeclarationItemView View
        {
            get { return m_View; }
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AddItemCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RemoveItemCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupCommodityCodeCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ValidateCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand PlaceOfLoadingLookupCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand PlaceOfUnloadingLookupCommand { get; private set; }

        /// <summary>
        /// A null argument is ignored, and any prompt result other than No goes ahead with the
        /// deletion.
        /// </summary>
        private void RemoveItemCommandHandler(SafetyAndSecurityDeclarationItemViewObject viewObjectToRemove)
        {
            if (viewObjectToRemove == null)
            {
                return;
            }
            if (m_MessageBoxService.PromptDelete("this Item") == PromptDeleteResult.No)
            {
                return;
            }

            // After removal the remaining items are renumbered from 1 in list order. For example,
            // removing item 2 of three leaves the old item 3 numbered 2.
            m_ViewObject.RemoveItem(viewObjectToRemove);
            for (int i = 0; i < m_ViewObject.Items.Count; i++)
            {
                m_ViewObject.Items[i].ItemNumber = i + 1;
            }
            //Ensure atleast one item always exists after deletion.
            if (!m_ViewObject.Items.Any())
            {
                DoAddItem();
            }
        }

        /// <summary>
        /// The view's validation runs first, so invalid input on the current item blocks adding;
        /// the item limit is checked only after that.
        /// </summary>
        private void AddItemCommandHandler(object obj)
        {
            if (!m_View.Validate())
            {
                return;
            }
            if (!ValidateNumberOfItems(m_ViewObject))
            {
                return;
            }
            DoAddItem();
        }

        /// <summary>
        /// The limit comes from a distributed client setting fetched with a filter string on its
        /// key, and it is read again on every add. A value that does not parse as an int throws
        /// InvalidOperationException instead of allowing the add.
        /// </summary>
        private bool ValidateNumberOfItems(SafetyAndSecurityDeclarationViewObject declarationViewObject)
        {
            IDistributedClientSettingLookup maxNumberOfAllowedItemsLookup =
                m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>(
                    "Key = 'MaxSafetyAndSecurityDeclarationItems'");

            int maxNumberOfItems;
            if (!int.TryParse(maxNumberOfAllowedItemsLookup.Value, out maxNumberOfItems))
            {
                throw new InvalidOperationException(string.Format("Unable to parse {0} to {1}", maxNumberOfAllowedItemsLookup.Value, typeof(int)));
            }

            // The comparison is strict: with a limit of 5, adding is allowed while the count is 0
            // to 4, so the new item makes at most 5. At a count of 5 the user is alerted and false
            // is returned.
            if (declarationViewObject.Items.Count < maxNumberOfItems)
            {
                return true;
            }

            AlertTooManyItems(maxNumberOfItems);
            return false;
        }
        private void AlertTooManyItems(int maxNumberOfItems)
        {
            // The message text includes the limit, for example "Maximum limit of 5 items has been
            // reached", as a warning dialog.
            m_MessageBoxService.Alert(Resources.DeclaratonItemMaximumLimitReachedCaption
                                    , Resources.DeclaratonItemMaximumLimitReachedInstruction
                                    , string.Format("Maximum limit of {0} items has been reached", maxNumberOfItems)
                                    , DialogIcon.Warning);
        }

        /// <summary>
        /// The new item gets three new party entities and four empty lists, so the party presenters
        /// and list controllers have objects to bind to when it becomes current.
        /// </summary>
        private void DoAddItem()
        {
            ISafetyAndSecurityDeclarationItem declarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclarationItem>();
            declarationItem.Consignor = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
            declarationItem.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
            declarationItem.NotifyParty = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
            declarationItem.ProducedDocuments = new List<ISafetyAndSecurityDocument>();
            declarationItem.Packages = new List<ISafetyAndSecurityPackage>();
            declarationItem.SpecialMentions = new List<ISafetyAndSecuritySpecialMention>();
            declarationItem.Containers = new List<ISafetyAndSecurityContainer>();
            // The count is read before the item is added, so with 3 items the new one is numbered
            // 4. This continues the 1-based numbering that RemoveItemCommandHandler restores.
            declarationItem.ItemNumber = m_ViewObject.Items.Count + 1;
            m_ViewObject.AddNewDeclarationItem(declarationItem);
        }

    }
}
