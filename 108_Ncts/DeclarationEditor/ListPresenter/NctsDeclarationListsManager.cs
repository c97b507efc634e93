/*
 * Builds and tears down the set of grids shown in the NCTS declaration editor. Setup resolves ten
 * list presenters from the Unity container. It binds three of them to the header binding source
 * and seven to the items binding source, and hands each presenter's view to the editor view
 * together with a grid type. BeforeSave forwards only to the guarantees presenter. HostClosed
 * disposes the manager, which closes every presenter it still holds, so BeforeSave needs Setup to
 * have run and fails after disposal.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
	/// <summary>
	/// Main ListPresenter for the NCTS declaration editor.
	/// </summary>
	public class NctsDeclarationListsManager: INctsDeclarationListsManager, IDisposable
	{
		/// <summary>
		/// Set at the end of the first Dispose(bool) call, so later calls from HostClosed, Dispose
		/// or the finalizer do nothing.
		/// </summary>
		private bool m_Disposed;

		public IUnityContainer Container { get; set; }

		/// <summary>
		/// Every presenter property stays null until Setup fills it, and Dispose(bool) clears it
		/// again.
		/// </summary>
		protected INctsListPresenter SealListPresenter { get; private set; }
		protected INctsListPresenter TransitOfficesListPresenter { get; private set; }
		/// <summary>
		/// Typed more narrowly than the others because BeforeSave calls BeforeSave on it.
		/// </summary>
		protected IGuaranteesListPresenter GuaranteesListPresenter { get; private set; }
		protected INctsListPresenter ItemsListPresenter { get; private set; }
		protected INctsListPresenter ReferencesListPresenter { get; private set; }
		protected INctsListPresenter DocumentsListPresenter { get; private set; }
		protected INctsListPresenter PackagesListPresenter { get; private set; }
		protected INctsListPresenter MentionsListPresenter { get; private set; }
		protected INctsListPresenter ContainersListPresenter { get; private set; }
		protected INctsListPresenter SensitiveGoodsListPresenter { get; private set; }

		public NctsDeclarationListsManager(IUnityContainer container)
		{
			Container = container;
		}

		~NctsDeclarationListsManager()
		{
			Dispose(false);
		}

		/// <summary>
		/// Resolves each presenter, wires it to a binding source and the persistence controller,
		/// and adds its control to the editor view. Seals, transit offices and guarantees read from
		/// headerBindingSource. Items and the item-level lists read from itemsBindingSource, and
		/// lists such as references and sensitive goods chain a child binding source onto it. If a
		/// Resolve throws partway, the presenters already created stay in their properties, and
		/// Dispose still closes them through its null checks.
		/// </summary>
		public void Setup(INctsDeclarationEditorView declarationEditorView,
			IPersistenceController persistenceController, 
			BindingSource headerBindingSource, 
			BindingSource itemsBindingSource)
		{
			SealListPresenter = Container.Resolve<SealListPresenter>();
			declarationEditorView.AddGrid(
				SealListPresenter.SetupPresenter(headerBindingSource, persistenceController).View,
				NctsDeclarationGridType.Seals);

			TransitOfficesListPresenter = Container.Resolve<TransitOfficesListPresenter>();
			declarationEditorView.AddGrid(
				TransitOfficesListPresenter.SetupPresenter(headerBindingSource, persistenceController).View,
				NctsDeclarationGridType.TransitOffices);

			GuaranteesListPresenter = Container.Resolve<GuaranteesListPresenter>();
			declarationEditorView.AddGrid(
				GuaranteesListPresenter.SetupPresenter(headerBindingSource, persistenceController).View,
				NctsDeclarationGridType.Guarantees);

			// The items presenter is set up in separate steps: the header record from
			// headerBindingSource.Current is handed over before SetupPresenter runs. The explicit
			// cast throws if Current holds a type other than NctsDeclarationHeader. The cast to
			// the concrete class is needed because the property is typed as INctsListPresenter.
			ItemsListPresenter = Container.Resolve<ItemsListPresenter>();
			((ItemsListPresenter)ItemsListPresenter).SetHeaderRecord((NctsDeclarationHeader)headerBindingSource.Current);
			ItemsListPresenter.SetupPresenter(itemsBindingSource, persistenceController);
			declarationEditorView.AddGrid(ItemsListPresenter.View, NctsDeclarationGridType.Items);

			ReferencesListPresenter = Container.Resolve<ReferencesListPresenter>();
			declarationEditorView.AddGrid(
				ReferencesListPresenter.SetupPresenter(itemsBindingSource, persistenceController).View,
				NctsDeclarationGridType.PreviousAdministrativeReferences);

			DocumentsListPresenter = Container.Resolve<DocumentsListPresenter>();
			declarationEditorView.AddGrid(
				DocumentsListPresenter.SetupPresenter(itemsBindingSource, persistenceController).View,
				NctsDeclarationGridType.ProducedDocuments);

			PackagesListPresenter = Container.Resolve<PackagesListPresenter>();
			declarationEditorView.AddGrid(
				PackagesListPresenter.SetupPresenter(itemsBindingSource, persistenceController).View,
				NctsDeclarationGridType.Packages);

			MentionsListPresenter = Container.Resolve<MentionsListPresenter>();
			declarationEditorView.AddGrid(
				MentionsListPresenter.SetupPresenter(itemsBindingSource, persistenceController).View,
				NctsDeclarationGridType.SpecialMentions);

			ContainersListPresenter = Container.Resolve<ContainersListPresenter>();
			declarationEditorView.AddGrid(
				ContainersListPresenter.SetupPresenter(itemsBindingSource, persistenceController).View,
				NctsDeclarationGridType.Containers);

			SensitiveGoodsListPresenter = Container.Resolve<SensitiveGoodsListPresenter>();
			declarationEditorView.AddGrid(
				SensitiveGoodsListPresenter.SetupPresenter(itemsBindingSource, persistenceController).View,
				NctsDeclarationGridType.SensitiveGoods);
		}

		/// <summary>
		/// Only the guarantees grid takes part in the pre-save step. This throws
		/// NullReferenceException before Setup or after Dispose, since the property is then null.
		/// </summary>
		public void BeforeSave()
		{
			GuaranteesListPresenter.BeforeSave();
		}

		/// <summary>
		/// Closing the host disposes the manager, which in turn closes each child presenter.
		/// </summary>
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
		/// With disposing true, each presenter still held is closed and its reference cleared, in
		/// the same order Setup created them. With disposing false, as from the finalizer, only the
		/// flag is set, because the presenters may already have been finalized.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if (!m_Disposed) {

				// If disposing equals true, dispose all managed
				// and unmanaged resources.
				// Protect the call to the listPresenters
				if (disposing) {
					// The null checks let disposal run even when Setup never happened or stopped
					// partway.
					if (SealListPresenter != null) {
						SealListPresenter.HostClosed();
						SealListPresenter = null;
					}

					if (TransitOfficesListPresenter != null) {
						TransitOfficesListPresenter.HostClosed();
						TransitOfficesListPresenter = null;
					}

					if (GuaranteesListPresenter != null) {
						GuaranteesListPresenter.HostClosed();
						GuaranteesListPresenter = null;
					}

					if (ItemsListPresenter != null) {
						ItemsListPresenter.HostClosed();
						ItemsListPresenter = null;
					}

					if (ReferencesListPresenter != null) {
						ReferencesListPresenter.HostClosed();
						ReferencesListPresenter = null;
					}

					if (DocumentsListPresenter != null) {
						DocumentsListPresenter.HostClosed();
						DocumentsListPresenter = null;
					}

					if (PackagesListPresenter != null) {
						PackagesListPresenter.HostClosed();
						PackagesListPresenter = null;
					}

					if (MentionsListPresenter != null) {
						MentionsListPresenter.HostClosed();
						MentionsListPresenter = null;
					}

					if (ContainersListPresenter != null) {
						ContainersListPresenter.HostClosed();
						ContainersListPresenter = null;
					}

					if (SensitiveGoodsListPresenter != null) {
						SensitiveGoodsListPresenter.HostClosed();
						SensitiveGoodsListPresenter = null;
					}

				}
				// Note disposing of managed resources has been taken
				m_Disposed = true;
			}
		}
	}
}
