/*
 * Presents the container grid of an arrival event's transhipment. SetupPresenter must run first,
 * because it stores the event binding source and resolves the grid presenter and builder from the
 * Unity container. It also wires the add and remove commands to the context menu and the
 * down-arrow key. Each command acts on the event currently selected in that binding source and
 * asks the validation dialog service whether the change is allowed. It then rebuilds the grid's
 * data source. Disposal passes HostClosed on to the inner grid presenter once.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor.ListPresenter
{
	public class ContainersListPresenter : IArrivalListPresenter, IDisposable
	{
		private bool m_Disposed;

		/// <summary>
		/// Set by SetupPresenter; both command handlers read its Current item.
		/// </summary>
		private BindingSource m_EventBindingSource;

		public Control View
		{
			get
			{
				// Usable only after SetupPresenter, since ListPresenter is assigned there.
				return ListPresenter.View as Control;
			}
		}

		public ICommand AddRecordCommand { get; private set; }
		public ICommand RemoveRecordCommand { get; private set; }

		protected IToolbarGridPresenter<NctsTranshipmentContainer> ListPresenter { get; private set; }
		protected IMessageBoxService MessageBoxService { get; private set; }
		protected IValidationDialogService ValidationDialogService { get; private set; }
		protected IUnityContainer UnityContainer { get; private set; }

		public ContainersListPresenter(IUnityContainer unityContainer, IValidationDialogService validationDialogService, IMessageBoxService messageBoxService)
		{
			UnityContainer = unityContainer;
			ValidationDialogService = validationDialogService;
			MessageBoxService = messageBoxService;

			CreateCommands();
		}

		/// <summary>
		/// The finalizer calls Dispose(false), which only marks the instance disposed and leaves
		/// the inner grid presenter alone.
		/// </summary>
		~ContainersListPresenter()
		{
			Dispose(false);
		}

		private void CreateCommands()
		{
			IDelegateCommandFactory commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
			AddRecordCommand = commandFactory.CreateDelegateCommand<object>(AddRecordCommandHandler);
			RemoveRecordCommand = commandFactory.CreateDelegateCommand<object>(RemoveRecordCommandHandler);
		}

		private void RemoveRecordCommandHandler(object obj)
		{
			var rows = ListPresenter.SelectedRows;
			// Removal needs exactly one selected row; with none or several rows nothing happens.
			if (rows.Count != 1)
			{
				return;
			}

			var nctsEvent = m_EventBindingSource.Current as NctsEvent;
			if (nctsEvent.IsBusinessObjectNull())
			{
				return;
			}

			NctsTranshipmentContainer container = rows[0];
			if (!ValidationDialogService.CheckAndNotify(nctsEvent.EventTranshipment.CanRemoveContainer(container)))
			{
				return;
			}

			// Only an explicit Yes goes on to remove the container.
			if (MessageBoxService.PromptDelete("this Container") != PromptDeleteResult.Yes)
			{
				return;
			}

			nctsEvent.NctsTranshipment.RemoveContainer(container);
			RefreshBindingSource();
		}

		private void AddRecordCommandHandler(object obj)
		{
			var nctsEvent = m_EventBindingSource.Current as NctsEvent;
			if (nctsEvent == null)
			{
				return;
			}

			if (!ValidationDialogService.CheckAndNotify(nctsEvent.EventTranshipment.CanAddContainer(),
				Resources.ListPresenterAddNewRecordValidationCaption))
			{
				return;
			}

			nctsEvent.EventTranshipment.AddContainer();
			RefreshBindingSource();
			ListPresenter.SetFocusFirstColumn(0);
		}

		public IArrivalListPresenter SetupPresenter(BindingSource eventBindingSource)
		{
			m_EventBindingSource = eventBindingSource;

			ListPresenter = UnityContainer.Resolve<IToolbarGridPresenter<NctsTranshipmentContainer>>();
			var containerGridBuilder = UnityContainer.Resolve<IGridBuilder>(GridBuilderNames.NctsTranshipmentContainerGridBuilderName);

			ListPresenter.BuildGrid(containerGridBuilder);

			ListPresenter.AddStaticToolbarItem(Resources.ContainersListPresenterCaption, null, 0f);

			ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterNewButtonCaption, Resources.addImage, 100, AddRecordCommand);
			ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterDeleteButtonCaption, Resources.deleteImage, 200, RemoveRecordCommand);

			// Pressing the down arrow in the grid adds a record, just like the New menu item.
			ListPresenter.DownArrowCommand = AddRecordCommand;

			RefreshBindingSource();
			return this;
		}

		public void SetViewState(NctsArrivalViewState viewState)
		{
			// The grid is editable only while the event is unlocked.
			ListPresenter.Enabled = (viewState == NctsArrivalViewState.EventUnlocked);
		}

		private void RefreshBindingSource()
		{
			// Chains two binding sources, event to NctsTranshipment to its containers, so the grid
			// follows whichever event is current. A new pair is built after each change.
			var shipmentNavigator = new BindingSource(m_EventBindingSource, Utilities.GetMemberName<NctsEvent>(x => x.NctsTranshipment));
			ListPresenter.DataSource = new BindingSource(shipmentNavigator, Utilities.GetMemberName<NctsTranshipment>(x => x.NctsTranshipmentContainers));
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

		protected virtual void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					// Clearing the reference means a repeated disposal will not call HostClosed
					// again.
					if (ListPresenter != null)
					{
						ListPresenter.HostClosed();
						ListPresenter = null;
					}
				}
				m_Disposed = true;
			}
		}
	}
}
