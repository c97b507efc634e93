/*
 * Drives the list of subordinate ERTS records (house consignments or splits) shown beneath a
 * parent consignment in the editor, and the commands that add, copy, open and delete them.
 * SetBindingSource must run before SetViewMode: it stores the parent record and the bound list,
 * creates the button state controller and builds the commands from it. SetViewMode then picks a
 * split grid or a consolidation grid, or a blank view, and attaches the list to it. Each command
 * handler first runs RefreshParentViewCommand, then acts on the grid's selected rows. Handlers and
 * property changes on edited records raise CanExecuteChanged so that button states follow the
 * records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Events;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
	/// <summary>
	/// The view model for the ERTS editor list, implements <see cref="IErtsEditorListPresenter" />
	/// </summary>
	public class ErtsEditorListPresenter : IErtsEditorListPresenter
	{
		/// <summary>
		/// Subordinate rows shown by the grid; row indexes passed to ExpandRow, CollapseRow and the
		/// focus calls are positions in this list.
		/// </summary>
		private IBindingList m_DataSource;
		/// <summary>
		/// Parent record whose children fill the list; its PropertyChanged event is hooked in
		/// SetBindingSource.
		/// </summary>
		private ErtsInventory m_ParentInventoryRecord;

		/// <summary>
		/// Created in SetBindingSource and supplies the can-execute delegates for every command, so
		/// it must exist before BindCommands and SetViewMode run.
		/// </summary>
		private ButtonStateController m_ButtonStateController;
		/// <summary>
		/// House taken from the selection when a split is added under a consolidation;
		/// SetFocusToNewSplit reads its child count to place focus.
		/// </summary>
		private ErtsInventory m_HouseToBeSplit = null;
		/// <summary>
		/// Set while a split deletion is in progress so that a nested request arriving during the
		/// delete is ignored.
		/// </summary>
		private bool m_HandlingSplitDeletionRequest = false;

		/// <summary>
		/// View
		/// </summary>
		public Control View { get; private set; }

		/// <summary>
		/// NewHouseCommand
		/// </summary>
		public ICommand NewHouseCommand { get; private set; }

		/// <summary>
		/// OpenItemCommand
		/// </summary>
		public ICommand OpenItemCommand { get; private set; }

		/// <summary>
		/// DeleteHouseCommand
		/// </summary>
		public ICommand DeleteHouseCommand { get; private set; }

		/// <summary>
		/// DeleteSplitCommand
		/// </summary>
		public ICommand DeleteSplitCommand { get; private set; }

		/// <summary>
		/// NewSplitCommand
		/// </summary>
		public ICommand NewSplitCommand { get; private set; }

		/// <summary>
		/// CopyHouseCommand
		/// </summary>
		public ICommand CopyHouseCommand { get; private set; }

		/// <summary>
		/// Gets or sets RefreshParentViewCommand
		/// </summary>
		public ICommand RefreshParentViewCommand { get; set; }

		/// <summary>
		/// Gets the ListPresenter
		/// </summary>
		public IGridPresenter<ErtsInventory> ListPresenter { get; private set; }

		/// <summary>
		/// Gets the Container
		/// </summary>
		protected IUnityContainer Container { get; private set; }

		/// <summary>
		/// Gets the EventAggregator
		/// </summary>
		protected IEventAggregator EventAggregator { get; private set; }

		/// <summary>
		/// Gets or sets the MessageBoxService
		/// </summary>
		protected IMessageBoxService MessageBoxService { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="ErtsEditorListPresenter"/> class.
		/// </summary>
		/// <param name="container">The unity container</param>
		/// <param name="eventAggregator">The event aggregator</param>
		/// <param name="messageBoxService">The message box service</param>
		public ErtsEditorListPresenter(IUnityContainer container, IEventAggregator eventAggregator, IMessageBoxService messageBoxService)
		{
			// Only stores the services; no view exists until SetupPresenter or SetViewMode builds
			// one.
			Container = container;
			EventAggregator = eventAggregator;
			MessageBoxService = messageBoxService;
		}

		/// <summary>
		/// Wires each command to its handler and to a button-state delegate, tagged with an action
		/// string. When the command factory cannot be resolved, every command stays null;
		/// RaiseCanExecuteChangedEvent tolerates that.
		/// </summary>
		private void BindCommands()
		{
			var delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();
			if (delegateCommandFactory == null) return;

			NewHouseCommand =
				delegateCommandFactory.CreateDelegateCommand<ErtsInventory>(NewHouseCommandHandler, m_ButtonStateController.NewHouseEnabled, "action://erts/ertsEditor/createHouseConsignment");
			NewSplitCommand =
				delegateCommandFactory.CreateDelegateCommand<ErtsInventory>(NewSplitCommandHandler, m_ButtonStateController.NewSplitEnabled, "action://erts/ertsEditor/createSplitConsignment");
			// Copy shares the create-house action string with NewHouseCommand but has its own
			// enabled check.
			CopyHouseCommand =
				delegateCommandFactory.CreateDelegateCommand<ErtsInventory>(CopyHouseCommandHandler, m_ButtonStateController.CopyHouseEnabled, "action://erts/ertsEditor/createHouseConsignment");
			OpenItemCommand =
				delegateCommandFactory.CreateDelegateCommand<ErtsInventory>(OpenItemCommandHandler, m_ButtonStateController.OpenRecordEnabled, "action://erts/ertsEditor/amendConsignment");
			DeleteHouseCommand =
				delegateCommandFactory.CreateDelegateCommand<ErtsInventory>(DeleteHouseCommandHandler, m_ButtonStateController.DeleteHouseEnabled, "action://erts/ertsEditor/deleteHouseConsignment");
			DeleteSplitCommand =
				delegateCommandFactory.CreateDelegateCommand<ErtsInventory>(DeleteSplitCommandHandler, m_ButtonStateController.DeleteSplitEnabled, "action://erts/ertsEditor/deleteSplitConsignment");
		}

		/// <summary>
		/// Setup the presenter
		/// </summary>
		public void SetupPresenter()
		{
			// Shows a blank placeholder until a view mode selects a grid.
			SetDefaultView();
		}

		private void SetDefaultView()
		{
			View = new Control {BackColor = System.Drawing.Color.White};
		}

		/// <summary>
		/// Set the liST Presenter's view mode
		/// </summary>
		/// <param name="viewMode">The ViewMode set by the parent presenter</param>
		public void SetViewMode(ErtsConsignmentViewMode viewMode)
		{
			// The button controller learns the mode first, so the CanExecuteChanged events raised
			// next reflect it.
			m_ButtonStateController.SetViewMode(viewMode);

			RaiseCanExecuteChangedEvents();

			// With no children the list stays blank, except while a master consolidation is being
			// created, where an empty grid is still needed so houses can be added.
			if (m_ParentInventoryRecord.ChildErtsInventories.Count == 0 &&
			    viewMode != ErtsConsignmentViewMode.MasterConsolidationCreating &&
			    viewMode != ErtsConsignmentViewMode.PrearrivalMasterConsolidationCreating)
			{
				SetDefaultView();
				return;
			}

			DisplayAppropriateList(viewMode);

			// Modes not handled by DisplayAppropriateList build no grid, so when no grid was built
			// earlier there is nothing to bind.
			if (ListPresenter == null) return;

			ListPresenter.DataSource = m_DataSource;
			SetListEnabled(ListPresenter, viewMode);
		}

		/// <summary>
		/// Locked modes disable the whole grid; any other mode enables it. The read-only columns
		/// set for a created pre-arrival master are not reset here for other modes.
		/// </summary>
		private void SetListEnabled(IGridPresenter<ErtsInventory> listPresenter, ErtsConsignmentViewMode viewMode)
		{
			if (listPresenter == null) return;

			if (viewMode == ErtsConsignmentViewMode.LockedBasic ||
			    viewMode == ErtsConsignmentViewMode.LockedMaster ||
			    viewMode == ErtsConsignmentViewMode.LockedHouse ||
			    viewMode == ErtsConsignmentViewMode.LockedSplit)
			{
				listPresenter.Enabled = false;
			}
			else
			{
				listPresenter.Enabled = true;
			}

			if (viewMode == ErtsConsignmentViewMode.PrearrivalMasterConsignmentCreated)
			{
				EntityPropertyDescriptors.ErtsInventoryPropertyDescriptor p = EntityPropertyDescriptors.ErtsInventory;

				listPresenter.SetColumnReadOnly(p.AirWaybillHouse.Name, true);
				listPresenter.SetColumnReadOnly(p.OriginUnLocation.Name, true);
				listPresenter.SetColumnReadOnly(p.DestinationUnLocation.Name, true);
				listPresenter.SetColumnReadOnly(p.PiecesExpected.Name, true);
				listPresenter.SetColumnReadOnly(p.PiecesReceived.Name, true);
				listPresenter.SetColumnReadOnly(p.PiecesDelivered.Name, true);
				listPresenter.SetColumnReadOnly(p.GrossWeight.Name, true);
				listPresenter.SetColumnReadOnly(p.GoodsDescription.Name, true);
				listPresenter.SetColumnReadOnly(p.SdcCode.Name, true);
                listPresenter.SetColumnReadOnly(p.Agent.Name, true);
                listPresenter.SetColumnReadOnly(p.Status2SetYesNo.Name, true);
				listPresenter.SetColumnReadOnly(p.ErtsInventoryStatusDescription.Name, true);
				listPresenter.SetColumnReadOnly(p.ReleaseNoteComments.Name, true);
				listPresenter.SetColumnReadOnly(p.Status1Set.Name, true);
				listPresenter.SetColumnReadOnly(p.CustomsStatus.Name, true);
				listPresenter.SetColumnReadOnly(p.AgentReference.Name, true);
			}
		}

		/// <summary>
		/// Called after the view has been added to the containing form or other composition point / region
		/// </summary>
		public void AfterViewAdded()
		{
			if (ListPresenter != null)
			{
				ExpandAllChildRows();
			}
		}

		/// <summary>
		/// Only a master consignment expands its rows; each child is expanded at its position in
		/// m_DataSource, so children missing from that list give IndexOf's -1.
		/// </summary>
		private void ExpandAllChildRows()
		{
			if (m_ParentInventoryRecord.ConsignmentCategory != ConsignmentCategoryDataRow.MasterConsignment(m_ParentInventoryRecord.PersistenceManager))
			{
				return;
			}
			foreach (var child in m_ParentInventoryRecord.ChildErtsInventories)
			{
				ListPresenter.ExpandRow(m_DataSource.IndexOf(child));
			}
		}

		/// <summary>
		/// Basic, house and pre-arrival basic modes get the split grid with NewSplitCommand on the
		/// down arrow; consolidation and pre-arrival master modes get the consolidation grid with
		/// NewHouseCommand. Other modes build nothing.
		/// </summary>
		private void DisplayAppropriateList(ErtsConsignmentViewMode viewMode)
		{
			switch (viewMode)
			{
				case ErtsConsignmentViewMode.BasicConsignmentCreating:
				case ErtsConsignmentViewMode.BasicConsignmentCreated:
				case ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreating:
				case ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreated:
				case ErtsConsignmentViewMode.HouseConsignmentCreated:
					SetupListPresenter(GridBuilderNames.SplitGridBuildername, NewSplitCommand);
					break;

                case ErtsConsignmentViewMode.MasterConsolidationCreating:
                case ErtsConsignmentViewMode.MasterConsolidationCreated:
                case ErtsConsignmentViewMode.PrearrivalMasterConsolidationCreating:
				case ErtsConsignmentViewMode.PrearrivalMasterConsignmentCreated:
					SetupListPresenter(GridBuilderNames.ConsolidationGridBuildername, NewHouseCommand);
					break;
			}
		}

		/// <summary>
		/// Builds the grid only once; a later call keeps the existing grid even when the mode would
		/// pick the other builder. DeleteHouseRecord clears ListPresenter so a fresh grid can be
		/// built.
		/// </summary>
		private void SetupListPresenter(string gridBuilderName, ICommand downArrowCommand)
		{
			if (ListPresenter != null)
			{
				return;
			}

			ListPresenter = Container.Resolve<IGridPresenter<ErtsInventory>>();

			ListPresenter.BuildGrid(gridBuilderName);
			ListPresenter.SetFocusFirstColumn(0);
			// Replaces the placeholder view with the grid's own control.
			View = ListPresenter.View as Control;
			ListPresenter.DownArrowCommand = downArrowCommand;
			// Registers a per-row check for the air waybill house column; the grid calls it with
			// the selected row.
			ListPresenter.RegisterDynamicCellLockDelegate(ErtsInventoryDataRow.AirWaybillHouseEntityColumn.ColumnName, ControlCellEntryForHouseColumn);
		}

		/// <summary>
		/// Returns true when the row is a null business object or still has the AwaitingCreation
		/// status, and false for any other status.
		/// </summary>
		private static bool ControlCellEntryForHouseColumn(object selectedRow)
		{
			ErtsInventory ertsInventory = selectedRow as ErtsInventory;

			if(ertsInventory.IsBusinessObjectNull()) return true;
			return ertsInventory.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(ertsInventory.PersistenceManager);
		}

		/// <summary>
		/// Set the binding source to use in the list presenter
		/// </summary>
		/// <param name="subordinateDataSource">The subordinate binding source</param>
		/// <param name="parentInventoryRecord">The parent ERTS inventory record for this editor</param>
		public void SetBindingSource(IBindingList subordinateDataSource, ErtsInventory parentInventoryRecord)
		{
			
			m_DataSource = subordinateDataSource;
			m_ParentInventoryRecord = parentInventoryRecord;

			m_ButtonStateController = new ButtonStateController();
			m_ButtonStateController.SetCurrentRecord(parentInventoryRecord);

			BindCommands();

			// Any property change on the parent re-evaluates all command states.
			parentInventoryRecord.PropertyChanged += RecordBeingEditedPropertyChanged;
		}

		/// <summary>
		/// Perform tidy-up operations following close of the host view
		/// </summary>
		public void HostClosed()
		{
			if (ListPresenter != null)
			{
				ListPresenter.HostClosed();
			}
		}

		/// <summary>
		/// Deletes only the first selected row, through the delete controller; no selection or an
		/// unresolved controller ends the handler without action.
		/// </summary>
		private void DeleteHouseCommandHandler(object args)
		{
			RefreshParentView();

			if (ListPresenter.SelectedRows.Count == 0) return;

			ErtsInventory houseRecordToDelete = ListPresenter.SelectedRows[0];
			if (houseRecordToDelete == null) return;

			IDeleteErtsController deleteErtsController = Container.Resolve<IDeleteErtsController>();
			if (deleteErtsController == null) return;

			DeleteHouseRecord(houseRecordToDelete, deleteErtsController);
		}

		/// <summary>
		/// When the parent is still awaiting creation and its last house has gone, the grid is
		/// dropped, so the next SetupListPresenter call builds a new one instead of returning
		/// early.
		/// </summary>
		private void DeleteHouseRecord(ErtsInventory houseRecordToDelete, IDeleteErtsController deleteErtsController)
		{
			deleteErtsController.DeleteHouseRecord(houseRecordToDelete);

			if (m_ParentInventoryRecord.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingCreation(m_ParentInventoryRecord.PersistenceManager)) return;
			if (m_ParentInventoryRecord.ChildErtsInventories.Count != 0) return;

			ListPresenter = null;
		}

		/// <summary>
		/// A selected row with children stands for a house, so the selected child row is taken
		/// instead; without a selected child nothing is deleted.
		/// </summary>
		private void DeleteSplitCommandHandler(object args)
		{
			RefreshParentView();
			if (ListPresenter.SelectedRows.Count == 0) return;

			var recordToDelete = ListPresenter.SelectedRows[0];
			if (recordToDelete != null)
			{
				if (recordToDelete.HasChildren)
				{
					recordToDelete = GetRecordToDeleteFromSubordinateList();
				}
			}

			if (recordToDelete == null) return;

			// The parent is taken before the delete, and only for rows with a non-empty house
			// waybill; otherwise it stays null and no collapse happens.
			ErtsInventory parentRecord = null;
			if (!String.IsNullOrEmpty(recordToDelete.AirWaybillHouse))
			{
				parentRecord = recordToDelete.ParentErtsInventory;
			}

			// If the split we are deleting is the last child of a house row, collapse
			// the master row
			DeleteSplitRecord(recordToDelete);

			// When the deleted split was the parent's last child, the parent's row in m_DataSource
			// is collapsed.
			if (!parentRecord.IsBusinessObjectNull() && parentRecord.ChildErtsInventories.Count == 0)
			{
				ListPresenter.CollapseRow(m_DataSource.IndexOf(parentRecord));
			}
		}

		/// <summary>
		/// Returns null when no child row is selected, which makes DeleteSplitCommandHandler stop.
		/// </summary>
		private ErtsInventory GetRecordToDeleteFromSubordinateList()
		{
			//The user wants to remove the child split record
			//The Selected ChildRows collection is a list, 
			//so we choose the first selected row
			if (((List<object>)ListPresenter.SelectedChildRows).Count == 0) return null;

			return ((List<object>)ListPresenter.SelectedChildRows)[0] as ErtsInventory;
		}

		/// <summary>
		/// The flag is set around the controller call, so a second request made while the first is
		/// running returns at once.
		/// </summary>
		private void DeleteSplitRecord(ErtsInventory recordToDelete)
		{
			if (m_HandlingSplitDeletionRequest) return;

			m_HandlingSplitDeletionRequest = true;

            IDeleteErtsController deleteController = Container.Resolve<IDeleteErtsController>();
			deleteController.DeleteSplitRecord(recordToDelete);

			m_HandlingSplitDeletionRequest = false;
		}

		/// <summary>
		/// Several selected rows raise an alert and open nothing; a row in the Added state is
		/// refused because it has not been saved. Otherwise the single row is published for another
		/// handler to open.
		/// </summary>
		private void OpenItemCommandHandler(object args)
		{
			RefreshParentView();
			if (ListPresenter.SelectedRows.Count > 1)
			{
				MessageBoxService.Alert(Properties.Resources.OpenConsignmentCaption,Properties.Resources.OpenMultipleConsignmentsMessage,Properties.Resources.OpenMultipleConsignmentsText); 
				return;
			}
			if (!ListPresenter.SelectedRows.Any()) return;

			var recordToOpen = ListPresenter.SelectedRows[0];
			if (recordToOpen.RowState == DataRowState.Added)
			{
				MessageBoxService.Alert(Properties.Resources.OpenConsignmentCaption, Properties.Resources.OpenUnSavedConsignementMessage,
					Properties.Resources.OpenUnSavedConsignementDetail);
				return;	
			}

			EventAggregator.GetEvent<OpenErtsConsignmentEvent>().Publish(recordToOpen);
		}

		/// <summary>
		/// One selected row only; the grid is validated first, then the copy's PropertyChanged is
		/// hooked so later edits to it update the buttons.
		/// </summary>
		private void CopyHouseCommandHandler(object args)
		{
			RefreshParentView();

			if (ListPresenter.SelectedRows.Count == 0) return; 
			
			if (ListPresenter.SelectedRows.Count > 1)
			{
				MessageBoxService.Alert(Properties.Resources.OpenConsignmentCaption, Properties.Resources.DuplicateMultipleConsignmentsMessage, null); 
				return;
			}

			ListPresenter.Validate();			

			ErtsInventory.CopyHouseErtsInventory(ListPresenter.SelectedRows[0]).PropertyChanged += RecordBeingEditedPropertyChanged;
			RaiseCanExecuteChangedEvents();
		}

		/// <summary>
		/// Basic and house parents get the split directly; any other category is treated as a
		/// consolidation, where the split goes under the selected house.
		/// </summary>
		private void NewSplitCommandHandler(object args)
		{
			RefreshParentView();

			if (m_ParentInventoryRecord == null)
			{
				MessageBoxService.Alert(Properties.Resources.NewSplitMessage, Properties.Resources.NewSplitCaption, Properties.Resources.NewSplitText);
				return;
			}

			int newRecordIndex;

			//It's a basic or house record
			if (m_ParentInventoryRecord.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(m_ParentInventoryRecord.PersistenceManager) ||
			    m_ParentInventoryRecord.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(m_ParentInventoryRecord.PersistenceManager))
			{
				
				//We're on either the BasicConsignment or the HouseConsignment - see if we're free to carry on
				newRecordIndex = AddSplit(m_ParentInventoryRecord);
			}
			else //It's a consolidation
			{
				newRecordIndex = AddSplitToConsolidationHouseRecord();
				
			}

			// A failed add returns -1, which SetFocusToNewSplit handles by focusing a top-level
			// row.
			if(ListPresenter == null) return;
			
			SetFocusToNewSplit(newRecordIndex);			
		}

		/// <summary>
		/// An index above -1 means the split's owner is a row in the list: that row is expanded and
		/// focus moves to a child row. With exactly 2 children focus goes to child 0, otherwise to
		/// the last child, e.g. 3 children give child 2. For -1 the same rule is applied to the
		/// parent's children as top-level rows.
		/// </summary>
		private void SetFocusToNewSplit(int splitRecordDataSourceIndex)
		{
			if(splitRecordDataSourceIndex > -1)
			{
				ListPresenter.ExpandRow(splitRecordDataSourceIndex);
				ListPresenter.SetFocusFirstColumnChildRow(splitRecordDataSourceIndex, m_HouseToBeSplit.ChildErtsInventories.Count == 2 ? 0 : m_HouseToBeSplit.ChildErtsInventories.Count - 1);
			}
			else
			{
				ListPresenter.SetFocusFirstColumn(m_ParentInventoryRecord.ChildErtsInventories.Count == 2 ? 0 : m_ParentInventoryRecord.ChildErtsInventories.Count - 1);	
			}
		}

		/// <summary>
		/// Needs exactly one selected house; several selected rows alert and return -1, none
		/// returns -1 silently.
		/// </summary>
		private int AddSplitToConsolidationHouseRecord()
		{
			if (ListPresenter.SelectedRows.Count > 1)
			{
				MessageBoxService.Alert(Properties.Resources.SplitConsignmentMessageCaption, Properties.Resources.CannotAddSplitToMultipleHouseRecordsMessage, Properties.Resources.CannotAddSplitToMultipleHouseRecordsText);
				return -1;
			}

            //We're on a consolidation parent, see if we've selected a house
            if (ListPresenter.SelectedRows.Count == 0) return -1;
            m_HouseToBeSplit = ListPresenter.SelectedRows[0];

			if (m_HouseToBeSplit.IsBusinessObjectNull()) return -1;

			return AddSplit(m_HouseToBeSplit);
		}

		/// <summary>
		/// Refuses a record already holding 99 or more children, or one that CanSplit rejects,
		/// returning -1 after an alert.
		/// </summary>
		private int AddSplit(ErtsInventory recordToAddSplitsTo)
		{
			if (recordToAddSplitsTo.ChildErtsInventories.Count>=99)
			{
				MessageBoxService.Alert(Properties.Resources.SplitConsignmentMessageCaption, Properties.Resources.MaximumNumberOfSplitsReachedMessage, Properties.Resources.MaximumNumberOfSplitsReachedDetail);	
				return -1;
			}
			
			if (!recordToAddSplitsTo.CanSplit())
			{
				MessageBoxService.Alert(Properties.Resources.SplitConsignmentMessageCaption, Properties.Resources.CustomsStatusPreventsCreationOfSplitRecordsMessage, Properties.Resources.CustomsStatusPreventsCreationOfSplitRecordsText);
				return -1;
			}

			// The first split of a record with pieces received only warns the user to allocate
			// those pieces; the split is still added.
			if (recordToAddSplitsTo.ChildErtsInventories.Count == 0 && recordToAddSplitsTo.PiecesReceived>0)
			{
				MessageBoxService.Alert(Properties.Resources.SplitConsignmentMessageCaption, Properties.Resources.SplitConsignmentPromptUserToAllocatePiecesReceivedToSplitsMessage, Properties.Resources.SplitConsignmentPromptUserToAllocatePiecesReceivedToSplitsText);  
			}

			return AddSubordinateRecords(recordToAddSplitsTo);
		}

		/// <summary>
		/// AddSubordinate may yield several new records; each is hooked so its edits update the
		/// buttons. The result is the owner's index in m_DataSource, or -1 when the owner is not in
		/// that list.
		/// </summary>
		private int AddSubordinateRecords(ErtsInventory recordToAddSubordinatesTo)
		{
			foreach(var ertsInventory in recordToAddSubordinatesTo.AddSubordinate())
			{
				ertsInventory.PropertyChanged += RecordBeingEditedPropertyChanged;
			}
			
			RaiseCanExecuteChangedEvents();
			
			return m_DataSource.IndexOf(recordToAddSubordinatesTo);
		}

		/// <summary>
		/// A basic or pre-arrival basic parent must first become a consolidation; if that fails the
		/// house is not added.
		/// </summary>
		private void NewHouseCommandHandler(object args)
		{
			RefreshParentView();

			if (m_ParentInventoryRecord == null)
			{
				MessageBoxService.Alert(Properties.Resources.NewHouseMessage, Properties.Resources.NewHouseCaption, Properties.Resources.NewHouseText);
				return;
			}

			//See if we're on a basic parent
			if (m_ParentInventoryRecord.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(m_ParentInventoryRecord.PersistenceManager) ||
			    m_ParentInventoryRecord.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(m_ParentInventoryRecord.PersistenceManager))
			{
				//We're on a basic parent - see if we're free to carry on
				if (!CheckAndConvertToConsolidation()) return;
			}
			
			// Adding the first house to a parent with pieces received only warns; the house is
			// still created.
			if (m_ParentInventoryRecord.ChildErtsInventories.Count == 0 && m_ParentInventoryRecord.PiecesReceived > 0)
			{
				MessageBoxService.Alert(Properties.Resources.ConsolidationCreationCaption, Properties.Resources.AllocatePiecesReceivedToHousesMessage, Properties.Resources.AllocatePiecesReceivedToHousesText);  
			}
			// The add is wrapped in a data update, then focus moves to the last row of the list.
			ListPresenter.BeginDataUpdate();
			AddSubordinateRecords(m_ParentInventoryRecord);
			ListPresenter.EndDataUpdate();
			ListPresenter.SetFocusFirstColumn(m_DataSource.Count - 1);
		}

		/// <summary>
		/// A basic parent that already has children (splits) cannot take houses, so conversion is
		/// refused with an alert.
		/// </summary>
		private bool CheckAndConvertToConsolidation()
		{
			if (m_ParentInventoryRecord.ChildErtsInventories.Count > 0)
			{
				MessageBoxService.Alert(Properties.Resources.AddHouseConsignmentCaption, Properties.Resources.AddHouseConsignmentToSplitBasicErrorMessage, Properties.Resources.AddHouseConsignmentToSplitBasicErrorText);
				return false;
			}

			return ConvertToConsolidation();
		}

		/// <summary>
		/// Converts only when CanConvertToConsolidation returns no failures; otherwise the failures
		/// go to the validation dialog. True means the conversion happened.
		/// </summary>
		private bool ConvertToConsolidation()
		{
			var failedValidationResults = m_ParentInventoryRecord.CanConvertToConsolidation();

			if (failedValidationResults.Count == 0)
			{
				m_ParentInventoryRecord.ConvertToConsolidation();
			}
			else
			{
				var vds = Container.Resolve<IValidationDialogService>();
				vds.CheckAndNotify(failedValidationResults, Properties.Resources.AddHouseConsignmentCaption);
			}

			return failedValidationResults.Count == 0;
		}

		private void RecordBeingEditedPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RaiseCanExecuteChangedEvents();
		}

		/// <summary>
		/// Re-evaluates all six commands, so every button reflects the current mode and records.
		/// </summary>
		private void RaiseCanExecuteChangedEvents()
		{
			RaiseCanExecuteChangedEvent(NewHouseCommand);
			RaiseCanExecuteChangedEvent(DeleteHouseCommand);
			RaiseCanExecuteChangedEvent(NewSplitCommand);
			RaiseCanExecuteChangedEvent(DeleteSplitCommand);
			RaiseCanExecuteChangedEvent(CopyHouseCommand);
			RaiseCanExecuteChangedEvent(OpenItemCommand);
		}

		/// <summary>
		/// Null commands are skipped; those that exist are cast to
		/// DelegateCommand&lt;ErtsInventory&gt;, the type the factory is expected to create.
		/// </summary>
		private static void RaiseCanExecuteChangedEvent(ICommand command)
		{
			if (command == null) return;
			((DelegateCommand<ErtsInventory>)command).RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Every command handler calls this first; nothing happens when no parent command was
		/// supplied.
		/// </summary>
		private void RefreshParentView()
		{
			if (RefreshParentViewCommand != null)
			{
				RefreshParentViewCommand.Execute(null);
			}
		}
	}
}
