/*
 * Runs the tariff browser as a dialog that returns the chosen tariff row. SetupDialogPresenter
 * first publishes the close-non-modal-tariff event so any open browser window closes. It then
 * resolves the host view and an inner tariff browser presenter, preselects the given commodity
 * code and hosts the inner view. A row is chosen either through the OK button, which checks the
 * row, or through the inner presenter's row-selected event. Both paths store the row and run
 * AcceptCommand, and GetDialogOutput returns that row. Errors show an error view, whose retry
 * rebuilds the inner presenter.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Tariff.Client;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff
{
    public class CustomsTariffDialogHostPresenter : ICustomsTariffDialogPresenter
    {
        private readonly IEventAggregator m_EventAggregator;
        private ITariffBrowserPresenter m_InnerPresenter;
        /// <summary>
        /// This is null until a row is chosen, so GetDialogOutput returns null if the dialog closes
        /// without a selection.
        /// </summary>
        private ITariffBrowserRow m_SelectedBrowserRow;
        public object View { get { return HostView; } }

        public IRegionManager RegionManager { get; set; }
        /// <summary>
        /// AcceptCommand is assigned from outside and is called with no null check, so it must be
        /// set before OK is clicked or a row is selected.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }
        protected ICustomsTariffDialogHostView HostView { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        public ICommand RetryCommand { get; private set; }

        public CustomsTariffDialogHostPresenter(IUnityContainer unityContainer, IRegionManager regionManager,
            IMessageBoxService messageBoxService, IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;

            UnityContainer = unityContainer;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
            CreateCommands();
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            AcceptButtonClickedCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptButtonClickedCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }
        
        private void AcceptButtonClickedCommandHandler(object obj)
        {
            // The current item is stored before it is checked, so a rejected click still leaves
            // that row as the dialog output.
            m_SelectedBrowserRow = m_InnerPresenter.CurrentItem;
            // Example: a row whose commodity code is set but whose ValueAddedTax is an empty
            // string is rejected with an alert, and AcceptCommand does not run.
            if (m_SelectedBrowserRow == null || string.IsNullOrEmpty(m_SelectedBrowserRow.CommodityCode) || string.IsNullOrEmpty(m_SelectedBrowserRow.ValueAddedTax))
            {
                MessageBoxService.Alert(Resources.NoCommodityCodeSelectedPromptCaption, Resources.NoCommodityCodeSelectedFromTariffMessage, null);
                return;
            }

            AcceptCommand.Execute(null);
        }

        public void SetupDialogPresenter(string initialFilter)
        {
            // Publishing with a null payload asks any open non-modal browser to close before this
            // dialog opens.
            CloseExistingTariffView();
            HostView = UnityContainer.Resolve<ICustomsTariffDialogHostView>();

            HostView.SetPresenter(this);
            HostView.Presenter = this;
            HostView.IsBusy = true;

            m_InnerPresenter = UnityContainer.Resolve<ITariffBrowserPresenter>();
            m_InnerPresenter.TariffBrowserErrorEvent += OnTariffBrowserError;
            m_InnerPresenter.TariffRowSelectedEvent += OnTariffRowSelected;
            // On first load the browser is seeded with the filter through SelectCommodityCode
            // instead of SetupPresenter.
            m_InnerPresenter.SelectCommodityCode(initialFilter);
            
            HostView.HostControl(m_InnerPresenter.View);

            HostView.IsBusy = false;
        }

        private void CloseExistingTariffView()
        {
            m_EventAggregator.GetEvent<CloseNonModalTariffViewEvent>().Publish(null);
        }

        private void OnTariffBrowserError(object sender, TariffErrorEventArgs e)
        {
            ShowErrorView(e.Exception);
        }

        private void OnTariffRowSelected(object sender, TariffRowDetailEventArgs e)
        {
            // The row comes from the event args, and the args are passed to AcceptCommand; the OK
            // path passes null instead.
            m_SelectedBrowserRow = e.TariffBrowserRow;
            AcceptCommand.Execute(e);
        }


        private void ShowErrorView(Exception ex)
        {
            HostView.ShowError("04897",
                Resources.TariffBrowserErrorViewActivityName, ex.Message,
                               "Retry");
        }

        private void RetryCommandHandler(object obj)
        {
            if (m_InnerPresenter != null)
            {
                // Both handlers are removed from the old presenter so it cannot raise selection or
                // error callbacks into this dialog after it is replaced.
                m_InnerPresenter.TariffBrowserErrorEvent -= OnTariffBrowserError;
                m_InnerPresenter.TariffRowSelectedEvent -= OnTariffRowSelected;
            }

            HostView.IsBusy = true;
            m_InnerPresenter = UnityContainer.Resolve<ITariffBrowserPresenter>();
            m_InnerPresenter.TariffBrowserErrorEvent += OnTariffBrowserError;
            m_InnerPresenter.TariffRowSelectedEvent += OnTariffRowSelected;
            // The rebuilt browser is set up in automatic online mode; the initial filter is not
            // passed to it again.
            m_InnerPresenter.SetupPresenter(TariffOnlineMode.Auto);

            HostView.HostControl(m_InnerPresenter.View);
            HostView.IsBusy = false;
        }

        public object GetDialogOutput()
        {
            return m_SelectedBrowserRow;
        }

        public void HostClosed()
        {
            if (m_InnerPresenter != null)
            {
                m_InnerPresenter.TariffBrowserErrorEvent -= OnTariffBrowserError;
                m_InnerPresenter.TariffRowSelectedEvent -= OnTariffRowSelected;
            }
            // The reference is cleared even when it is already null, so a second call finds
            // nothing to detach.
            m_InnerPresenter = null;
        }
    }
}
