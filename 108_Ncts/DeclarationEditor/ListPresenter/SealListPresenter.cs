/*
 * Shows the seals of an NCTS declaration header in a toolbar grid and lets the user add or remove
 * them. SetupPresenter must run before anything else. It resolves the grid presenter and its named
 * grid builder from the Unity container, binds a new BindingSource to the header's
 * NctsDeclarationSeals member, and wires the add and remove commands to context menu items, with
 * the down arrow reusing add. Add and remove look up the header from that BindingSource when
 * clicked, run the header's CanAddSeal or CanRemoveSeal checks, and show any failures in one
 * alert. If the checks pass, they change only the header and leave the BindingSource alone.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
	public class SealListPresenter : INctsListPresenter
	{
		#region Constructors

		/// <summary>
		/// Only stores dependencies. ListPresenter, BindingSource and the commands stay null until
		/// SetupPresenter runs, so reading View before then throws a NullReferenceException.
		/// </summary>
		public SealListPresenter(IUnityContainer container, IMessageBoxService messageBoxService)
		{
			Container = container;
			MessageBoxService = messageBoxService;
		}

		/// <summary>
		/// The finalizer passes false, so it only sets the disposed flag and leaves managed members
		/// alone.
		/// </summary>
		~SealListPresenter()
		{
			Dispose(false);
		}

		#endregion

		#region Variables

		private bool m_Disposed;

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

		public IToolbarGridPresenter<NctsDeclarationSeal> ListPresenter { get; private set; }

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
			ListPresenter = Container.Resolve<IToolbarGridPresenter<NctsDeclarationSeal>>();
			IGridBuilder gridBuilder = Container.Resolve<IGridBuilder>(GridBuilderNames.NctsSealsGridBuilderName);
			ListPresenter.BuildGrid(gridBuilder);

			// The caller's Current is cast directly, so it must be an NctsDeclarationHeader at
			// setup time, or an InvalidCastException is thrown. The header becomes the data source
			// and the seal collection's member name becomes the DataMember, so the grid lists that
			// header's seals.
			var nctsDeclarationHeader = (NctsDeclarationHeader)bindingSource.Current;
			BindingSource = new BindingSource(nctsDeclarationHeader, Utilities.GetMemberName<NctsDeclarationHeader>(x => x.NctsDeclarationSeals));
			ListPresenter.DataSource = BindingSource;

			ListPresenter.AddStaticToolbarItem(Resources.SealListPresenterCaption, null, 0);

			IDelegateCommandFactory commandFactory = Container.Resolve<IDelegateCommandFactory>();

			AddCommand = commandFactory.CreateDelegateCommand<object>(AddNewRecord);
			ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterNewButtonCaption, Resources.addImage, 100, AddCommand);

			RemoveCommand = commandFactory.CreateDelegateCommand<object>(RemoveRecord);
			ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterDeleteButtonCaption, Resources.deleteImage, 200, RemoveCommand);
			// Pressing the down arrow runs the same command as New, so it passes through the same
			// validation.
			ListPresenter.DownArrowCommand = AddCommand;

			return this;

		}

		private void AddNewRecord(object obj)
		{
			// The header is looked up from the BindingSource on every click rather than kept in a
			// field. If IsBusinessObjectNull reports it null, nothing happens.
			var nctsDeclarationHeader = Container.Resolve<GetRecordFromBindingSource>().GetHeader(BindingSource);
			if (BusinessObjectFunctions.IsBusinessObjectNull(nctsDeclarationHeader))
			{
				return;
			}

			#region Validation

			// ToList runs the checks once, so Any and Join do not enumerate them twice. Each error
			// message becomes one line of the alert's details.
			var validations = nctsDeclarationHeader.CanAddSeal().ToList();
			if (validations.Any())
			{
				MessageBoxService.Alert(Resources.SealListPresenterAddSealErrorCaption, Resources.SealListPresenterAddSealErrorMessage, string.Join(Environment.NewLine, validations.Select(x => x.ErrorMessage)));
				return;
			}

			#endregion

			nctsDeclarationHeader.AddSeal();
			// Focus moves to the last row. For example, after adding to two seals the count is 3,
			// so row 2 is focused. This matches the new seal only if AddSeal appends it at the
			// end.
			ListPresenter.SetFocusFirstColumn(nctsDeclarationHeader.NctsDeclarationSeals.Count - 1);

		}

		private void RemoveRecord(object obj)
		{
#region Validation
			// With no current row, such as an empty grid, removing does nothing.
			if (BindingSource.Current == null)
			{
				return;
			}

			// The `as` cast gives null if the current item is not a seal, and the
			// IsBusinessObjectNull check below then ends the call.
			var currentRecord = BindingSource.Current as NctsDeclarationSeal;
			var seal = (currentRecord as NctsDeclarationSeal);
			if (BusinessObjectFunctions.IsBusinessObjectNull(seal))
			{
				return;
			}

			var nctsDeclarationHeader = Container.Resolve<GetRecordFromBindingSource>().GetHeader(BindingSource);
			if (BusinessObjectFunctions.IsBusinessObjectNull(nctsDeclarationHeader))
			{
				return;
			}

			// The removal rules run before the confirmation, so the user is never asked to confirm
			// a removal that would be refused.
			var validations = nctsDeclarationHeader.CanRemoveSeal(seal).ToList();
			if (validations.Any())
			{
				MessageBoxService.Alert(Resources.SealListPresenterRemoveSealErrorCaption, Resources.SealListPresenterRemoveSealErrorMessage, string.Join(Environment.NewLine, validations.Select(x => x.ErrorMessage)));
				return;
			}

			// Only an explicit No cancels. Any other PromptDeleteResult goes ahead with the
			// removal.
			if (MessageBoxService.PromptDelete(Resources.DeleteNctsSealMessage) == PromptDeleteResult.No)
			{
				return;
			}
#endregion

			// Only the header's collection is changed. The grid's BindingSource is bound to that
			// collection through its DataMember.
			nctsDeclarationHeader.RemoveSeal(seal);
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
		/// The m_Disposed flag makes repeated calls do nothing. With disposing true, the grid
		/// presenter is closed and the BindingSource disposed before the references are cleared.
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
}
