/*
 * Presents an arrival's events as a grid inside an EventListControl, with a position indicator the
 * user can type into to jump between rows. SetupPresenter resolves the toolbar grid presenter and
 * the event grid builder from the Unity container, binds the grid to the caller's BindingSource,
 * wires add and remove commands into the context menu and down arrow, and hosts the grid's view.
 * SetArrivalRecord must supply the record before those commands act, and CurrentChanged keeps the
 * indicator in step with the binding position.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Common.EntityModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor.ListPresenter
{
	/// <summary>
	/// View side of the presenter: it receives the presenter, shows position and count, and hosts
	/// the grid's control.
	/// </summary>
	public interface IEventsListControl
	{
		void SetPresenter(IEventsListPresenter presenter);
		void UpdateItemCountText(int current, int itemCount);
		void HostControl(Control controlToHost);
	}

	// IEventsListPresenter: built from ArrivalEditor/ListPresenter/IEventsListPresenter.cs (the same members and the ones this class adds)

	public class EventsListPresenter : IEventsListPresenter
	{
		private bool m_Disposed;

		private NctsArrival m_ArrivalRecord;

		protected IPersistenceController PersistenceController { get; private set; }
		protected BindingSource BindingSource { get; private set; }
		protected IUnityContainer Container { get; private set; }
		protected IMessageBoxService MessageBoxService { get; set; }
		
		/// <summary>
		/// Null until SetupPresenter has created the host control.
		/// </summary>
		public Control View
		{
			get
			{
				return HostControl as Control;
			}
		}
		protected IEventsListControl HostControl { get; private set; }
		public IToolbarGridPresenter<NctsEvent> ListPresenter { get; private set; }
		public ICommand AddCommand { get; private set; }
		public ICommand RemoveCommand { get; private set; }

		public EventsListPresenter(IUnityContainer container, IMessageBoxService messageBoxService)
		{
			Container = container;
			MessageBoxService = messageBoxService;
		}

		~EventsListPresenter()
		{
			Dispose(false);
		}

		/// <summary>
		/// Takes a 1-based number from the view, so typing 3 sets Position to 2. Zero or less
		/// leaves the position alone, and the indicator is refreshed either way, which rewrites the
		/// box with the actual position.
		/// </summary>
		public void JumpToItem(int itemToJumpTo)
		{
			if (itemToJumpTo > 0 && BindingSource.Count >= itemToJumpTo - 1)
			{
				BindingSource.Position = itemToJumpTo - 1;
			}

			UpdateViewItemCounts();
		}

		/// <summary>
		/// An empty source shows 0 of 0; otherwise Position 2 in a list of 5 shows 3 of 5.
		/// </summary>
		private void UpdateViewItemCounts()
		{
			if (BindingSource.Count == 0)
			{
				HostControl.UpdateItemCountText(0, 0);
				return;
			}

			HostControl.UpdateItemCountText(BindingSource.Position + 1, BindingSource.Count);
		}

		public void SetArrivalRecord(NctsArrival arrivalRecord)
		{
			m_ArrivalRecord = arrivalRecord;
		}

		public IEventsListPresenter SetupPresenter(BindingSource bindingSource, IPersistenceController persistenceController)
		{
			HostControl = new EventListControl();

			ListPresenter = Container.Resolve<IToolbarGridPresenter<NctsEvent>>();
			
			var gridBuilder = Container.Resolve<IGridBuilder>(GridBuilderNames.NctsEventGridBuilderName);

			ListPresenter.BuildGrid(gridBuilder);

			BindingSource = bindingSource;
			ListPresenter.DataSource = BindingSource;

			PersistenceController = persistenceController;
			
			var commandFactory = Container.Resolve<IDelegateCommandFactory>();
			AddCommand = commandFactory.CreateDelegateCommand<object>(AddNewRecord);
			RemoveCommand = commandFactory.CreateDelegateCommand<object>(RemoveRecord);
			
			ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterNewButtonCaption, Resources.addImage, 100, AddCommand, true);
			ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterDeleteButtonCaption, Resources.deleteImage, 200,RemoveCommand, true);
			ListPresenter.DownArrowCommand = AddCommand;

			HostControl.SetPresenter(this);
			HostControl.HostControl(ListPresenter.View as Control);

			// Unsubscribing first keeps a repeated setup with the same BindingSource from
			// attaching the handler twice.
			BindingSource.CurrentChanged -= OnCurrentItemChanged;
			BindingSource.CurrentChanged += OnCurrentItemChanged;

			UpdateViewItemCounts();

			return this;
		}

		private void OnCurrentItemChanged(object sender, EventArgs e)
		{
			UpdateViewItemCounts();
		}
		
		/// <summary>
		/// Does nothing without an arrival record; the record's CanAddEvent result is shown through
		/// the validation dialog service, and a failed check stops the add.
		/// </summary>
		private void AddNewRecord(object obj)
		{
			if (m_ArrivalRecord.IsBusinessObjectNull())
			{
				return;
			}

			var validationDialogService = Container.Resolve<IValidationDialogService>();
			if (!validationDialogService.CheckAndNotify(m_ArrivalRecord.CanAddEvent(), Resources.ListPresenterAddNewRecordValidationCaption))
			{
				return;
			}

			m_ArrivalRecord.AddEvent();
		}

		/// <summary>
		/// Needs a current NctsEvent row and an arrival record; then CanRemoveEvent must pass and
		/// the user must confirm the delete prompt before the record removes the event.
		/// </summary>
		private void RemoveRecord(object obj)
		{
			var listRow = BindingSource.Current as NctsEvent;
			if (listRow.IsBusinessObjectNull())
			{
				return;
			}

			if (m_ArrivalRecord.IsBusinessObjectNull())
			{
				return;
			}

			var validationDialogService = Container.Resolve<IValidationDialogService>();
			if (!validationDialogService.CheckAndNotify(m_ArrivalRecord.CanRemoveEvent(listRow),
				Resources.ListPresenterRemoveRecordValidationCaption))
			{
				return;
			}

			if (MessageBoxService.PromptDelete(Resources.DeleteEventMessage) == PromptDeleteResult.No)
			{
				return;
			}

			m_ArrivalRecord.RemoveEvent(listRow);
		}

		public void HostClosed()
		{
			Dispose();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The flag makes repeated calls do nothing. Only the disposing path tells the grid
		/// presenter its host closed, unhooks and disposes the BindingSource passed to
		/// SetupPresenter, and drops the persistence controller; the finalizer path only sets the
		/// flag.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					if (ListPresenter != null)
					{
						ListPresenter.HostClosed();
						ListPresenter = null;
					}

					if (BindingSource != null)
					{
						BindingSource.CurrentChanged -= OnCurrentItemChanged;
						BindingSource.Dispose();
						BindingSource = null;
					}

					PersistenceController = null;
				}

				m_Disposed = true;
			}
		}
	}
}
