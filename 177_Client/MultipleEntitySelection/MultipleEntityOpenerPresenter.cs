/*
 * Shows a dialog listing candidate entities in a grid and opens the one the user picks.
 * SetupPresenter must run first, because it resolves the typed grid presenter and builds the
 * selected-row function that the Open handler needs. Open runs the selected entity's action and
 * then closes the dialog from a pool thread after a short pause. Cancel closes it at once. Every
 * close publishes CloseViewEvent with the view, routed through the view's SafeInvokeSync.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using System.Linq;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Common.Threading;
    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Client.Interface.Services;

    public class MultipleEntityOpenerPresenter : IMultipleEntityOpenerPresenter
    {
        private ISequoiaEntityGridPresenter m_GridPresenter;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IMultipleEntityOpenerView m_View;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        /// <summary>
        /// A closure set in SetupPresenter that captures the typed grid presenter. It lets the
        /// non-generic handlers read the first selected row as an IEntityToOpen.
        /// </summary>
        private Func<IEntityToOpen> m_GetSelectedRowFunction;

        public IMultipleEntityOpenerView View
        {
            get { return m_View; }
        }

        public ICommand OpenCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public MultipleEntityOpenerPresenter(IUnityContainer unityContainer, IMultipleEntityOpenerView view, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator, IThreadPoolWrapper threadPoolWrapper)
        {
            m_UnityContainer = unityContainer;
            m_View = view;
            m_EventAggregator = eventAggregator;
            m_ThreadPoolWrapper = threadPoolWrapper;
            CreateCommands(commandFactory);

            m_View.SetPresenter(this);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            OpenCommand = commandFactory.CreateDelegateCommand<object>(OpenCommandHandler);
            CancelCommand = commandFactory.CreateDelegateCommand<object>(CancelCommandHandler);
        }

        private void CancelCommandHandler(object obj)
        {
            CloseView();
        }

        /// <summary>
        /// With no row selected it returns at once, and the dialog stays open.
        /// </summary>
        private void OpenCommandHandler(object obj)
        {
            var selectedRower = m_GetSelectedRowFunction.Invoke();

            if (selectedRower == null)
            {
                return;
            }

            selectedRower.OpenEntityAction.Invoke();

            // The entity is opened first. The close is queued to a pool thread that waits 100 on a
            // ThreadWrapper before calling CloseView.
            m_ThreadPoolWrapper.QueueUserWorkItem(bob =>
            {
                new ThreadWrapper().Sleep(100);
                CloseView();
            });
        }
        
        private void CloseView()
        {
            // Publishes through the view's SafeInvokeSync, because CloseView is also called from a
            // pool thread.
            m_View.SafeInvokeSync(() => m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View));
        }

        /// <summary>
        /// The generic parameter lets the grid presenter be resolved for the concrete row type. The
        /// candidates are wrapped in a BindingList for the grid.
        /// </summary>
        public void SetupPresenter<TEntityToOpen>(MultipleEntityOpenerPresenterArgs args, IList<TEntityToOpen> potentialEntities) where TEntityToOpen : IEntityToOpen
        {
            m_View.SetViewDetails(args.Caption, args.Title, args.Description, args.Width, args.Height);
            var gridPresenter = m_UnityContainer.Resolve<ISequoiaEntityGridPresenter<TEntityToOpen>>();
            // Returns the first selected row, or null when none is selected.
            m_GetSelectedRowFunction = () => (IEntityToOpen)gridPresenter.SelectedRows.FirstOrDefault();

            m_GridPresenter = gridPresenter;

            // A double-click runs OpenCommand, just as the Open button does.
            m_GridPresenter.DoubleClickCommand = OpenCommand;
            m_GridPresenter.BuildGrid(args.GridBuilderName);
            m_GridPresenter.DataSource = new BindingList<TEntityToOpen>(potentialEntities);
            m_View.SetGridView(m_GridPresenter.View);
        }

        /// <summary>
        /// The grid presenter is still null if SetupPresenter never ran, and then nothing is passed
        /// on.
        /// </summary>
        public void HostClosed()
        {
            var gridPresenter = m_GridPresenter;
            if (gridPresenter != null)
            {
                m_GridPresenter.HostClosed();
            }
        }
    }
}
