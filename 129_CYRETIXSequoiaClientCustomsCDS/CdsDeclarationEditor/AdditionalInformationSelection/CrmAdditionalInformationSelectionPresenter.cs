/*
 * Drives a dialog that loads CRM additional-information records for a set of declaration parties
 * and lets the user tick which ones to keep. The constructor wires the commands, attaches a
 * binding list to the grid and registers with the view. SetupPresenter must be called next: it
 * stores a retry closure and starts a background fetch, whose completion adds one row per record.
 * Accepting collects the ticked records as the dialog output and then runs the externally assigned
 * AcceptCommand.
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
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AdditionalInformationSelection
{
    public class CrmAdditionalInformationSelectionPresenter : ICrmAdditionalInformationSelectionPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityGridPresenter<CrmCdsDeclarationAdditionalInformationViewObject> m_CrmCdsAdditionalInformationGridPresenter;
        private readonly BindingList<CrmCdsDeclarationAdditionalInformationViewObject> m_BindingList;
        private readonly ICrmServiceClient m_CrmServiceClient;
        /// <summary>
        /// Stays null until AcceptChangesCommand runs, so GetDialogOutput returns null if the
        /// dialog closes without accepting.
        /// </summary>
        private IList<ICrmCdsAdditionalInformation> m_DialogOutput;
        /// <summary>
        /// Set by SetupPresenter to repeat the fetch with the same arguments; RetryCommand relies
        /// on it already being set.
        /// </summary>
        private Action m_RetryDelegate;
        public ICommand RetryCommand { get; private set; }
        public IRegionManager RegionManager { get; set; }
        /// <summary>
        /// Assigned from outside; AcceptCommandHandler calls it after capturing the output, so it
        /// must be set before OK is clicked.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptChangesCommand { get; private set; }
        public ICrmAdditionalInformationSelectionView AdditionalInformationSelectionView { get; set; }

        public object View
        {
            get
            {
                return AdditionalInformationSelectionView;
            }
        }

        public CrmAdditionalInformationSelectionPresenter(IServiceClientFactory serviceClientFactory, ISequoiaEntityGridPresenter<CrmCdsDeclarationAdditionalInformationViewObject> crmCdsAdditionalInformationGridPresenter, IDelegateCommandFactory delegateCommandFactory, ICrmAdditionalInformationSelectionView view)
        {
            AdditionalInformationSelectionView = view;
            m_CrmCdsAdditionalInformationGridPresenter = crmCdsAdditionalInformationGridPresenter;
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
            // Commands are created before SetPresenter, which binds AcceptChangesCommand to the OK
            // button. The binding list is created before SetupGrid, which uses it as the grid's
            // data source.
            CreateCommands(delegateCommandFactory);
            m_BindingList = new BindingList<CrmCdsDeclarationAdditionalInformationViewObject>();
            SetupGrid();
            AdditionalInformationSelectionView.SetPresenter(this);
        }

        private void SetupGrid()
        {
            // Builds the grid from the named builder key, then binds it to the shared list so that
            // later Add calls appear as new rows.
            m_CrmCdsAdditionalInformationGridPresenter.BuildGrid("grid://crmCdsAdditionalInformationGridBuilder");
            m_CrmCdsAdditionalInformationGridPresenter.DataSource = m_BindingList;
            AdditionalInformationSelectionView.SetGrid(m_CrmCdsAdditionalInformationGridPresenter.View);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptCommandHandler);
        }

        private void AcceptCommandHandler(object obj)
        {
            // Keeps only rows whose Use flag is set, in list order, and unwraps each to its
            // underlying record; three rows with the first and third ticked give a two-item list.
            m_DialogOutput = m_BindingList.Where(x => x.Use).Select(x => x.WrappedEntity).ToList();
            AcceptCommand.Execute(null);
        }

        public object GetDialogOutput()
        {
            return m_DialogOutput;
        }

        private void RetryCommandHandler(object obj)
        {
            m_RetryDelegate();
        }

        public void SetupPresenter(IList<ICrmAdditionalInformationSelectionInfo> crmAdditionalInformationSelectionDetails, DirectionOfShipmentEnum shipmentDirection, DeclarationLevelEnum declarationLevel)
        {
            // The closure captures the same three arguments, so a retry repeats exactly this
            // request.
            m_RetryDelegate = () => { FetchDataAsync(crmAdditionalInformationSelectionDetails, shipmentDirection, declarationLevel); };
            FetchDataAsync(crmAdditionalInformationSelectionDetails, shipmentDirection, declarationLevel);
        }

        private void FetchDataAsync(IList<ICrmAdditionalInformationSelectionInfo> crmAdditionalInformationSelectionDetails, DirectionOfShipmentEnum shipmentDirection, DeclarationLevelEnum declarationLevel)
        {
            var worker = new WrappedBackgroundWorkerProvider()
                .GetBackgroundWorker(
                (sender, e) =>
                {
                    // With no parties the service is not called and an empty list is returned, so
                    // the grid stays empty and the busy state is cleared.
                    if (crmAdditionalInformationSelectionDetails.Any())
                    {
                        var crmAccountIdentifiers = crmAdditionalInformationSelectionDetails.Select(x => x.CrmAccountIdentifier).ToList();
                        e.Result = m_CrmServiceClient.GetCrmAdditionalInformationForParties(crmAccountIdentifiers, shipmentDirection, declarationLevel);
                    }
                    else
                    {
                        e.Result = new List<ICrmCdsAdditionalInformation>();
                    }
                },
                (sender, e) =>
                {
                    try
                    {
                        // A failure in the fetch delegate arrives here as e.Error rather than as a
                        // thrown exception.
                        if (e.Error != null)
                        {
                            ShowErrorView(e.Error);
                            return;
                        }

                        // Any result not typed as List<ICrmCdsAdditionalInformation> ends the
                        // handler here with no rows added.
                        var crmAdditionalInformations = e.Result as List<ICrmCdsAdditionalInformation>;
                        if (crmAdditionalInformations == null)
                        {
                            return;
                        }

                        foreach (var additionalInformation in crmAdditionalInformations)
                        {
                            // Each record takes the party type of the first detail whose account
                            // Id matches. First throws if none match, and the catch below turns
                            // that into the error view.
                            var party = crmAdditionalInformationSelectionDetails.First(x => x.CrmAccountIdentifier.Id == additionalInformation.Account.Id);
                            m_BindingList.Add(new CrmCdsDeclarationAdditionalInformationViewObject(additionalInformation, party.PartyType));
                        }

                        AdditionalInformationSelectionView.IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        // Logs this exception, and ShowErrorView then logs it again under its own
                        // message.
                        Logger.Error(x => x.Message("An unexpected exception occured when setting up the Account Notes Alert view").Exception(ex));
                        ShowErrorView(ex);
                    }
                });

            // The view is marked busy before the worker starts and is cleared only on successful
            // completion.
            AdditionalInformationSelectionView.IsBusy = true;
            worker.RunWorkerAsync();
        }

        private void ShowErrorView(Exception e)
        {
            Logger.Error(x => x.Message("An unexpected error occurred when attempting to fetch CRM documents.").Exception(e));
            // Passes a fixed error code, resource text for the activity and message, and a Retry
            // label.
            AdditionalInformationSelectionView.ShowError("810027", Resources.CrmAdditionalInformationSelectionPresenterFetchDataErrorActivityName, Resources.CrmAdditionalInformationSelectionPresenterFetchDataErrorMessage, "Retry");
        }

        public void HostClosed()
        {
            
        }
    }
}
