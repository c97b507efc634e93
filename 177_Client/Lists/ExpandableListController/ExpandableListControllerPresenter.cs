namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Interface.CdsLists;
    using CYRETIX.Sequoia.Client.Interface.ConditionalControl;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.TagableControl;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
    using SequoiaEntityGridBuilder;

    using Properties;

    /// <summary>
    /// Brokers interaction between an Expandable List Controller (Presenter) and the rest of the application.
    /// </summary>
    /// <typeparam name="TDomain">The type of the domain.</typeparam>
    /// <typeparam name="TViewObject">The type of the view object.</typeparam>
    public class ExpandableListControllerPresenter<TDomain, TViewObject> : IExpandableListControllerPresenter<TDomain, TViewObject>, ICdsToggleableControl, ITagableControl, IAddRemoveItem, IConditionalControl
        where TDomain : ISequoiaEntity
        where TViewObject : class, IEntityListViewObject<TDomain>, new()
    {
        /// <summary>
        /// The view for the ExpandableListController.
        /// </summary>
        private readonly IExpandableListControllerView m_View;

        /// <summary>
        /// The grid presenter responsible for presenting changes to the grid.
        /// </summary>
        private readonly ISequoiaEntityGridPresenter<TViewObject> m_GridPresenter;

        /// <summary>
        /// The domain entities provider
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The message box service
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// The look up handler
        /// </summary>
        private readonly ILookupHandler m_LookupHandler;

        /// <summary>
        /// The grid look up information factory
        /// </summary>
        private readonly IGridLookupInformationFactory m_GridLookupInformationFactory;

        /// <summary>
        /// The binding list view object
        /// </summary>
        private BindingList<TViewObject> m_BindingListViewObject;

        /// <summary>
        /// The domain list
        /// </summary>
        private IList<TDomain> m_DomainList;

        /// <summary>
        /// The list count view object
        /// </summary>
        private ExpandableListControllerViewObject m_ListCountViewObject;

        /// <summary>
        /// The maximum number of items
        /// </summary>
        private int m_MaxNumberOfItems;

        /// <summary>
        /// The entity friendly name
        /// </summary>
        private string m_EntityFriendlyName;
        
        /// <summary>
        /// The object to notify data has changed
        /// </summary>
        private IHasDirtyData m_ObjectToNotifyDataHasChanged;
        
        /// <summary>
        /// The lookup information
        /// </summary>
        private IList<IGridLookupInformation> m_LookupInformation;

        /// <summary>
        /// The tag
        /// </summary>
        private string m_Tag;

        /// <summary>
        /// The toolbar caption
        /// </summary>
        private string m_ToolbarCaption;

        /// <summary>
        /// The disable button
        /// </summary>
        private bool m_DisableButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpandableListControllerPresenter{TDomain, TViewObject}" /> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="gridPresenter">The grid presenter.</param>
        /// <param name="commandFactory">The command factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="lookupHandler">The look up handler.</param>
        /// <param name="gridLookupInformationFactory">The grid look up information factory.</param>
        public ExpandableListControllerPresenter(IExpandableListControllerView view, ISequoiaEntityGridPresenter<TViewObject> gridPresenter, IDelegateCommandFactory commandFactory, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService, ILookupHandler lookupHandler, IGridLookupInformationFactory gridLookupInformationFactory)
        {
            this.m_View = view;
            this.m_GridPresenter = gridPresenter;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_MessageBoxService = messageBoxService;
            this.m_LookupHandler = lookupHandler;
            this.m_GridLookupInformationFactory = gridLookupInformationFactory;

            this.CreateCommands(commandFactory);
        }

        /// <summary>
        /// Provides access to the View
        /// </summary>
        public IExpandableListControllerView View
        {
            get
            {
                return this.m_View;
            }
        }

        /// <summary>
        /// Provides access to the Tag.
        /// </summary>
        public string Tag
        {
            get { return this.m_Tag; }
        }

        /// <summary>
        /// Used to control the custom question mark behavior for the grid.
        /// </summary>
        public Action<GridQuestionMarkArgs, object> CustomLookupAction { get; set; }

        #region Commands

        /// <summary>
        /// Gets or sets the add item command.
        /// </summary>
        /// <value>
        /// The add item command.
        /// </value>
        public ICommand AddItemCommand { get; private set; }

        /// <summary>
        /// Removes an item from the user-interface using the remove item command.
        /// </summary>
        /// <value>The remove item command.</value>
        public ICommand RemoveItemCommand { get; private set; }

        /// <summary>
        /// Add Companies from CRM using the add from CRM command.
        /// </summary>
        public ICommand AddFromCrmCommand { get; private set; }

        /// <summary>
        /// Collapses View Command (When the grid is instructed to have a "DownArrow" - if the original view gets reverted,
        /// this will not need to exist).
        /// </summary>
        private ICommand CollapseViewCommand { get; set; }

        /// <summary>
        /// QMark Pressed Handler
        /// </summary>
        private ICommand QuestionMarkPressedCommand { get; set; }

        #endregion

        /// <summary>
        /// Creates the commands.
        /// </summary>
        /// <param name="commandFactory">The command factory.</param>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            this.AddItemCommand = commandFactory.CreateDelegateCommand<object>(this.AddItemCommandHandler);
            this.RemoveItemCommand = commandFactory.CreateDelegateCommand<object>(this.RemoveItemCommandHandler);
            this.CollapseViewCommand = commandFactory.CreateDelegateCommand<object>(this.CollapseViewCommandHandler);
            this.QuestionMarkPressedCommand = commandFactory.CreateDelegateCommand<GridQuestionMarkArgs>(this.QuestionMarkPressedCommandHandler);
        }

        /// <summary>
        /// Sets up the specified expandable controller set up arguments.
        /// </summary>
        /// <param name="expandableControllerSetupArgs">The expandable controller set up arguments.</param>
        /// <param name="domainListToControl">The domain list to control.</param>
        /// <param name="viewObjects">The view objects.</param>
        public void SetUp(ExpandableControllerSetupArgs expandableControllerSetupArgs, IList<TDomain> domainListToControl, BindingList<TViewObject> viewObjects)
        {
            this.m_ObjectToNotifyDataHasChanged = expandableControllerSetupArgs.ViewObject;
            this.m_DomainList = domainListToControl;
            this.m_MaxNumberOfItems = expandableControllerSetupArgs.MaximumNumberOfItems;
            this.m_EntityFriendlyName = expandableControllerSetupArgs.EntityFriendlyName;
            this.m_Tag = expandableControllerSetupArgs.Tag;

            var control = this.m_View as Control;

            if (control != null)
            {
                control.Tag = this.Tag;
            }

            this.m_ToolbarCaption = expandableControllerSetupArgs.Caption;

            this.m_View.SetCaption(this.m_ToolbarCaption);

            this.m_ListCountViewObject = new ExpandableListControllerViewObject { ListCount = viewObjects.Count };
            this.m_View.SetCounterBindingSource(this.m_ListCountViewObject);

            this.m_BindingListViewObject = viewObjects;
            this.m_BindingListViewObject.ListChanged += this.OnViewObjectListUpdated;

            foreach (var viewObject in this.m_BindingListViewObject)
            {
                viewObject.PropertyChanged += this.PropertyChangedHandler;
            }

            this.m_GridPresenter.BuildGrid(expandableControllerSetupArgs.GridBuilderName);

            this.m_GridPresenter.DataSource = this.m_BindingListViewObject;
            this.m_GridPresenter.HandleQuestionMarkPressedCommand = this.QuestionMarkPressedCommand;
            this.m_GridPresenter.DownArrowCommand = this.AddItemCommand;

            if (expandableControllerSetupArgs.HideDefaultToolBarButtons)
            {
                this.m_View.RemoveButtonsFromHeaderPanel();
            }

            if (expandableControllerSetupArgs.HideDefaultContextMenuButtons == false)
            {
                AddAdditionalContextMenuButtons(expandableControllerSetupArgs);
                this.m_GridPresenter.AddContextMenuItem("Add", Resources.AddPlus, 100, this.AddItemCommand);
                this.m_GridPresenter.AddContextMenuItem("Delete", Resources.clear, 200, this.RemoveItemCommand);
                AddHeaderPanelButtons(expandableControllerSetupArgs);
            }

            this.m_View.SetCaptionColour(Color.RoyalBlue);

            this.m_LookupInformation = this.m_GridLookupInformationFactory
                                           .GetLookupInformation<TDomain>(expandableControllerSetupArgs.ModuleName);

            this.m_View.SetGridControl(this.m_GridPresenter.View);
            this.m_View.SetCommands(this);
        }

        public void ToggleOptionalState(bool isOptional)
        {
            var color = isOptional == true ? Color.Gray : Color.RoyalBlue;
            this.m_View.SetCaptionColour(color);
        }

        public void ToggleReadOnlyState(bool isEditable)
        {
            this.m_View.SetCaptionColour(Color.RoyalBlue);
            this.m_GridPresenter.Enabled = isEditable;
            this.m_View.ToggleReadOnly(!isEditable);
        }

        /// <summary>
        /// Adds the header panel buttons.
        /// </summary>
        /// <param name="expandableControllerSetupArgs">The expandable controller set up arguments.</param>
        private void AddHeaderPanelButtons(ExpandableControllerSetupArgs expandableControllerSetupArgs)
        {
            if(expandableControllerSetupArgs.ExpandableGridToolbarButtonArgs == null || 
                expandableControllerSetupArgs.ExpandableGridToolbarButtonArgs.Any() == false) return;

            var buttons = expandableControllerSetupArgs.ExpandableGridToolbarButtonArgs.Select(
                            buttonArgs => new ExpandableListHeaderPanelArgs(
                                            buttonArgs.ButtonName, 
                                            buttonArgs.Image,
                                            buttonArgs.Order, 
                                            buttonArgs.CommandToInvoke)
                            ).ToList();

            this.m_View.AddAdditionalButtonsToHeaderPanel(buttons.OrderBy(o => o.Order).ToList());
        }

        /// <summary>
        /// Adds the additional context menu buttons.
        /// </summary>
        /// <param name="expandableControllerSetupArgs">The expandable controller set up arguments.</param>
        private void AddAdditionalContextMenuButtons(ExpandableControllerSetupArgs expandableControllerSetupArgs)
        {
            if (expandableControllerSetupArgs.ContextMenuButtonItemsArgs == null ||
                expandableControllerSetupArgs.ContextMenuButtonItemsArgs.Any() == false)
            {
                return;
            }

            foreach (var args in expandableControllerSetupArgs.ContextMenuButtonItemsArgs)
            {
                this.m_GridPresenter.AddContextMenuItem(
                    args.Caption,
                    args.Icon,
                    args.Order,
                    args.CommandToInvoke);
            }
        }

        /// <summary>
        /// Updates the list count when the view object list changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
        private void OnViewObjectListUpdated(object sender, ListChangedEventArgs e)
        {
            this.m_ListCountViewObject.ListCount = this.m_BindingListViewObject.Count;
        }
        
        /// <summary>
        /// Adds the item command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void AddItemCommandHandler(object obj)
        {
            if (this.m_DisableButton)
            {
                return;
            }

            if (!this.View.Validate())
            {
                return;
            }

            if (this.m_BindingListViewObject.Count >= this.m_MaxNumberOfItems)
            {
                this.m_MessageBoxService.Alert(
                    string.Format("Add {0}", this.m_EntityFriendlyName), 
                    string.Format("Unable to add {0}", this.m_EntityFriendlyName), 
                    string.Format("The maximum amount of {0} ", this.m_MaxNumberOfItems) 
                    + string.Format("{0}", this.m_EntityFriendlyName.EndsWith("Country") ? this.m_EntityFriendlyName.Replace("Country", "Countrie") : this.m_EntityFriendlyName) 
                    + string.Format("{0} ", this.m_EntityFriendlyName.EndsWith("s", StringComparison.InvariantCultureIgnoreCase) ? string.Empty : "s") 
                    + "has been reached");
                return;
            }

            // If the last item is still empty, don't add another one
            TViewObject lastItem = null;
            if (this.m_BindingListViewObject.Any())
            {
                lastItem = this.m_BindingListViewObject.Last();

                if (lastItem.IsEmpty)
                {
                    return;
                }
            }

            var nextItemOrder = lastItem != null ? lastItem.Order : 0;

            var newDomainObject = this.m_DomainEntitiesProvider.CreateSequoiaEntity<TDomain>();

            this.m_DomainList.Add(newDomainObject);

            TViewObject newItem = new TViewObject();
            newItem.WrapEntity(newDomainObject);
            newItem.Order = nextItemOrder + 1;

            newItem.PropertyChanged += this.PropertyChangedHandler;
            this.m_BindingListViewObject.Add(newItem);

            this.m_GridPresenter.SetFocusFirstColumn(this.m_BindingListViewObject.Count - 1);
        }

        /// <summary>
        /// Properties the changed handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            this.m_ObjectToNotifyDataHasChanged.IsDirty = true;
        }

        /// <summary>
        /// Removes the item command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void RemoveItemCommandHandler(object obj)
        {
            if (this.m_DisableButton)
            {
                return;
            }

            if (!this.View.Validate())
            {
                return;
            }

            var selectedRow = this.m_GridPresenter
                                .SelectedRows
                                .FirstOrDefault();

            if (selectedRow == null)
            {
                return;
            }

            if (this.IsItemReadOnly(selectedRow))
            {
                return;
            }

            if (!this.ConfirmRemoveItem())
            {
                return;
            }

            selectedRow.PropertyChanged -= this.PropertyChangedHandler;
            
            this.m_DomainList.Remove(selectedRow.WrappedEntity);
            this.m_BindingListViewObject.Remove(selectedRow);

            // Don't prompt the user to save if the item was empty
            if (!selectedRow.IsEmpty)
            {
                this.m_ObjectToNotifyDataHasChanged.IsDirty = true;
            }
        }

        /// <summary>
        /// Determines whether [is item read only] [the specified selected row].
        /// </summary>
        /// <param name="selectedRow">The selected row.</param>
        /// <returns>
        ///   <c>true</c> if [is item read only] [the specified selected row]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsItemReadOnly(TViewObject selectedRow)
        {
            var readOnly = (selectedRow as ICanBeReadOnly);

            if (readOnly != null && readOnly.IsReadOnly)
            {
                this.AlertUserRowCanNotBeDeleted(readOnly);
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Alerts the user row cannot be deleted.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        private void AlertUserRowCanNotBeDeleted(ICanBeReadOnly dataRow)
        {
            this.m_MessageBoxService.Alert(
                                        "Unable to Delete Data", 
                                        dataRow.ReadOnlyMessage,
                                        dataRow.ReadOnlyExplanation);
        }

        /// <summary>
        /// Confirms the remove item.
        /// </summary>
        /// <returns></returns>
        private bool ConfirmRemoveItem()
        {
            return this.m_MessageBoxService.PromptDelete(
                            string.Format("this {0}", this.m_EntityFriendlyName)) == PromptDeleteResult.Delete;
        }

        /// <summary>
        /// Collapses the view command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void CollapseViewCommandHandler(object obj)
        {
            this.View.CollapseViewIfExpanded();
        }

        /// <summary>
        /// Questions the mark pressed command handler.
        /// </summary>
        /// <param name="args">The arguments.</param>
        private void QuestionMarkPressedCommandHandler(GridQuestionMarkArgs args)
        {
            if (this.m_DisableButton)
            {
                return;
            }

            this.m_GridPresenter.View.Validate();

            var informationLookup = this.m_LookupInformation.FirstOrDefault(
                x => x.GridBoundPropertyName == args.BoundPropertyName);

            if(informationLookup == null)
            {
                if (this.CustomLookupAction != null)
                {
                    this.CustomLookupAction(args, this.m_GridPresenter.SelectedRows.First());
                }
            
                return;
            }

            var method = this.m_LookupHandler
                             .GetType()
                             .GetMethod("HandleLookup", BindingFlags.Instance | BindingFlags.Public);

            method?.MakeGenericMethod(informationLookup.LookupType)
                  .Invoke(this.m_LookupHandler, new object[] 
                                    { 
                                        args.EnteredText, 
                                        this.m_GridPresenter.SelectedRows.First(), 
                                        informationLookup.GridBoundPropertyName,
                                        informationLookup.LookupPropertyOfInterest,
                                        null, 
                                        string.Empty, 
                                        false
                                    });

            this.m_GridPresenter.View.Validate();
        }

        /// <summary>
        /// Teardowns this instance.
        /// </summary>
        public void TearDown()
        {
            if (this.m_GridPresenter != null)
            {
                this.m_GridPresenter.HostClosed();
            }
        }

        /// <summary>
        /// Makes the read only row.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        public void MakeReadOnlyRow(Predicate<object> predicate)
        {
            this.m_GridPresenter.MakeReadOnlyRow = predicate;
        }

        /// <summary>
        /// Toggles the expandable list row read only.
        /// </summary>
        /// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
        public void ToggleExpandableListRowReadOnly(bool isReadOnly)
        {
            this.m_DisableButton = isReadOnly;
            this.MakeReadOnlyRow((obj) => isReadOnly);
        }

        /// <summary>
        /// Toggles the expandable list column read only.
        /// </summary>
        /// <param name="columnsToToggle">The columns to toggle.</param>
        /// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
        public void ToggleExpandableListColumnReadOnly(string[] columnsToToggle, bool isReadOnly)
        {
            this.m_DisableButton = isReadOnly;
            foreach (var column in columnsToToggle)
            {
                this.m_GridPresenter.SetColumnReadOnly(column, isReadOnly);
            }
        }

        /// <summary>
        /// Sets the control condition.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <exception cref="ArgumentOutOfRangeException">condition</exception>
        public void SetControlCondition(ControlConditionEnum condition)
        {
            switch (condition)
            {
                case ControlConditionEnum.hide:
                    this.View.SetCaptionColour(Color.Gray);
                    break;
                case ControlConditionEnum.disable:
                    this.View.SetCaptionColour(Color.DimGray);
                    this.m_GridPresenter.Enabled = false;
                    this.m_View.ToggleReadOnly(true);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("condition", condition, null);
            }
        }
    }
}
