/*
 * Shared logic for stock event creators. It opens one editor view per event type and lot, or per
 * event type and entity, in the child forms region, and reuses that view when it is already
 * present. The constructor builds CreateEventCommand, whose handler calls DoCreate; DoOpen is
 * called directly. Both methods build a view name and look it up in the region. They resolve a new
 * presenter of type T only when no view with that name exists, then activate the view.
 */
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation.Creators
{
    public abstract class StockEventCreatorBase<T> where T: class, IStockEventEditorPresenter
    {
        private readonly IRegionManager m_RegionManager;
        private readonly IUnityContainer m_UnityContainer;

        protected ICommand CreateEventCommand { get; set; }

        protected virtual string CreatePrivilegeKey { get; set; }

        protected abstract string EventType { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StockEventCreatorBase{T}"/> class.
        /// </summary>
        protected StockEventCreatorBase(IUnityContainer unityContainer,
            IRegionManager regionManager, 
            IDelegateCommandFactory delegateCommandFactory)
        {
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
            // Runs inside the base constructor, so the virtual CreatePrivilegeKey is read before
            // any derived constructor body runs. Overrides must not depend on derived instance
            // state.
            CreateCommands(delegateCommandFactory);
        }

        #region Commands

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // A null or empty key builds the command without a privilege key. Otherwise the key is
            // passed to the factory along with the handler.
            this.CreateEventCommand = string.IsNullOrEmpty(CreatePrivilegeKey)
                                     ? delegateCommandFactory.CreateDelegateCommand<string>(CreateEventCommandHandler)
                                     : delegateCommandFactory.CreateDelegateCommand<string>(CreateEventCommandHandler, CreatePrivilegeKey);
        }

        /// <summary>
        /// Event handler for CreateEventCommand
        /// </summary>
        private void CreateEventCommandHandler(string stockLotNumber)
        {
            this.DoCreate(stockLotNumber);
        }
        #endregion Commands

        /// <summary>
        /// Create HTMis event
        /// </summary>
        private void DoCreate(string stockLotNumber)
        {
            string viewName = string.Format("view://stockEventRecordEditor/{0}/Create/{1}", EventType, stockLotNumber);
            var region = m_RegionManager.Regions["region://childForms"];

            var view = region.GetView(viewName);

            if (view == null)
            {
                var presenter = m_UnityContainer.SafeResolve<T>();

                // If the container supplies no presenter, nothing is opened and this method
                // returns without an error.
                if (presenter == null) { return; }
                
                presenter.Create(stockLotNumber);
                // Added under the view name only after Create, so later lookups for this lot reach
                // the same editor.
                region.Add(presenter.StockEventEditorView, viewName);
                view = presenter.StockEventEditorView;
            }

            if (view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// If the HTMis event has not yet been created in the region; create it and inject the Id into the presenter. 
        /// If it has already been created, activate it.
        /// </summary>
        internal void DoOpen(IEntityIdentifier entityIdentifier)
        {
            // The Open segment and the entity Id keep these names apart from the names built by
            // DoCreate.
            string viewName = string.Format("view://stockEventRecordEditor/{0}/Open/{1}", EventType, entityIdentifier.Id);
            var region = m_RegionManager.Regions["region://childForms"];

            var view = region.GetView(viewName);

            if (view == null)
            {
                var presenter = m_UnityContainer.SafeResolve<T>();

                if (presenter == null) { return; }

                presenter.Open(entityIdentifier);
                region.Add(presenter.StockEventEditorView, viewName);
                view = presenter.StockEventEditorView;
            }

            if (view != null)
            {
                region.Activate(view);
            }
        }
    }
}
