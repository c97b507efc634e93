/*
 * Base class for presenters that show a list of entities kept in step with the server. The
 * constructor creates a synchronised persistence controller, subscribes to its events and wraps
 * its live Entities list in a BindingSource that controls can bind to. Derived classes react
 * through OnDataUpdated and OnUpdateFailed. When the host window closes, the presenter disposes
 * itself, which unsubscribes from the controller and disposes it.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
	public abstract class SyncronisedDataPresenter<TEntity> : INotifyWindowClosed, INotifyWindowClosing, IDisposable where TEntity : Entity
	{
		private bool m_Disposed;

		protected ISynchronisedPersistenceController<TEntity> PersistenceController
		{
			get;
			private set;
		}

		public BindingSource BindingSource
		{
			get;
			private set;
		}

		protected SyncronisedDataPresenter(IPersistenceControllerService persistenceControllerService)
		{
			PersistenceController = persistenceControllerService.CreateSyncronisedPersistenceController<TEntity>();
			PersistenceController.DataUpdated += PersistenceControllerDataUpdated;
			PersistenceController.UpdateFailed += PersistenceControllerUpdateFailed;
			PersistenceController.UpdatingEntities += PersistenceControllerUpdatingEntities;

			BindingSource = new BindingSource
								{
									DataSource = PersistenceController.Entities
								};
		}

		/// <summary>
		/// Receives each update state the controller reports; it does nothing here so that derived
		/// classes can override it.
		/// </summary>
		public virtual void PersistenceControllerUpdatingEntities(UpdateState state)
		{
			
		}

		#region Implementation of INotifyWindowClosing

		void INotifyWindowClosing.HostClosing(ref bool cancel)
		{
			OnHostClosing(ref cancel);
		}

		#endregion

		#region Implementation of INotifyWindowClosed

		void INotifyWindowClosed.HostClosed()
		{
			OnHostClosed();
			// Disposing on close stops the controller's events reaching this presenter after its
			// window is gone.
			Dispose();
		}

		#endregion

		private void PersistenceControllerDataUpdated(object sender, EventArgs e)
		{
			// Passing false tells the BindingSource that only item values changed, not the schema,
			// so bound controls re-read the list before the derived class hears of the update.
			BindingSource.ResetBindings(false);
			OnDataUpdated();
		}

		private void PersistenceControllerUpdateFailed(object sender, Exception error)
		{
			OnUpdateFailed(error);
		}
		
		protected abstract void OnDataUpdated();

		protected abstract void OnUpdateFailed(Exception ex);

		protected virtual void OnHostClosing(ref bool cancel)
		{
			
		}

		protected virtual void OnHostClosed()
		{

		}

		protected virtual void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					if (PersistenceController != null)
					{
						PersistenceController.DataUpdated -= PersistenceControllerDataUpdated;
						PersistenceController.UpdateFailed -= PersistenceControllerUpdateFailed;
						PersistenceController.UpdatingEntities -= PersistenceControllerUpdatingEntities;
						PersistenceController.Dispose();
					}
				}
				m_Disposed = true;
			}
		}

		~SyncronisedDataPresenter()
		{
			// The finaliser only marks the instance as disposed; the controller is released only
			// through Dispose or when the host closes.
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
