/*
 * Drives a dialog that lists CRM documents, certificates and authorisations for a set of
 * declaration parties and returns the ones the user ticks. SetupPresenter starts an asynchronous
 * fetch for all party account identifiers. The completion handler wraps each returned document in
 * a grid view object tagged with the party type of its owning account. The view's OK button runs
 * AcceptChangesCommand, which stores the ticked documents for GetDialogOutput and then fires the
 * externally supplied AcceptCommand. Fetch failures show an error view whose Retry command reruns
 * the fetch with the arguments remembered from SetupPresenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentsSelection
{
    public class CrmDocumentSelectionPresenter : ICrmDocumentSelectionPresenter
    {
        /// <summary>
        /// The logger is keyed on the declaring type found by reflection, so its entries name this
        /// presenter class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaEntityGridPresenter<CrmProducedDocumentsCertificatesViewObject> m_ProducedDocumentsCertificatesGridPresenter;
        public ICommand RetryCommand { get; private set; }
        /// <summary>
        /// Grid data source: rows added here appear in the grid, and their Use flag is read back
        /// when OK is pressed.
        /// </summary>
        private readonly BindingList<CrmProducedDocumentsCertificatesViewObject> m_BindingList;
        /// <summary>
        /// Assigned by SetupPresenter, so SetupPresenter must run before RetryCommand executes.
        /// </summary>
        private Action m_RetryDelegate;

        private readonly ICrmServiceClient m_CrmServiceClient;
        /// <summary>
        /// Null until the OK command runs; afterwards it holds only the entities whose row has Use
        /// set, possibly an empty list.
        /// </summary>
        private IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> m_DialogOutput;

        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptChangesCommand { get; private set; }

        public ICrmDocumentSelectionView DocumentSelectionView { get; set; }
        public object View { get { return DocumentSelectionView; } }

        public CrmDocumentSelectionPresenter(IServiceClientFactory serviceClientFactory,
            ISequoiaEntityGridPresenter<CrmProducedDocumentsCertificatesViewObject> producedDocumentsCertificatesGridPresenter,
            IDelegateCommandFactory delegateCommandFactory,
            ICrmDocumentSelectionView view)
        {
            // The view is assigned first because SetupGrid and SetPresenter both call into it.
            DocumentSelectionView = view;
            m_ProducedDocumentsCertificatesGridPresenter = producedDocumentsCertificatesGridPresenter;
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();

            // Commands must exist before SetPresenter below, because the view binds
            // AcceptChangesCommand to its OK button there.
            CreateCommands(delegateCommandFactory);

            // The list must exist before SetupGrid, which assigns it as the grid's DataSource.
            m_BindingList = new BindingList<CrmProducedDocumentsCertificatesViewObject>();
            SetupGrid();

            DocumentSelectionView.SetPresenter(this);
        }

        private void SetupGrid()
        {
            m_ProducedDocumentsCertificatesGridPresenter.BuildGrid("grid://producedDocumentCertificateAuthorisationAdditionalReferenceGridBuilder");

            m_ProducedDocumentsCertificatesGridPresenter.DataSource = m_BindingList;

            DocumentSelectionView.SetGrid(m_ProducedDocumentsCertificatesGridPresenter.View);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptCommandHandler);
        }

        private void AcceptCommandHandler(object obj)
        {
            // Projects ticked rows back to their wrapped CRM entities; for example three rows with
            // Use set on the first and third give a two-item list.
            m_DialogOutput = m_BindingList
                .Where(x => x.Use)
                .Select(x => x.WrappedEntity).ToList();

            AcceptCommand.Execute(null);  // To close the dialog
        }
    
        /// <summary>
        /// Returns null unless AcceptCommandHandler has run.
        /// </summary>
        public object GetDialogOutput()
        {
            return m_DialogOutput;
        }

        private void RetryCommandHandler(object obj)
        {
            m_RetryDelegate();
        }

        public void SetupPresenter(IList<ICrmDocumentSelectionInfo> crmDocumentSelectionDetails, DirectionOfShipmentEnum shipmentDirection)
        {
            // The closure captures both arguments so a retry repeats exactly this request.
            m_RetryDelegate = () => FetchDataAsync(crmDocumentSelectionDetails, shipmentDirection);
            FetchDataAsync(crmDocumentSelectionDetails, shipmentDirection);
        }

        private void FetchDataAsync(IList<ICrmDocumentSelectionInfo> crmDocumentSelectionDetails, DirectionOfShipmentEnum shipmentDirection)
        {
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((sender, e) => 
                {
                    // With no parties the service is not called and an empty list becomes the
                    // result, which leaves the grid empty.
                    if (crmDocumentSelectionDetails.Any())
                    {
                        var crmAccountIdentifierCollection = crmDocumentSelectionDetails.Select(x => x.CrmAccountIdentifier).ToList();
                        // One service call covers every party account, passing the shipment
                        // direction along.
                        e.Result = m_CrmServiceClient.GetCrmDocumentsForParties(crmAccountIdentifierCollection, shipmentDirection);
                    }
                    else
                    {
                        e.Result = new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();
                    }
                }, 
                (sender, e) =>
                {
                    try
                    {
                        if (e.Error != null)
                        {
                            ShowErrorView(e.Error);
                        }
                        else
                        {
                            // Only a List of the reference interface passes this cast; any other
                            // result type gives null and the handler returns early.
                            var crmDocuments = e.Result as List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>;
                            if (crmDocuments == null) return;

                            foreach (var crmDocument in crmDocuments)
                            {
                                // Each document is matched to its party by account Id. A document
                                // whose account matches no party makes First throw, which lands in
                                // the catch below and shows the error view. If two parties share
                                // an Id, the first one's party type is used.
                                var crmDocumentSelectionInfo =
                                    crmDocumentSelectionDetails.First(x => x.CrmAccountIdentifier.Id == crmDocument.Account.Id);
                                var newViewObject = new CrmProducedDocumentsCertificatesViewObject(crmDocument, crmDocumentSelectionInfo.PartyType);

                                m_BindingList.Add(newViewObject);
                            }

                            // The busy indicator is cleared only after every row has been added.
                            DocumentSelectionView.IsBusy = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occured when setting up the Account Notes Alert view").Exception(ex));
                        ShowErrorView(ex);
                    }
                });

            // Busy is raised before the worker starts so the view shows progress for the whole
            // fetch.
            DocumentSelectionView.IsBusy = true;

            worker.RunWorkerAsync();
        }

        private void ShowErrorView(Exception e)
        {
            Logger.Error(x => x.Message("An unexpected error occurred when attempting to fetch CRM documents.").Exception(e));
            // Logs, then shows the error through the view with the fetch activity name and message
            // resources and a Retry option.
            DocumentSelectionView.ShowError("810026", Resources.CrmDocumentSelectionPresenterFetchDataErrorActivityName, 
                Resources.CrmDocumentSelectionPresenterFetchDataErrorMessage, "Retry");
        }

        /// <summary>
        /// Nothing is released when the host closes.
        /// </summary>
        public void HostClosed()
        {
        }
    }
}
