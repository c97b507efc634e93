/*
 * Shows, in an expandable grid, the child list that belongs to whichever parent row is current in
 * a row binding source, and keeps a row counter and the parent's dirty flag in step with it. Setup
 * reads the parent's binding source by reflection, listens for changes of its current item, builds
 * the grid over the named child property and hands commands, toolbar buttons and context menus to
 * the view. Adding and removing update two lists together: the BindingList of row view objects
 * shown in the grid and the domain list on the parent's wrapped entity. Setup must run before any
 * command or TearDown, because they use the binding source it assigns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.ConditionalControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.TagableControl;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController
{
	/// <summary>
	/// TViewObject needs a parameterless constructor because AddItemCommandHandler creates one row
	/// view object for each added domain entity.
	/// </summary>
	public class ExpandableItemListControllerPresenter<TDomain, TViewObject> : IExpandableItemListControllerPresenter<TDomain>, ICdsToggleableControl, ITagableControl, IAddRemoveItem, IConditionalControl
		where TDomain : ISequoiaEntity
		where TViewObject : class, IEntityListViewObject<TDomain>, new()
	{
		private readonly IExpandableListControllerView m_View;
		private readonly ISequoiaEntityGridPresenter<TViewObject> m_GridPresenter;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly ILookupHandler m_LookupHandler;
		private readonly IGridLookupInformationFactory m_GridLookupInformationFactory;

		private ExpandableListControllerViewObject m_ListCountViewObject;

		private int m_MaxNumberOfItems;
		private string m_EntityFriendlyName;
		private string m_NamePropertyToManage;
		private string m_NameOfDomainObjectListToManage;
		private IHasDirtyData m_ViewObject;
		private IList<IGridLookupInformation> m_LookupInformation;
		private string m_ToolbarCaption;
		private BindingSource m_ItemsBindingSource;
		private string m_ColourScheme;
		private IList<ContextMenuButtonItemsArgs> m_ContextMenus;
		private IList<ExpandableItemGridToolbarButtonArgs> m_ToolbarButtons;
		private bool m_DisableButton;

		public IExpandableListControllerView View { get { return m_View; } }
		public string Tag { get; private set; }

		private Action<GridQuestionMarkArgs, object> CustomLookupAction { get; set; }

		public ICommand AddItemCommand { get; private set; }
		public ICommand RemoveItemCommand { get; private set; }
		private ICommand CollapseViewCommand { get; set; }
		private ICommand QuestionMarkPressedCommand { get; set; }

		public ExpandableItemListControllerPresenter(
			IExpandableListControllerView view,
			ISequoiaEntityGridPresenter<TViewObject> gridPresenter,
			IDelegateCommandFactory commandFactory,
			IDomainEntitiesProvider domainEntitiesProvider,
			IMessageBoxService messageBoxService,
			ILookupHandler lookupHandler,
			IGridLookupInformationFactory gridLookupInformationFactory)
		{
			m_View = view;
			m_GridPresenter = gridPresenter;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_MessageBoxService = messageBoxService;
			m_LookupHandler = lookupHandler;
			m_GridLookupInformationFactory = gridLookupInformationFactory;
			// Commands are created here so they already exist when Setup hands them to the grid
			// presenter and the view.
			CreateCommands(commandFactory);
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			AddItemCommand = commandFactory.CreateDelegateCommand<object>(AddItemCommandHandler);
			RemoveItemCommand = commandFactory.CreateDelegateCommand<object>(RemoveItemCommandHandler);
			CollapseViewCommand = commandFactory.CreateDelegateCommand<object>(CollapseViewCommandHandler);
			QuestionMarkPressedCommand = commandFactory.CreateDelegateCommand<GridQuestionMarkArgs>(QuestionMarkPressedCommandHandler);
		}

		public void Setup(ExpandableItemListArgs expandableItemListArgs)
		{
			m_ViewObject = expandableItemListArgs.ViewObject;
			m_ColourScheme = expandableItemListArgs.ColourScheme;
			m_LookupInformation = m_GridLookupInformationFactory.GetLookupInformation<TDomain>(expandableItemListArgs.ModuleName);
			// RowBindingSourcePropertyName must name a public instance property of the view object
			// that holds a BindingSource; otherwise the reflection lookup or the cast fails.
			var rowBindingsPropertyInfo = expandableItemListArgs.ViewObject.GetType().GetProperty(expandableItemListArgs.RowBindingSourcePropertyName);
			m_ItemsBindingSource = (BindingSource)rowBindingsPropertyInfo.GetValue(expandableItemListArgs.ViewObject, null);
			// When the parent selection moves, the counter and row subscriptions are moved to the
			// new parent's child list; TearDown removes this handler.
			m_ItemsBindingSource.CurrentChanged += OnCurrentChanged;
			m_MaxNumberOfItems = expandableItemListArgs.MaximumNumberOfItems;
			m_EntityFriendlyName = expandableItemListArgs.EntityFriendlyName;
			this.Tag = expandableItemListArgs.Tag;
			// The view's Tag is copied only when the view is a WinForms Control.
			var control = m_View as Control;
			if (control != null)
			{
				control.Tag = this.Tag;
			}
			m_ToolbarCaption = expandableItemListArgs.Caption;
			m_NamePropertyToManage = expandableItemListArgs.NameOfPropertyToManage;
			m_NameOfDomainObjectListToManage = expandableItemListArgs.NameOfDomainObjectListToManage;

			// Rows already in the current child list get a PropertyChanged handler so that editing
			// them marks the parent dirty.
			BindToPropertyChangedForSelectedDeclarationItem();
			m_ContextMenus = expandableItemListArgs.ContextMenuButtonItemsArgs;
			// With the default toolbar buttons hidden, the custom buttons and the custom lookup
			// action are not stored either, so no extra header buttons are added and unmatched
			// lookups do nothing.
			if (expandableItemListArgs.HideDefaultToolBarButtons)
				m_View.RemoveButtonsFromHeaderPanel();
			else
			{
				m_ToolbarButtons = expandableItemListArgs.ExpandableItemToobarButtonArgs;
				CustomLookupAction = expandableItemListArgs.CustomLookupAction;
			}
			// This must follow the assignments above because SetupGridPresenter reads
			// m_ContextMenus and m_ToolbarButtons.
			SetupGridPresenter(expandableItemListArgs.NameOfPropertyToManage, expandableItemListArgs.GridBuilderName, expandableItemListArgs);
			SetRowCountForSelectedDeclarationItem();

			// The caption is set to royal blue only when no colour scheme is given; otherwise the
			// view keeps its own colour.
			if (String.IsNullOrEmpty(m_ColourScheme))
			{
				m_View.SetCaptionColour(Color.RoyalBlue);
			}
			m_View.SetCaption(m_ToolbarCaption);
			m_View.SetCommands(this);
		}

		public void ToggleOptionalState(bool isOptional)
		{
			var captionColour = isOptional ? Color.Gray : Color.RoyalBlue;
			m_View.SetCaptionColour(captionColour);
		}

		public void ToggleReadOnlyState(bool isEditable)
		{
			// The view takes a read-only flag, so the editable flag is inverted for it.
			m_GridPresenter.Enabled = isEditable;
			m_View.ToggleReadOnly(!isEditable);
		}

		private void OnCurrentChanged(object sender, EventArgs e)
		{
			SetRowCountForSelectedDeclarationItem();
			BindToPropertyChangedForSelectedDeclarationItem();
		}

		private void SetupGridPresenter(string propertyToManage, string gridBuildName, ExpandableItemListArgs expandableItemListArgs)
		{
			m_GridPresenter.BuildGrid(gridBuildName);
			// The nested BindingSource uses the parent binding source as its data source and the
			// child property as its DataMember, so the grid follows the parent's current item.
			m_GridPresenter.DataSource = new BindingSource(m_ItemsBindingSource, propertyToManage);
			
			// Hiding the default context menu also turns off adding by down arrow and the
			// question-mark lookup.
			if (!expandableItemListArgs.HideDefaultContextMenuButtons)
			{
				m_GridPresenter.DownArrowCommand = AddItemCommand;
				m_GridPresenter.HandleQuestionMarkPressedCommand = QuestionMarkPressedCommand;
				m_GridPresenter.AddContextMenuItem(Resources.ListContextAddMenuCaption, Resources.AddPlus, 100, AddItemCommand);
				m_GridPresenter.AddContextMenuItem(Resources.ListContextRemoveMenuCaption, Resources.clear, 200, RemoveItemCommand);
			}

			if (m_ToolbarButtons != null && m_ToolbarButtons.Any())
			{
				var listHeaderPanelArgs = m_ToolbarButtons.Select(buttonArgs => new ExpandableListHeaderPanelArgs(buttonArgs.ButtonName, buttonArgs.Image, buttonArgs.Order, buttonArgs.Command)).ToList();
				// The header buttons are passed to the view sorted by ascending Order.
				m_View.AddAdditionalButtonsToHeaderPanel(listHeaderPanelArgs.OrderBy(o=>o.Order).ToList());
			}
				
			// Custom context menu items are added after the defaults, each at its own order value.
			if (m_ContextMenus != null && m_ContextMenus.Any())
				foreach (var contextMenu in m_ContextMenus)
				{
					m_GridPresenter.AddContextMenuItem(contextMenu.Caption, contextMenu.Icon, contextMenu.Order, contextMenu.CommandToInvoke);
				}
			
			m_View.SetGridControl(m_GridPresenter.View);
		}

		private void SetRowCountForSelectedDeclarationItem()
		{
			// A new counter object is created and bound for each current parent. For example, a
			// parent with 3 rows shows 3, and adding a row raises ListChanged so the count becomes
			// 4.
			var bindingList = GetItemBindingList(m_ItemsBindingSource.Current);
			bindingList.ListChanged += OnViewObjectListUpdated;
			m_ListCountViewObject = new ExpandableListControllerViewObject {ListCount = bindingList.Count};
			m_View.SetCounterBindingSource(m_ListCountViewObject);
		}

		private void OnViewObjectListUpdated(object sender, ListChangedEventArgs e)
		{
			// The count is read again from the current parent's list rather than from the sender.
			var bindingList = GetItemBindingList(m_ItemsBindingSource.Current);
			m_ListCountViewObject.ListCount = bindingList.Count;
		}

		private void BindToPropertyChangedForSelectedDeclarationItem()
		{
			var bindingList = GetItemBindingList(m_ItemsBindingSource.Current);
			foreach (var viewObject in bindingList)
			{
				// Removing the handler before adding it means repeated calls, from Setup and from
				// every change of current item, leave one handler per row.
				viewObject.PropertyChanged -= OnPropertyChanged;
				viewObject.PropertyChanged += OnPropertyChanged;
			}
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			m_ViewObject.IsDirty = true;
		}

		private void AddItemCommandHandler(object obj)
		{
			// Adding does nothing while rows are read-only or while the view fails validation.
			if (m_DisableButton)
				return;
			if (!View.Validate())
				return;

			var viewObject = m_ItemsBindingSource.Current;
			var wrappedEntity = GetWrappedEntityFromItemViewObject(viewObject);
			var bindingList = GetItemBindingList(viewObject);
			var currentItemDomainList = GetCurrentItemDomainList(wrappedEntity);
			// With a maximum of 5 and 5 rows an alert is shown instead. For "Country" the detail
			// reads "The maximum amount of 5 Countries has been reached". A maximum of 0 blocks
			// every addition.
			if (bindingList.Count >= m_MaxNumberOfItems)
			{
				m_MessageBoxService.Alert(
					String.Format("Add {0}", m_EntityFriendlyName),
					String.Format("Unable to add {0}", m_EntityFriendlyName),
					String.Format("The maximum amount of {0} ", m_MaxNumberOfItems) +
					String.Format("{0}",
					              m_EntityFriendlyName.EndsWith(
						              "Country")
						              ? m_EntityFriendlyName.Replace("Country", "Countrie")
						              : m_EntityFriendlyName) +
					String.Format("{0} ",
					              m_EntityFriendlyName.EndsWith("s", StringComparison.InvariantCultureIgnoreCase)
						              ? String.Empty
						              : "s") +
					"has been reached");
				return;
			}

			var lastViewObject = default(TViewObject);
			// If the last row is still empty, no row is added, so at most one blank row trails the
			// list.
			if (bindingList.Any())
			{
				lastViewObject = bindingList.Last();
				if (lastViewObject.IsEmpty)
					return;
			}

			// The new row's Order is the last row's Order plus one, or 1 for an empty list. For
			// example, a last Order of 4 gives 5.
			var lastOrder = lastViewObject != null ? lastViewObject.Order : 0;

			var newDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<TDomain>();
			// The domain entity joins the parent's domain list before it is wrapped, so both lists
			// grow together.
			currentItemDomainList.Add(newDomainObject);

			var newViewObject = new TViewObject();
			// New rows are subscribed here because BindToPropertyChangedForSelectedDeclarationItem
			// runs only on Setup and on changes of current item.
			newViewObject.PropertyChanged += OnPropertyChanged;
			newViewObject.WrapEntity(newDomainObject);
			newViewObject.Order = lastOrder + 1;

			bindingList.Add(newViewObject);

			m_ViewObject.IsDirty = true;
			// Focus moves to the first column of the new row, which is the last index.
			m_GridPresenter.SetFocusFirstColumn(bindingList.Count - 1);
		}

		private ISequoiaEntity GetWrappedEntityFromItemViewObject(object itemViewObject)
		{
			// The parent view object is read through the literal property name "WrappedEntity", so
			// any parent type works as long as it has that property.
			var wrappedEntityPropertyInfo = itemViewObject.GetType().GetProperty("WrappedEntity");
			
			if (wrappedEntityPropertyInfo == null)
			{
				throw new ViewObjectMissingWrappedEntityPropertyException(String.Format("The property name WrappedEntity is missing from object: {0}", itemViewObject.GetType()));
			}

			return (ISequoiaEntity)wrappedEntityPropertyInfo.GetValue(itemViewObject, null);
		}

		private class ViewObjectMissingWrappedEntityPropertyException : Exception
		{
			public ViewObjectMissingWrappedEntityPropertyException(string s) : base(s)
			{
			}
		}

		private IList<TDomain> GetCurrentItemDomainList(ISequoiaEntity wrappedEntity)
		{
			// A null wrapped entity yields a new detached list, so additions and removals then
			// change nothing on the domain side.
			if (wrappedEntity == null)
				return new List<TDomain>();

			// A dotted name is walked one segment at a time. With "A.B", A is read from the
			// wrapped entity and B from A's value. If an intermediate value is null, the next
			// segment is resolved against the wrapped entity again.
			if (m_NameOfDomainObjectListToManage.Contains("."))
			{
				object propertyValue = null;

				foreach (var propertyName in m_NameOfDomainObjectListToManage.Split('.'))
				{
					var propertyInfo = propertyValue?.GetType().GetProperty(propertyName) ?? wrappedEntity.GetType().GetProperty(propertyName);

					if (propertyInfo == null)
						throw new InvalidOperationException(string.Format("Couldn't locate property with name [{0}] on object type [{1}]", propertyName, propertyValue ?? wrappedEntity.GetType()));

					propertyValue = propertyInfo.GetValue(propertyValue ?? wrappedEntity, null);
				}

				// The result is null when the final value is not an IList of TDomain.
				return propertyValue as IList<TDomain>;
			}

			var singleLevelPropertyInfo = wrappedEntity.GetType().GetProperty(m_NameOfDomainObjectListToManage);
			
			if (singleLevelPropertyInfo == null)
				throw new InvalidOperationException(string.Format("Couldn't locate property with name [{0}] on object type [{1}]", m_NameOfDomainObjectListToManage, wrappedEntity.GetType()));

			return singleLevelPropertyInfo.GetValue(wrappedEntity, null) as IList<TDomain>;
		}

		private BindingList<TViewObject> GetItemBindingList(object itemViewObject)
		{
			if (itemViewObject == null)
				return new BindingList<TViewObject>();

			// A missing parent, a missing property or a value of another type yields a new empty
			// BindingList that nothing else refers to.
			return itemViewObject.GetType().GetProperty(m_NamePropertyToManage)?.GetValue(itemViewObject, null) as BindingList<TViewObject> ?? new BindingList<TViewObject>();
		}

		private void RemoveItemCommandHandler(object obj)
		{
			if (m_DisableButton)
				return;
			if (!View.Validate())
				return;

			var viewObject = m_ItemsBindingSource.Current;
			var wrappedEntity = GetWrappedEntityFromItemViewObject(viewObject);
			var bindingList = GetItemBindingList(viewObject);
			var currentItemDomainList = GetCurrentItemDomainList(wrappedEntity);

			// Only the first selected row is removed. With no selection there is no prompt and no
			// removal, but the parent is still marked dirty below.
			var selectedRow = m_GridPresenter.SelectedRows.FirstOrDefault();
			if (selectedRow != null)
			{
				var confirmRemoveItem = ConfirmRemoveItem();
				if (confirmRemoveItem == false)
					return;

				// The row is unsubscribed and removed from the domain list before it leaves the
				// grid's list.
				selectedRow.PropertyChanged -= OnPropertyChanged;
				currentItemDomainList.Remove(selectedRow.WrappedEntity);
				bindingList.Remove(selectedRow);
			}

			m_ViewObject.IsDirty = true;
		}

		private bool ConfirmRemoveItem()
		{
			// This returns true only when the user picks Delete in the prompt.
			return m_MessageBoxService.PromptDelete(String.Format("this {0}", m_EntityFriendlyName)) == PromptDeleteResult.Delete;
		}

		private void CollapseViewCommandHandler(object obj)
		{
			View.CollapseViewIfExpanded();
		}

		private void QuestionMarkPressedCommandHandler(GridQuestionMarkArgs args)
		{
			// The grid is validated first. Lookup settings are matched by the grid-bound property
			// name, and unmatched names go to the custom action with the first selected row.
			m_GridPresenter.View.Validate();
			var lookupInformation = m_LookupInformation.FirstOrDefault(x => x.GridBoundPropertyName == args.BoundPropertyName);
			if (lookupInformation == null)
			{
				CustomLookupAction?.Invoke(args, m_GridPresenter.SelectedRows.First());
				return;
			}

			// HandleLookup is generic over a Type known only at run time, so it is closed with
			// MakeGenericMethod and invoked by reflection. If the method is not found, nothing is
			// called. The argument order must match its parameters.
			m_LookupHandler.GetType()
				.GetMethod("HandleLookup", BindingFlags.Public | BindingFlags.Instance)
				?.MakeGenericMethod(lookupInformation.LookupType)
				.Invoke(m_LookupHandler,
                        new object[]
                        {
                            args.EnteredText,
                            m_GridPresenter.SelectedRows.First(),
                            lookupInformation.GridBoundPropertyName,
                            lookupInformation.LookupPropertyOfInterest,
                            m_ColourScheme,
                            string.Empty,
                            false
                        });

			// The grid is validated again after the lookup has written to the selected row.
			m_GridPresenter.View.Validate();
		}

		public void TearDown()
		{
			// The grid host is closed and the current-item handler removed before the view is torn
			// down.
			m_GridPresenter?.HostClosed();
			m_ItemsBindingSource.CurrentChanged -= OnCurrentChanged;
			m_View?.TearDown();
		}

		public void ToggleExpandableListRowReadOnly(bool isReadOnly)
		{
			m_DisableButton = isReadOnly;
			// One flag both stops the add and remove handlers and, through a predicate that
			// ignores its argument, makes every grid row read-only.
			m_GridPresenter.MakeReadOnlyRow = obj => isReadOnly;
		}

		public void SetControlCondition(ControlConditionEnum condition)
		{
			// Optional changes only the caption colour. ReadOnly and Mandatory both dim the
			// caption and lock the grid and the view. Any other value throws.
			switch (condition)
			{
				case ControlConditionEnum.Optional:
					View.SetCaptionColour(Color.Gray);
					break;
				case ControlConditionEnum.ReadOnly:
				case ControlConditionEnum.Mandatory:
					View.SetCaptionColour(Color.DimGray);
					m_GridPresenter.Enabled = false;
					m_View.ToggleReadOnly(true);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(condition), condition, null);
			}
		}
	}
}
