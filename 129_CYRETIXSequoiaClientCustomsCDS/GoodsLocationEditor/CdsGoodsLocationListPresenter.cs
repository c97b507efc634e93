// Written for the build: the goods location list CdsModule registers as IStaticDataListPresenter<ICdsGoodsLocation> and
// CdsModuleController shows ("Goods Locations"), which no file holds. Made on the pattern of 027's ChargeCodeListPresenter:
// it lists ICdsDeclarationServiceClient.GetGoodsLocations() in the "grid://cdsGoodsLocationGridBuilder" grid, opens/creates
// through "presenter://cdsGoodsLocationPresenter" and hands deletion to DeleteCdsGoodsLocationEvent (CdsModuleController).
namespace CYRETIX.Sequoia.Client.Customs.CDS.GoodsLocationEditor
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Customs.CDS.Events;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    public class CdsGoodsLocationListPresenter : IStaticDataListPresenter<ICdsGoodsLocation>
    {
        /// <summary>
        /// Unity registration name of the editor presenter. Both opening an existing goods location
        /// and creating a new one resolve their editor by this name.
        /// </summary>
        private const string EditorName = "presenter://cdsGoodsLocationPresenter";

        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly ISequoiaEntityGridPresenter<CdsGoodsLocationViewObject> m_ListPresenter;
        private readonly IErrorView m_ErrorView;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// The grid is bound to this one list in LoadStaticDataList. RefreshData clears and refills
        /// it in place, so the grid's data source never has to be reassigned.
        /// </summary>
        private readonly BindingList<CdsGoodsLocationViewObject> m_GoodsLocations = new BindingList<CdsGoodsLocationViewObject>();
        private readonly IRegion m_ChildFormsRegion;
        /// <summary>
        /// Holds the subscriptions for the saved, updated and deleted events, in that order.
        /// HostClosed unsubscribes them by index 0, 1 and 2, so the Add order in the constructor
        /// must stay matched to it.
        /// </summary>
        private readonly List<SubscriptionToken> m_RefreshTokens = new List<SubscriptionToken>();
        /// <summary>
        /// Only the first successful load moves the grid to its first row. Later refreshes leave
        /// the row position alone.
        /// </summary>
        private bool m_FirstLoading = true;
        /// <summary>
        /// Set while the error view stands in place of the grid. The next successful load puts the
        /// grid back and clears it.
        /// </summary>
        private bool m_ErrorShown;

        public CdsGoodsLocationListPresenter(
            IStaticDataListView<ICdsGoodsLocation> listView,
            IServiceClientFactory serviceClientFactory,
            ISequoiaEntityGridPresenter<CdsGoodsLocationViewObject> listPresenter,
            IDelegateCommandFactory delegateCommandFactory,
            IErrorView errorView,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider,
            IRegionManager regionManager,
            IUnityContainer unityContainer)
        {
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ChildFormsRegion = regionManager.Regions["region://childForms"];

            NewItemCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewItemCommandHandler);
            OpenItemCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler);
            DeleteItemCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler);
            // Retry simply runs the same load again from the error view.
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(obj => RefreshData());
            // A double click goes through OpenItemCommand, so it gets the same single-selection
            // check and the same reuse of an already open editor.
            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<object>(obj => OpenItemCommand.Execute(null));

            // Any save, update or delete of a goods location reloads the whole list. The
            // identifier the event carries is ignored.
            m_RefreshTokens.Add(m_EventAggregator.GetEvent<CdsGoodsLocationSavedEvent>().Subscribe(id => RefreshData()));
            m_RefreshTokens.Add(m_EventAggregator.GetEvent<CdsGoodsLocationUpdatedEvent>().Subscribe(id => RefreshData()));
            m_RefreshTokens.Add(m_EventAggregator.GetEvent<CdsGoodsLocationDeletedEvent>().Subscribe(id => RefreshData()));

            View = listView;
            // The toolbar Delete button and the context-menu Delete entry share one command, so
            // both follow the same selection rule.
            View.AddToolbarButton(Resources.DeleteButtonCaption, Resources.Delete, DeleteItemCommand);
            View.Presenter = this;
        }

        public IStaticDataListView<ICdsGoodsLocation> View { get; }

        public ICommand NewItemCommand { get; private set; }

        public ICommand OpenItemCommand { get; private set; }

        private ICommand DeleteItemCommand { get; set; }

        private ICommand DoubleClickCommand { get; set; }

        private ICommand RetryCommand { get; set; }

        public void LoadStaticDataList()
        {
            View.SetTitle(Resources.GoodsLocationListTitle, Resources.GoodsLocationListDescription);

            // The grid layout is built before the data source, the double-click command and the
            // menu items are attached to it. The grid is shown before RefreshData runs, so the
            // busy state is visible while the first load is running.
            m_ListPresenter.BuildGrid("grid://cdsGoodsLocationGridBuilder");
            m_ListPresenter.DataSource = m_GoodsLocations;
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            // The numbers 10, 20 and 30 set the order of the New, Open and Delete entries in the
            // context menu.
            m_ListPresenter.AddContextMenuItem(Resources.NewButtonCaption, null, 10, NewItemCommand);
            m_ListPresenter.AddContextMenuItem(Resources.OpenButtonCaption, null, 20, OpenItemCommand);
            m_ListPresenter.AddContextMenuItem(Resources.DeleteButtonCaption, null, 30, DeleteItemCommand);

            View.SetListView((Control)m_ListPresenter.View);
            RefreshData();
        }

        /// <summary>
        /// Returns the row only when exactly one row is selected. With none or several selected, it
        /// shows the given alert and returns null, and every caller stops on null.
        /// </summary>
        private CdsGoodsLocationViewObject SelectedGoodsLocation(string caption, string message, string explanation)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            if (selectedRows.Count == 1)
            {
                return selectedRows[0];
            }

            m_MessageBoxService.Alert(caption, message, explanation);
            return null;
        }

        private void OpenItemCommandHandler(object obj)
        {
            var selected = SelectedGoodsLocation(Resources.OpenGoodsLocationCaption, Resources.OpenGoodsLocationMessage, Resources.OpenGoodsLocationExplanation);
            if (selected == null)
            {
                return;
            }

            var uri = string.Format("view://cdsGoodsLocation//{0}", selected.Id);
            var existingView = m_ChildFormsRegion.GetView(uri);
            if (existingView != null)
            {
                m_ChildFormsRegion.Activate(existingView);
                return;
            }

            var editorPresenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>(EditorName);
            // The editor is added under that key so the GetView lookup above can find it next
            // time.
            m_ChildFormsRegion.Add(editorPresenter.View, uri);
            editorPresenter.OpenEntity(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selected.WrappedEntity));
        }

        private void NewItemCommandHandler(object obj)
        {
            var editorPresenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>(EditorName);
            // A new item's editor is added without a key, so each New opens its own form and that
            // form is never matched by the open lookup.
            m_ChildFormsRegion.Add(editorPresenter.View);
            editorPresenter.NewEntity();
        }

        private void DeleteItemCommandHandler(object obj)
        {
            var selected = SelectedGoodsLocation(Resources.DeleteGoodsLocationCaption, Resources.DeleteGoodsLocationMessage, Resources.DeleteGoodsLocationExplanation);
            if (selected == null)
            {
                return;
            }

            // The list does not delete anything itself; it publishes the identifier for a handler
            // of DeleteCdsGoodsLocationEvent. The list is only reloaded if a
            // CdsGoodsLocationDeletedEvent is published afterwards.
            m_EventAggregator.GetEvent<DeleteCdsGoodsLocationEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selected.WrappedEntity));
        }

        private void RefreshData()
        {
            // IsBusy is cleared only on the success path. On failure the grid is replaced by the
            // error view instead.
            m_ListPresenter.IsBusy = true;
            // The first delegate fetches the goods locations and stores them as the worker result.
            // The second delegate turns that result into view objects, or into the error view.
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => { e.Result = m_CdsDeclarationServiceClient.GetGoodsLocations(); },
                (obj, e) =>
                {
                    try
                    {
                        if (e.Error != null)
                        {
                            // Rethrowing sends a failed fetch into the same catch as a failure
                            // while filling the list, so both end in the error view.
                            throw e.Error;
                        }

                        // If the result is null, the foreach throws, and if it is not an
                        // IList<ICdsGoodsLocation>, the cast throws. Either way the catch shows
                        // the error view, with the list already emptied.
                        m_GoodsLocations.Clear();
                        foreach (var goodsLocation in (IList<ICdsGoodsLocation>)e.Result)
                        {
                            m_GoodsLocations.Add(new CdsGoodsLocationViewObject(goodsLocation));
                        }

                        if (m_FirstLoading)
                        {
                            m_ListPresenter.MoveFirst();
                            m_FirstLoading = false;
                        }

                        if (m_ErrorShown)
                        {
                            // The grid is put back only after an earlier failure, so a normal
                            // refresh does not rehost it.
                            View.SetListView((Control)m_ListPresenter.View);
                            m_ErrorShown = false;
                        }

                        m_ListPresenter.IsBusy = false;
                    }
                    catch (System.Exception ex)
                    {
                        m_ErrorShown = true;
                        // The error view's retry button runs RetryCommand, which calls RefreshData
                        // again.
                        m_ErrorView.ActivityName = "fetching data";
                        m_ErrorView.ErrorCode = Constants.ErrorCodes.GoodsLocationEditorLoadErrorCode;
                        m_ErrorView.RetryCommand = RetryCommand;
                        m_ErrorView.ErrorMessage = ex.Message;
                        View.SetListView((Control)m_ErrorView);
                    }
                });
            worker.RunWorkerAsync();
        }

        public void HostClosed()
        {
            // Unsubscribes so a closed list no longer reloads when goods locations are saved,
            // updated or deleted.
            m_ListPresenter?.HostClosed();
            m_EventAggregator.GetEvent<CdsGoodsLocationSavedEvent>().Unsubscribe(m_RefreshTokens[0]);
            m_EventAggregator.GetEvent<CdsGoodsLocationUpdatedEvent>().Unsubscribe(m_RefreshTokens[1]);
            m_EventAggregator.GetEvent<CdsGoodsLocationDeletedEvent>().Unsubscribe(m_RefreshTokens[2]);
        }
    }
}
