/*
 * Drives the goods-in page of the consignment editor: it lists the receipts of the consignment
 * held in the main binding source and opens the receive and amend dialogs. The host must supply
 * the main binding source first, then HostPresenter, then call SetupPresenter; SetViewMode then
 * rebuilds the rows from ParentRecord, swaps in a grid or a blank label and updates the button
 * state. Commands created during construction are shared by the view's toolbar and the grid's
 * context menu, and their enabled state comes from the button state controller. A dialog that
 * closes with OK publishes CloseViewEvent for the host view.
 */
#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation;
using CYRETIX.Sequoia.Client.Erts.ReceiveTo;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using IEventAggregator = Microsoft.Practices.Composite.Events.IEventAggregator;

#endregion

namespace CYRETIX.Sequoia.Client.Erts.ReceiptsSummary
{
	public class ReceiptSummaryPresenter : IReceiptSummaryPresenter, IConsignmentEditorPagePresenter
	{
		#region Member Variables

		/// <summary>
		/// Supplies the can-execute delegates handed to the commands at creation, and receives the
		/// current record and view mode through SetCurrentRecord and SetViewMode.
		/// </summary>
		private ReceiptSummaryButtonStateController m_ButtonStateController;
		/// <summary>
		/// Binding source for the receipt rows; each grid built by LoadView binds to it, so
		/// SetDisplayRows only has to swap its DataSource.
		/// </summary>
		private BindingSource m_BindingSource;
		/// <summary>
		/// Host binding source whose first item is the consignment shown; ParentRecord reads index
		/// 0, so it must be set and non-empty before any record-based call.
		/// </summary>
		private BindingSource m_MainRecordBindingSource;
		private ErtsConsignmentViewMode m_ViewMode;

		#endregion

		#region Constructor and Initialisation

		/// <summary>
		/// EditorLocker is resolved before Initialise. Commands are created before the view gets
		/// its presenter, because the view binds its buttons to them as soon as Presenter is
		/// assigned.
		/// </summary>
		public ReceiptSummaryPresenter(IReceiptSummaryView view, IUnityContainer container, IEventAggregator eventAggregator, IMessageBoxService messageBoxService)
		{
			Container = container;
			EventAggregator = eventAggregator;
			View = view;
			MessageBoxService = messageBoxService;
			EditorLocker = Container.Resolve<LockConsignmentUntilNotificationReceived>();
			Initialise();
		}

		/// <summary>
		/// Must run before SetViewMode, which writes into the binding source created here; each
		/// call starts a new binding source, and a grid that is already built keeps the old one
		/// until LoadView runs again.
		/// </summary>
		public void SetMainBindingSource(BindingSource mainBindingSource)
		{
			m_MainRecordBindingSource = mainBindingSource;
			m_ButtonStateController.SetCurrentRecord(ParentRecord);
			m_BindingSource = new BindingSource();
		}

		/// <summary>
		/// Publishes the new list through DisplayRecords before GetListOfReceipts fills it, so the
		/// list the view reads and the grid's data source are the same instance.
		/// </summary>
		private void SetDisplayRows()
		{
			List<ReceiptSummaryDataRow> records = new List<ReceiptSummaryDataRow>();
			DisplayRecords = records;
			ReceiptSummaryDataRow.GetListOfReceipts(ParentRecord, records);
			m_BindingSource.DataSource = DisplayRecords;
		}

		#endregion

		#region IConsignmentEditorPagePresenter Members

		int IConsignmentEditorPagePresenter.PageOrder
		{
			get { return 30; }
		}

		string IConsignmentEditorPagePresenter.PageCaption
		{
			get { return Properties.Resources.ConsignmentEditorPageGoodsInCaption; }
		}

		System.Windows.Forms.Control IConsignmentEditorPagePresenter.View
		{
			get { return View as System.Windows.Forms.Control; }
		}

		public IConsignmentEditorHostBasePresenter HostPresenter { get; set; }

		/// <summary>
		/// HostPresenter must already be set, since the locker is given HostPresenter.SetViewMode
		/// as a delegate, and ParentRecord must be readable. The persistence controller stored here
		/// is read by the receive and amend handlers.
		/// </summary>
		public void SetupPresenter(IPersistenceController persistenceController)
		{
			PersistenceController = persistenceController;
			EditorLocker.Setup(PersistenceController, HostPresenter.SetViewMode, ParentRecord);
			RaiseCanExecuteChangedEvents();
		}

		/// <summary>
		/// Rows are rebuilt first because ShowControl chooses the grid from DisplayRecords.Count;
		/// ResetBindings(false) tells bound controls the list changed without a schema change.
		/// </summary>
		public void SetViewMode(ErtsConsignmentViewMode viewMode)
		{
			m_ViewMode = viewMode;
			SetDisplayRows();
			if(ListPresenter == null)
			{
				ShowControl(m_ViewMode);
			}
			m_BindingSource.ResetBindings(false);
			ShowControl(viewMode);
			SetListEnabled(ListPresenter, viewMode);
			m_ButtonStateController.SetViewMode(viewMode);
			RaiseCanExecuteChangedEvents();
		}

		/// <summary>
		/// Example: LockedHouse disables the grid, while any mode outside the four locked ones,
		/// such as MasterConsolidationCreated, enables it. A null presenter, meaning no grid has
		/// been loaded yet, is skipped.
		/// </summary>
		private static void SetListEnabled(IGridPresenter<IReceiptSummaryDataRow> listPresenter, ErtsConsignmentViewMode viewMode)
		{
			if(listPresenter == null)
			{
				return;
			}
			switch (viewMode)
			{
				case ErtsConsignmentViewMode.LockedBasic:
				case ErtsConsignmentViewMode.LockedMaster:
				case ErtsConsignmentViewMode.LockedHouse:
				case ErtsConsignmentViewMode.LockedSplit:
					listPresenter.Enabled = false;
					break;
				default:
					listPresenter.Enabled = true;
					break;
			}
		}

		#endregion

		#region Helper Methods

		private void Initialise()
		{
			m_ButtonStateController = new ReceiptSummaryButtonStateController();
			CreateCommands();
			View.Presenter = this;
		}

		#region Create Commands

		/// <summary>
		/// Without a registered factory the command properties stay null. Each command takes its
		/// can-execute delegate from the button state controller, and Print and Preview share one
		/// action path.
		/// </summary>
		private void CreateCommands()
		{
			IDelegateCommandFactory factory = Container.SafeResolve<IDelegateCommandFactory>();
			if (factory == null)
			{
				return;
			}
			NewReceiptCommand = factory.CreateDelegateCommand<object>(
				NewReceiptCommandHandler,
				m_ButtonStateController.AddReceiptEnabled,
				"action://erts/goodsIn/receiveGoods");

			PrintReceiptSummaryListCommand	=	factory.CreateDelegateCommand<List<ReceiptSummaryDataRow>>(
				PrintReceiptSummaryListCommandHandler,
				m_ButtonStateController.PrintEnabled,
				"action://erts/goodsIn/printReceiptSummary");
			
			PreviewReceiptSummaryListCommand	=	factory.CreateDelegateCommand<List<ReceiptSummaryDataRow>>(
				PreviewReceiptSummaryListCommandHandler,
				m_ButtonStateController.PreviewEnabled,
				"action://erts/goodsIn/printReceiptSummary");

			AmendReceiptCommand = factory.CreateDelegateCommand<object>(
				AmendReceiptCommandHandler,
				m_ButtonStateController.AmendReceiptsEnabled,
				"action://erts/goodsIn/amendReceivedGoods");
		}

		#endregion

		/// <summary>
		/// Example: with 3 rows in MasterConsolidationCreated mode the consolidation grid loads
		/// even if the parent has children. With 3 rows in any other mode, a parent with children
		/// gets the split grid and one without gets the simple grid. With 0 rows a label replaces
		/// the grid.
		/// </summary>
		private void ShowControl(ErtsConsignmentViewMode viewMode)
        {
			if(DisplayRecords.Count > 0)
			{
				if(viewMode == ErtsConsignmentViewMode.MasterConsolidationCreated)
				{
					LoadView(GridBuilderNames.ReceiptSummaryConsolidationGridBuilderName);
				}
				else if(ParentRecord.HasChildren)
				{
					LoadView(GridBuilderNames.ReceiptSummarySplitGridBuilderName);
				}
				else
				{
					LoadView(GridBuilderNames.ReceiptSummarySimpleGridBuilderName);
				}
			}
			else
			{
				SetBlankSummary();
			}
		}

		/// <summary>
		/// Placeholder shown instead of a grid when the consignment has no receipts; SetDisplayView
		/// replaces whatever content was shown before.
		/// </summary>
		private void SetBlankSummary()
		{
			Label BlankSummaryLabel = new Label();
			BlankSummaryLabel.AutoSize = false;
			BlankSummaryLabel.TextAlign = ContentAlignment.TopCenter;
			BlankSummaryLabel.Font = new Font("Tahoma", 12);
			BlankSummaryLabel.Text = Properties.Resources.ReceiptSummaryPresenterNoRecordsMessage;
			BlankSummaryLabel.ForeColor = Color.DimGray;
			View.SetDisplayView(BlankSummaryLabel);
		}

		/// <summary>
		/// Resolves a new grid presenter on every call and points it at the shared binding source.
		/// The consolidation grid gets no Amend menu entry, but double-click is bound to
		/// AmendReceiptCommand for every grid.
		/// </summary>
		private void LoadView(string gridBuilderName)
		{
			ListPresenter = Container.Resolve<IGridPresenter<IReceiptSummaryDataRow>>();
			ListPresenter.BuildGrid(gridBuilderName);
			ListPresenter.DataSource = m_BindingSource;
			ListPresenter.AddContextMenuItem(Properties.Resources.New, null, 10f, NewReceiptCommand);
			if(gridBuilderName != GridBuilderNames.ReceiptSummaryConsolidationGridBuilderName)
			{
				ListPresenter.AddContextMenuItem(Properties.Resources.AmendReceiptCaption, null, 20f, AmendReceiptCommand);
			}
			ListPresenter.DoubleClickCommand = AmendReceiptCommand;
			View.SetDisplayView(ListPresenter.View as System.Windows.Forms.Control);
		}

		#region IReceiptSummaryPresenter Members

		public ICommand NewReceiptCommand { get; private set; }
		public ICommand AmendReceiptCommand { get; private set; }

		public ICommand PrintReceiptSummaryListCommand { get; private set; }

		public ICommand PreviewReceiptSummaryListCommand { get; private set; }

		/// <summary>
		/// Refuses to start while the persistence controller holds unsaved changes, and refuses a
		/// consignment whose status is intershed transfer. Otherwise it passes the child
		/// inventories of a consignment with children, or the consignment alone, to ReceivedGoods.
		/// </summary>
		public void NewReceiptCommandHandler(object args)
		{
			if(PersistenceController.HasChanges)
			{
				MessageBoxService.Alert(Properties.Resources.ReceiptSummaryPresenterChangesDetectedCaption,
					Properties.Resources.ReceiptSummaryPresenterChangesDetectedInstruction,
					Properties.Resources.ReceiptSummaryPresenterChangesDetectedDetail);
			}
			else
			{
				if(ParentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.IntershedTransfer(ParentRecord.PersistenceManager))
				{
					MessageBoxService.Alert(Properties.Resources.GoodsInCaption, Properties.Resources.PrearrivalReceiptErrorMessage, Properties.Resources.PrearrivalReceiptErrorText);
				}
				else
				{
					if(ParentRecord.HasChildren)
					{
						ReceivedGoods(ParentRecord.ChildErtsInventories);
					}
					else
					{
						ReceivedGoods(new List<ErtsInventory>() { ParentRecord });
					}

				}
			}
		}

		/// <summary>
		/// The selector filters the candidates and is given the message box service to report with.
		/// Example: one valid non-master record opens the single receipt dialog; one master
		/// consignment, or two or more records, open the consolidation dialog; zero records does
		/// nothing.
		/// </summary>
		private void ReceivedGoods(IEnumerable<ErtsInventory> recordToReceive)
		{

			IList<ErtsInventory> recordsToReceive = ReceiveAllRecordSelector.SelectValidRecordsToReceive(recordToReceive, MessageBoxService);
			if (recordsToReceive.Count == 0)
				return;

			if (recordsToReceive.Count == 1 && recordsToReceive[0].ConsignmentCategory != ConsignmentCategoryDataRow.MasterConsignment(recordsToReceive[0].PersistenceManager))
			{
				ReceiveSingleConsignment(recordsToReceive[0]);
			}
			else
			{
				ReceiveConsolidation(recordsToReceive);
			}
		}

		/// <summary>
		/// Both receive dialogs work against this page's persistence controller, and an OK result
		/// closes the host view through CloseViewEvent.
		/// </summary>
		private void ReceiveConsolidation(IList<ErtsInventory> recordsToReceive)
		{
			var modalDialogService = Container.Resolve<IModalDialogService>();
			IReceiveConsolidationPresenter receiveConsolidationPresenter = Container.Resolve<IReceiveConsolidationPresenter>();
			receiveConsolidationPresenter.PersistenceController = PersistenceController;
			receiveConsolidationPresenter.ReceiveConsolidation(recordsToReceive);
			object data;
			if (modalDialogService.ShowDialog(receiveConsolidationPresenter, out data) == MessageDialogResult.OK)
			{
				EventAggregator.GetEvent<CloseViewEvent>().Publish(HostPresenter.View);
			}
		}

		private void ReceiveSingleConsignment(ErtsInventory recordToReceive)
		{
			var modalDialogService = Container.Resolve<IModalDialogService>();
			IReceiveToPresenter receiveToPresenter = Container.Resolve<IReceiveToPresenter>();
			receiveToPresenter.PersistenceController = PersistenceController;
			receiveToPresenter.CreateNewReceipt(recordToReceive);
			object data;
			if (modalDialogService.ShowDialog(receiveToPresenter, out data) == MessageDialogResult.OK)
			{
				EventAggregator.GetEvent<CloseViewEvent>().Publish(HostPresenter.View);
			}
		}

		public void PrintReceiptSummaryListCommandHandler(List<ReceiptSummaryDataRow> args)
		{
			MessageBoxService.AlertNotImplemented();
		}

		public void PreviewReceiptSummaryListCommandHandler(List<ReceiptSummaryDataRow> args)
		{
			MessageBoxService.AlertNotImplemented();
		}

		/// <summary>
		/// Uses the same unsaved-changes guard as NewReceiptCommandHandler but with its own detail
		/// text. Otherwise it opens a modal dialog to amend the receipts of ParentRecord and closes
		/// the host view on OK.
		/// </summary>
		private void AmendReceiptCommandHandler(object obj)
		{
			if (PersistenceController.HasChanges)
			{
				MessageBoxService.Alert(Properties.Resources.ReceiptSummaryPresenterChangesDetectedCaption,
					Properties.Resources.ReceiptSummaryPresenterChangesDetectedInstruction,
					Properties.Resources.Resources_ReceiptSummaryPresenterChangesDetectedAmendDetail);
				return;
			}
			else
			{
				var modalDialogService = Container.Resolve<IModalDialogService>();
				IAmendGoodsReceiptPresenter amendGoodsReceiptPresenter = Container.Resolve<IAmendGoodsReceiptPresenter>();
				amendGoodsReceiptPresenter.PersistenceController = PersistenceController;
				amendGoodsReceiptPresenter.AmendReceipts(ParentRecord);
				object data;
				if (modalDialogService.ShowDialog(amendGoodsReceiptPresenter, out data) == MessageDialogResult.OK)
				{
					EventAggregator.GetEvent<CloseViewEvent>().Publish(HostPresenter.View);
				}
			}
		}

	    public IReceiptSummaryView View { get; private set; }

	    /// <summary>
	    /// Replaced on every SetDisplayRows call; the view's toolbar reads it through a lambda, so
	    /// it gets the current list rather than the one present when the buttons were bound.
	    /// </summary>
	    public List<ReceiptSummaryDataRow> DisplayRecords { get; private set; }

	    internal LockConsignmentUntilNotificationReceived EditorLocker { get; private set; }

		/// <summary>
		/// Called when the host closes: releases the lock set up in SetupPresenter and passes the
		/// close on to the grid, if one was loaded.
		/// </summary>
		public void HostClosed()
		{
			EditorLocker.TearDown();
			if(ListPresenter != null)
			{
				ListPresenter.HostClosed();
			}
		}

		#endregion

		#region Properties
		protected IGridPresenter<IReceiptSummaryDataRow> ListPresenter { get; private set; }

		protected IUnityContainer Container { get; set; }
		protected IEventAggregator EventAggregator { get; set; }
		protected IMessageBoxService MessageBoxService { get; set; }
		/// <summary>
		/// First item of the main binding source cast with as, so the result is null when that item
		/// is not an ErtsInventory.
		/// </summary>
		protected ErtsInventory ParentRecord
		{
			get
			{
				return m_MainRecordBindingSource[0] as ErtsInventory;
			}
		}

		protected IPersistenceController PersistenceController { get; set; }

		#endregion

		/// <summary>
		/// Each cast requires the factory to have produced DelegateCommand instances with exactly
		/// these type arguments; raising CanExecuteChanged makes bound buttons and menu items query
		/// the button state controller again.
		/// </summary>
		private void RaiseCanExecuteChangedEvents()
		{
			((DelegateCommand<object>)NewReceiptCommand).RaiseCanExecuteChanged();
			((DelegateCommand<object>)AmendReceiptCommand).RaiseCanExecuteChanged();
			((DelegateCommand<List<ReceiptSummaryDataRow>>)PrintReceiptSummaryListCommand).RaiseCanExecuteChanged();
			((DelegateCommand<List<ReceiptSummaryDataRow>>)PreviewReceiptSummaryListCommand).RaiseCanExecuteChanged();
		}
		#endregion

	}
}
