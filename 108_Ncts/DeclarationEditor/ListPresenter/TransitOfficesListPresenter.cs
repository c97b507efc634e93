/*
 * Shows the transit customs offices of an NCTS declaration header in a toolbar grid. The grid is
 * bound to a private list of TransitCustomsOfficeViewObject wrappers, not to the entity collection
 * itself. SetupPresenter must run first: it keeps the header from the caller's binding source,
 * wraps each office in OrderedTransitCustomsOffices order, binds that list, and wires the add and
 * remove commands. Because the grid only sees the wrapper list, add and remove change both the
 * header and the BindingSource to keep them in step. Edits made in the grid pass through the
 * wrapper properties straight to the wrapped entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
	public class TransitOfficesListPresenter : INctsListPresenter
	{
		#region Constructors

		/// <summary>
		/// Only stores dependencies. View, ListPresenter and the header field stay null until
		/// SetupPresenter runs.
		/// </summary>
		public TransitOfficesListPresenter(IUnityContainer container, IMessageBoxService messageBoxService)
		{
			Container = container;
			MessageBoxService = messageBoxService;
		}

		~TransitOfficesListPresenter()
		{
			Dispose(false);
		}

		#endregion

		#region Variables

		private bool m_Disposed;

		/// <summary>
		/// This wrapper list is the grid's data. It starts in the header's ordered sequence, and
		/// offices added later are appended to its end.
		/// </summary>
		private List<TransitCustomsOfficeViewObject> m_DataSource;

		/// <summary>
		/// The header is captured once at setup, and add and remove act on it directly rather than
		/// re-reading the binding source.
		/// </summary>
		private NctsDeclarationHeader m_NctsDeclarationHeader;

		#endregion

		#region Properties

		protected IPersistenceController PersistenceController { get; private set; }

		protected BindingSource BindingSource { get; private set; }

		protected IUnityContainer Container { get; private set; }

		protected IMessageBoxService MessageBoxService { get; set; }

		public Control View
		{
			get { return ListPresenter.View as Control; }
		}

		public IToolbarGridPresenter<NctsDeclarationHeaderTransitCustomsOffice> ListPresenter { get; private set; }

		public ICommand AddCommand
		{
			get;
			private set;
		}

		public ICommand RemoveCommand
		{
			get;
			private set;
		}

		#endregion

		#region INctsListPresenter Members

		public INctsListPresenter SetupPresenter(BindingSource bindingSource, IPersistenceController persistenceController)
		{
			ListPresenter = Container.Resolve<IToolbarGridPresenter<NctsDeclarationHeaderTransitCustomsOffice>>();
			IGridBuilder gridBuilder = Container.Resolve<IGridBuilder>(GridBuilderNames.NctsTransitOfficesGridBuilderName);
			ListPresenter.BuildGrid(gridBuilder);

			// The cast requires the caller's Current to be an NctsDeclarationHeader, or it throws
			// InvalidCastException.
			m_NctsDeclarationHeader = (NctsDeclarationHeader)bindingSource.Current;
			m_DataSource = new List<TransitCustomsOfficeViewObject>();
			// Rows follow OrderedTransitCustomsOffices, which is not necessarily the order of
			// NctsDeclarationHeaderTransitCustomsOffices.
			foreach (var transitOffice in m_NctsDeclarationHeader.OrderedTransitCustomsOffices)
			{
				m_DataSource.Add(new TransitCustomsOfficeViewObject(transitOffice));
			}

			BindingSource = new BindingSource { DataSource = m_DataSource };
			ListPresenter.DataSource = BindingSource;

			ListPresenter.AddStaticToolbarItem(Resources.TransitOfficesListPresenterCaption, null, 0);

			IDelegateCommandFactory commandFactory = Container.Resolve<IDelegateCommandFactory>();

			AddCommand = commandFactory.CreateDelegateCommand<object>(AddNewRecord);
			ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterNewButtonCaption, Resources.addImage, 100, AddCommand);

			RemoveCommand = commandFactory.CreateDelegateCommand<object>(RemoveRecord);
			ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterDeleteButtonCaption, Resources.deleteImage, 200, RemoveCommand);
			// Pressing the down arrow reuses the add command, including its validation.
			ListPresenter.DownArrowCommand = AddCommand;

			return this;

		}

		private void AddNewRecord(object obj)
		{
			#region Validation

			// ToList evaluates the rules once for both Any and Join. Each failure message becomes
			// one line of the alert's details.
			var validations = m_NctsDeclarationHeader.CanAddTransitOffice().ToList();
			if (validations.Any())
			{
				MessageBoxService.Alert(Resources.TransitOfficeListPresenterAddTransitOfficeErrorCaption, Resources.TransitOfficeListPresenterAddTransitOfficeErrorMessage, string.Join(Environment.NewLine, validations.Select(x => x.ErrorMessage)));
				return;
			}

			#endregion

			var transitOffice = m_NctsDeclarationHeader.AddTransitOffice();

			// The header and the list are updated separately. Without this Add, the new office
			// would exist on the header but not appear in the grid.
			BindingSource.Add(new TransitCustomsOfficeViewObject(transitOffice));
			// The row index comes from the header's collection count. For example, two offices
			// become three after adding, so row 2 gets focus. This is the new row only while the
			// wrapper list holds the same number of entries as that collection.
			ListPresenter.SetFocusFirstColumn(m_NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.Count - 1);
		}

		private void RemoveRecord(object obj)
		{
			if (BindingSource.Current == null)
			{
				return;
			}

			var currentRecord = BindingSource.Current as TransitCustomsOfficeViewObject;
			// If the current item is not a wrapper, the null-conditional gives null, and the
			// IsBusinessObjectNull check then ends the call.
			var transitOffice = currentRecord?.WrappedEntity;
			if (BusinessObjectFunctions.IsBusinessObjectNull(transitOffice))
			{
				return;
			}

			#region Validation

			// The rules are checked before the delete prompt, so a refused removal never asks for
			// confirmation.
			var validations = m_NctsDeclarationHeader.CanRemoveTransitOffice(transitOffice).ToList();
			if (validations.Any())
			{
				MessageBoxService.Alert(Resources.TransitOfficeListPresenterRemoveTransitOfficeErrorCaption, Resources.TransitOfficeListPresenterRemoveTransitOfficeErrorMessage, string.Join(Environment.NewLine, validations.Select(x => x.ErrorMessage)));
				return;
			}

			// Only an explicit No cancels the removal.
			if (MessageBoxService.PromptDelete(Resources.DeleteTransitOfficeMessage) == PromptDeleteResult.No)
			{
				return;
			}

			#endregion

			m_NctsDeclarationHeader.RemoveTransitOffice(transitOffice);
			// The entity is removed from the header first, then its wrapper from the list.
			// Skipping either step leaves the grid and the header out of step.
			BindingSource.Remove(currentRecord);
		}

		public void HostClosed()
		{
			Dispose();
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The m_Disposed flag makes repeated calls do nothing. Only the disposing path closes the
		/// grid presenter and disposes the BindingSource.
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
						BindingSource.Dispose();
						BindingSource = null;
					}
					PersistenceController = null;
				}
				m_Disposed = true;
			}
		}

		#endregion
	}

	/// <summary>
	/// A grid row adapter exposing the office and arrival time of one transit office entry. It
	/// stores no values of its own, and every get and set goes to WrappedEntity.
	/// </summary>
	internal class TransitCustomsOfficeViewObject
	{
		public NctsDeclarationHeaderTransitCustomsOffice WrappedEntity { get; }

		public EuCustomsOffice EuCustomsOffice
		{
			get { return WrappedEntity.EuCustomsOffice; }
			// A null from the grid is replaced by the persistence manager's null entity for
			// EuCustomsOffice, so the entity's reference itself is never set to null.
			set { WrappedEntity.EuCustomsOffice = value ?? WrappedEntity.PersistenceManager.GetNullEntity<EuCustomsOffice>(); }
		}

		public DateTime? TransitArrivalTime
		{
			get { return WrappedEntity.TransitArrivalTime; }
			set { WrappedEntity.TransitArrivalTime = value; }
		}

		/// <summary>
		/// The entity's current values are written back through the setters, which swaps a null
		/// office for the null entity as soon as the wrapper is built.
		/// </summary>
		public TransitCustomsOfficeViewObject(NctsDeclarationHeaderTransitCustomsOffice transitCustomsOffice)
		{
			WrappedEntity = transitCustomsOffice;
			EuCustomsOffice = transitCustomsOffice.EuCustomsOffice;
			TransitArrivalTime = transitCustomsOffice.TransitArrivalTime;
		}
	}
}
