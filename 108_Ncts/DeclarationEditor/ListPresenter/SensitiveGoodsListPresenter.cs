/*
 * Manages the sensitive goods grid of a declaration item the same way ReferencesListPresenter
 * manages previous documents, but without a lookup column. SetupPresenter builds the grid from its
 * named builder and binds it through a child binding source on the item's SensitiveGoodses
 * collection, so the rows follow the parent's current item. Add and remove go through the
 * NctsDeclarationItem: its rules are checked first, violations are reported in one alert, and
 * removal also needs the user's confirmation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
	public class SensitiveGoodsListPresenter: INctsListPresenter
	{
		/// <summary>
		/// Makes the second and later Dispose(bool) calls no-ops.
		/// </summary>
		private bool m_Disposed;

		protected IPersistenceController PersistenceController { get; private set; }
		protected BindingSource BindingSource { get; private set; }
		protected IUnityContainer Container { get; private set; }
		protected IMessageBoxService MessageBoxService { get; set; }
		/// <summary>
		/// Throws NullReferenceException before SetupPresenter and after disposal, when
		/// ListPresenter is null.
		/// </summary>
		public Control View
		{
			get { return ListPresenter.View as Control; }
		}

		public IToolbarGridPresenter<SensitiveGoods> ListPresenter { get; private set; }

		public ICommand AddCommand { get; private set; }
		public ICommand RemoveCommand { get; private set; }

		public SensitiveGoodsListPresenter(IUnityContainer container, IMessageBoxService messageBoxService)
		{
			Container = container;
			MessageBoxService = messageBoxService;
		}

		~SensitiveGoodsListPresenter()
		{
			Dispose(false);
		}

		/// <summary>
		/// The builder goes straight to BuildGrid because no lookup settings are added here.
		/// Returns this so the lists manager can read View from the result.
		/// </summary>
		public INctsListPresenter SetupPresenter(BindingSource bindingSource, IPersistenceController persistenceController)
		{
			ListPresenter = Container.Resolve<IToolbarGridPresenter<SensitiveGoods>>();
			IGridBuilder gridBuilder = Container.Resolve<IGridBuilder>(
				GridBuilderNames.NctsSensitiveGoodsGridBuilderName);

			ListPresenter.BuildGrid(gridBuilder);

			// The child source tracks the parent's current item, so the grid switches lists
			// whenever the selected declaration item changes.
			BindingSource = new BindingSource(bindingSource, CYRETIX.Common.Utilities.GetMemberName<NctsDeclarationItem>(x => x.SensitiveGoodses));
			ListPresenter.DataSource = BindingSource;
			ListPresenter.AddStaticToolbarItem(
				Resources.SensitiveGoodsListPresenterCaption, null, 0);
			IDelegateCommandFactory commandFactory = Container.Resolve<IDelegateCommandFactory>();

			AddCommand = commandFactory.CreateDelegateCommand<object>(AddNewRecord);
			RemoveCommand = commandFactory.CreateDelegateCommand<object>(RemoveRecord);

			ListPresenter.AddContextMenuItem(
				Resources.ItemsListPresenterNewButtonCaption, Resources.addImage, 100, AddCommand);
			ListPresenter.AddContextMenuItem(
				Resources.ItemsListPresenterDeleteButtonCaption, Resources.deleteImage, 200, RemoveCommand);

			// Pressing the down arrow in the grid runs the same add handler as the New menu entry.
			ListPresenter.DownArrowCommand = AddCommand;

			return this;
		}

		/// <summary>
		/// Stops quietly when no declaration item is found behind the binding source. When
		/// CanAddSensitiveGoods returns errors, they are shown together and nothing is added.
		/// Example: on an empty collection, the new entry gets index Count - 1 = 0, the first row.
		/// </summary>
		private void AddNewRecord(object obj)
		{
			NctsDeclarationItem nctsDeclarationItem = Container.Resolve<GetRecordFromBindingSource>().GetItem(BindingSource);
			if (BusinessObjectFunctions.IsBusinessObjectNull(nctsDeclarationItem))
				return;

			// Validate if a new item can be added - N#3257
			var validationResults = nctsDeclarationItem.CanAddSensitiveGoods().ToList();

			if (validationResults.Any())
			{
				MessageBoxService.Alert(
					Resources.SensitiveGoodsListPresenterAddSensitiveGoodsErrorCaption,
					Resources.SensitiveGoodsListPresenterAddSensitiveGoodsErrorMessage,
					string.Join(Environment.NewLine, validationResults.Select(x => x.ErrorMessage)));
				return;
			}
			
			nctsDeclarationItem.AddSensitiveGoods();
			ListPresenter.SetFocusFirstColumn(nctsDeclarationItem.SensitiveGoodses.Count - 1);  //Focus on the new item at the end of the collection
		}

		/// <summary>
		/// Returns early when the list has no current row or the current row is not a
		/// SensitiveGoods.
		/// </summary>
		private void RemoveRecord(object obj)
		{
			if (BindingSource.Current == null)
				return;

			var sensitiveGoods = BindingSource.Current as SensitiveGoods;
			if (BusinessObjectFunctions.IsBusinessObjectNull(sensitiveGoods))
				return;

			NctsDeclarationItem nctsDeclarationItem = Container.Resolve<GetRecordFromBindingSource>().GetItem(BindingSource);
			if (BusinessObjectFunctions.IsBusinessObjectNull(nctsDeclarationItem))
				return;

			var validationResults = nctsDeclarationItem.CanRemoveSensitiveGoods(sensitiveGoods).ToList();

			// Validate whether delete should be allowed:
			if (validationResults.Any())
			{
				MessageBoxService.Alert(
					Resources.SensitiveGoodsListPresenterRemoveSensitiveGoodsErrorCaption,
					Resources.SensitiveGoodsListPresenterRemoveSensitiveGoodsErrorMessage,
					string.Join(Environment.NewLine, validationResults.Select(x => x.ErrorMessage)));
				return;
			}

			// Only an explicit No cancels; any other answer removes the entry.
			if (MessageBoxService.PromptDelete(Resources.DeleteSensitiveGoodsMessage) == PromptDeleteResult.No)
				return;

			nctsDeclarationItem.RemoveSensitiveGoods(sensitiveGoods);
		}

		public void HostClosed()
		{
			Dispose();
		}

		public void Dispose()
		{
			Dispose(true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// With disposing true, closes the grid presenter, disposes the child binding source and
		/// clears both. With disposing false, only the flag is set.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if (!m_Disposed)
			{

				// If disposing equals true, dispose all managed
				// and unmanaged resources.
				// Protect the call to the listPresenter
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
				// Note disposing of managed resources has been taken
				m_Disposed = true;
			}
		}
	}
}
