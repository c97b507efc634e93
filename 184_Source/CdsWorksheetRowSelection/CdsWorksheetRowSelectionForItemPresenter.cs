/*
 * Runs a dialog that loads one CDS worksheet in the background, shows its header and its rows in
 * two grids, and lets the user mark one row to map onto a declaration item. The constructor
 * creates the commands, subscribes to the row-use event and registers with the view.
 * SetupPresenter must then be called to supply the worksheet identifier and the item and to start
 * the fetch. The fetch completion creates the row binding list and source that the event handler
 * and the mapping command read. A confirmed mapping is kept for GetDialogOutput, and HostClosed
 * removes the event subscription.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection
{
    #region

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.CdsWorksheet.Events;
    using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;

    #endregion

    public class CdsWorksheetRowSelectionForItemPresenter : ICdsWorksheetRowSelectionForItemPresenter
    {
        private readonly ISequoiaEntityGridPresenter<CdsWorksheetRowSelectionViewObject> m_GridPresenter;
        private readonly ISequoiaEntityGridPresenter<CdsWorksheetRowSelectionHeaderViewObject> m_HeaderGridPresenter;
        /// <summary>
        /// Assigned only by SetupPresenter; the background fetch and the Retry command read it, so
        /// a retry reloads the same worksheet.
        /// </summary>
        private IEntityIdentifier m_WorksheetHeaderIdentifier;
        /// <summary>
        /// The declaration item sent to the mapping service together with the chosen row; it is
        /// never changed here.
        /// </summary>
        private ICdsDeclarationItem m_ItemToUpdate;
        private readonly ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private BindingSource m_WorksheetHeaderBindingSource;
        private BindingList<CdsWorksheetRowSelectionViewObject> m_RowBindingList;
        private BindingSource m_RowBindingSource;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ICdsWorksheetRowSelectionView m_View;
        private SubscriptionToken m_UseWorksheetRowSubscriptionToken;
        /// <summary>
        /// Set together with m_SelectedRowViewObject, and only after the mapping service returns
        /// without an exception.
        /// </summary>
        private MapWorksheetRowToDeclarationItemResult m_MappedResponse;
        /// <summary>
        /// Null until a mapping call succeeds, which lets GetDialogOutput stop its check before it
        /// reads m_MappedResponse.
        /// </summary>
        private CdsWorksheetRowSelectionViewObject m_SelectedRowViewObject;

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand RetryCommand { get; private set; }

        public ICommand CreateTransitionalDataCommand { get; private set; }

        /// <summary>
        /// The commands are created before SetPresenter, so the view can already reach RetryCommand
        /// and CreateTransitionalDataCommand when it gets the presenter. AcceptCommand and
        /// CancelCommand are not set here and must be assigned by the host; the import path calls
        /// AcceptCommand.Execute.
        /// </summary>
        public CdsWorksheetRowSelectionForItemPresenter(IServiceClientFactory serviceClientFactory, ISequoiaEntityGridPresenter<CdsWorksheetRowSelectionViewObject> gridPresenter, ISequoiaEntityGridPresenter<CdsWorksheetRowSelectionHeaderViewObject> headerGridPresenter, IMessageBoxService messageBoxService, IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory, ICdsWorksheetRowSelectionView view)
        {
            m_CdsWorksheetServiceClient = serviceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>();
            m_HeaderGridPresenter = headerGridPresenter;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_View = view;
            m_GridPresenter = gridPresenter;

            CreateCommands(delegateCommandFactory);
            BindEvents();

            m_View.SetPresenter(this);
        }

        private void BindEvents()
        {
            // The token is kept so HostClosed can end this subscription.
            m_UseWorksheetRowSubscriptionToken = m_EventAggregator.GetEvent<UseWorksheetRowEvent>().Subscribe(UseWorksheetRowHandler);
        }

        /// <summary>
        /// Keeps at most one row marked. Every marked row is cleared first, then the grid's current
        /// row takes the payload's IsSelected. For example, with A marked and B current, IsSelected
        /// true leaves only B marked, and IsSelected false leaves no row marked.
        /// </summary>
        private void UseWorksheetRowHandler(CheckEditStatusEventPayload obj)
        {
            var selectedRowViewObject = m_RowBindingSource.Current as CdsWorksheetRowSelectionViewObject;
            foreach (var cdsWorksheetRowSelectionViewObject in m_RowBindingList.Where(x => x.UseRow))
            {
                cdsWorksheetRowSelectionViewObject.UseRow = false;
            }
            if (selectedRowViewObject != null)
            {
                selectedRowViewObject.UseRow = obj.IsSelected;
            }
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CreateTransitionalDataCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateTransitionalDataCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// Repeats the whole fetch and rebuilds both binding sources and grids from fresh data.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }

        private void CreateTransitionalDataCommandHandler(object obj)
        {
            // Relies on the event handler keeping at most one row marked, because SingleOrDefault
            // throws when more than one row matches.
            var cdsWorksheetRowSelectionViewObject = m_RowBindingList.SingleOrDefault(x => x.UseRow);
            if (cdsWorksheetRowSelectionViewObject == null)
            {
                m_MessageBoxService.Alert(Resources.ImportWorksheetDeclarationItemCaption, Resources.ImportWorksheetDeclarationItemNoDataSelectedCaption, Resources.ImportWorksheetDeclarationItemNoDataSelectedMessage);
                return;
            }

            MapWorksheetRowToDeclarationItemResult response;
            try
            {
                response = m_CdsWorksheetServiceClient.MapWorksheetRowToDeclarationItem(m_ItemToUpdate, cdsWorksheetRowSelectionViewObject.WrappedEntity);
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.WorksheetRowAndDeclarationItemIncompatibleFault>)
            {
                m_MessageBoxService.Alert(Resources.ImportWorksheetDeclarationItemCaption, Resources.ImportWorksheetDeclarationItemNoDataToImportCaption, Resources.ImportWorksheetDeclarationItemNoDataToImportExplanation);
                cdsWorksheetRowSelectionViewObject.UseRow = false;
                return;
            }
            catch (Exception ex)
            {
                Logger.Error(_ => _.Message("An unexpected error occured when trying to MapWorksheetRowToDeclarationItem.").Exception(ex));
                m_MessageBoxService.Alert(Resources.ImportWorksheetDeclarationItemCaption, Resources.ImportWorksheetDeclarationItemUnexpectedErrorMessage, Resources.ImportWorksheetDeclarationItemUnexpectedErrorDetail, DialogIcon.Error);
                return;
            }
            // Stored before the prompt, so the values remain set even when the user declines the
            // import.
            m_SelectedRowViewObject = cdsWorksheetRowSelectionViewObject;
            m_MappedResponse = response;
            if (DoImportItemRow())
            {
                AcceptCommand.Execute(obj);
            }
        }

        /// <summary>
        /// Shows an Import/Cancel prompt. It returns true only when the dialog result is the Import
        /// button's id 0; Cancel (id 1) and any other result count as declining.
        /// </summary>
        private bool DoImportItemRow()
        {
            var customDialogConfig = new CustomDialogConfig
                                     {
                                         MainIcon = DialogIcon.Question,
                                         WindowTitle = Resources.ImportWorksheetDeclarationItemCustomDialogTitle,
                                         MainInstruction = Resources.ImportWorksheetDeclarationItemCustomDialogMainInstruction,
                                         MessageText = Resources.ImportWorksheetDeclarationItemCustomDialogMessageText,
                                         Buttons = new[]
                                                   {
                                                       new CustomDialogButton(0, "Import"),
                                                       new CustomDialogButton(1, "Cancel")
                                                   }
                                     };

            var result = m_MessageBoxService.PromptCustom(customDialogConfig);
            return result == 0;
        }

        /// <summary>
        /// Always returns a context object. Both properties stay null unless a mapping call
        /// succeeded and returned a non-null MappedItem.
        /// </summary>
        public object GetDialogOutput()
        {
            var output = new MappedDeclarationItemContext();
            if (m_SelectedRowViewObject != null && m_MappedResponse.MappedItem != null)
            {
                output.MappedCdsDeclarationItem = m_MappedResponse.MappedItem;
                output.SelectedCdsWorksheetRow = m_SelectedRowViewObject.WrappedEntity;
            }
            return output;
        }

        /// <summary>
        /// Entry point after construction: it stores the identifier and the item, sets the dialog
        /// texts and starts loading.
        /// </summary>
        public void SetupPresenter(IEntityIdentifier worksheetHeaderIdentifier, ICdsDeclarationItem itemToUpdate)
        {
            m_WorksheetHeaderIdentifier = worksheetHeaderIdentifier;
            m_ItemToUpdate = itemToUpdate;
            SetupView();
            FetchDataAsync();
        }

        /// <summary>
        /// The first delegate calls the service off the UI thread and passes the worksheet through
        /// e.Result. The second delegate handles completion and builds the grids. IsBusy is cleared
        /// only on the success path.
        /// </summary>
        private void FetchDataAsync()
        {
            m_View.IsBusy = true;
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    var entity = m_CdsWorksheetServiceClient.GetCdsWorksheet(m_WorksheetHeaderIdentifier);
                    // A null worksheet leaves e.Result unset, so the completion delegate receives
                    // a null result.
                    if (entity != null)
                    {
                        e.Result = entity;
                    }
                    return;
                },
                (obj, e) =>
                {
                    try
                    {
                        // e.Error is set when the service call in the first delegate threw. In
                        // that case no binding sources are built and the error view is shown.
                        if (e.Error != null)
                        {
                            Logger.Error(_ => _.Message("An unexpected error occurred when fetching worksheet data").Exception(e.Error));
                            ShowErrorView("Unable to fetch worksheet to import");
                            return;
                        }
                        var cdsWorksheetHeader = new CdsWorksheetRowSelectionHeaderViewObject(e.Result as ICdsWorksheetHeader);
                        // Copies the header's reference onto each row so that the row grid can
                        // show it alongside the row data.
                        foreach (var cdsWorksheetRowSelectionViewObject in cdsWorksheetHeader.WorksheetRows)
                        {
                            cdsWorksheetRowSelectionViewObject.WorksheetReference = cdsWorksheetHeader.WorksheetReference;
                        }
                        // The header grid is bound to this single header object.
                        m_WorksheetHeaderBindingSource = new BindingSource(cdsWorksheetHeader, string.Empty);
                        var cdsWorksheetRowSelectionViewObjects = cdsWorksheetHeader.WorksheetRows;
                        m_RowBindingList = new BindingList<CdsWorksheetRowSelectionViewObject>(cdsWorksheetRowSelectionViewObjects);
                        // Replacing these fields on each fetch makes later UseRow changes and
                        // mapping work on the newest rows.
                        m_RowBindingSource = new BindingSource(m_RowBindingList, string.Empty);
                        SetupHeaderGrid();
                        SetupRowsGrid(cdsWorksheetHeader);
                        m_View.IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(_ => _.Message("An unexpected exception occured when setting up fetch CdsWorksheet").Exception(ex));
                        ShowErrorView("An unexpected exception occured when setting up the fetch CdsWorksheet");
                    }
                });
            worker.RunWorkerAsync();
        }

        private void SetupRowsGrid(CdsWorksheetRowSelectionHeaderViewObject headerViewObject)
        {
            // The worksheet type picks the row grid layout. "CDS Import" in any letter case (for
            // example "cds import") selects the import builder, and every other value selects the
            // export builder.
            var presenterItemConfig = headerViewObject.WorksheetType.Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase)
                                          ? "grid://WorksheetRowDeclarationItemImportGridBuilder"
                                          : "grid://WorksheetRowDeclarationItemExportGridBuilder";

            m_GridPresenter.BuildGrid(presenterItemConfig);
            // The grid is bound to the same source whose Current the row-use handler reads as the
            // selected row.
            m_GridPresenter.DataSource = m_RowBindingSource;
            m_View.SetRowListView(m_GridPresenter.View as Control);
        }

        private void SetupHeaderGrid()
        {
            var presenterItemConfig = "grid://WorksheetHeaderDeclarationImportGridBuilder";
            m_HeaderGridPresenter.BuildGrid(presenterItemConfig);
            m_HeaderGridPresenter.DataSource = m_WorksheetHeaderBindingSource;
            m_View.SetHeaderListView(m_HeaderGridPresenter.View as Control);
        }

        private void ShowErrorView(string errorMessage)
        {
            // Both fetch-failure paths come through here, so they share the caption, code and
            // button label and differ only in the message.
            m_View.ShowError("880002", Resources.ImportCdsWorksheetFetchWorksheets, errorMessage, "Retry");
        }

        private void SetupView()
        {
            m_View.SetDialogSettings(Resources.CdsWorksheetTransitionalDataControllerForCdsDeclarationItemCaption, Resources.CdsWorksheetTransitionalDataControllerForCdsDeclarationItemTitle, Resources.CdsWorksheetTransitionalDataControllerForCdsDeclarationItemDescription);
        }

        /// <summary>
        /// Must be called when the dialog host closes; otherwise the event aggregator keeps
        /// delivering row-use events to this presenter.
        /// </summary>
        public void HostClosed()
        {
            m_EventAggregator.GetEvent<UseWorksheetRowEvent>().Unsubscribe(m_UseWorksheetRowSubscriptionToken);
        }
    }

    /// <summary>
    /// The caption and the stock-item flag are fixed once constructed, while the title and
    /// description can still be reassigned.
    /// </summary>
    public class CdsWorksheetRowSelectionPresenterSettings
    {
        public bool IsGatheringCdsWorksheetRowsForStockItem { get; }
        public string DialogCaption { get; }
        public string DialogTitle { get; set; }
        public string DialogDescription { get; set; }

        public CdsWorksheetRowSelectionPresenterSettings(string dialogCaption, string dialogTitle, string dialogDescription,
            bool isGatheringCdsWorksheetRowsForStockItem)
        {
            DialogCaption = dialogCaption;
            DialogTitle = dialogTitle;
            DialogDescription = dialogDescription;
            IsGatheringCdsWorksheetRowsForStockItem = isGatheringCdsWorksheetRowsForStockItem;
        }
    }

    /// <summary>
    /// The result object that GetDialogOutput returns: the mapped item together with the worksheet
    /// row it came from.
    /// </summary>
    public class MappedDeclarationItemContext
    {
        public ICdsDeclarationItem MappedCdsDeclarationItem { get; set; }

        public ICdsWorksheetRow SelectedCdsWorksheetRow { get; set; }
    }
}
