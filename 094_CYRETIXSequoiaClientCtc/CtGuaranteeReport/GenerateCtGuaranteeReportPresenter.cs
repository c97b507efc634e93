/*
 * Drives a dialog that collects query criteria for a CT guarantee report and asks the CTC service
 * to generate it. The constructor wires the shared query host, creates the two commands and hands
 * itself to the view, which binds its buttons to them. SetupPresenter must then run to load the
 * criteria definition into the host and place its control in the view. Generating reads the query
 * from the host and rejects it unless every group has a usable TransitDate line. It then calls the
 * service and may ask whether to download an existing report or create a new one. Success closes
 * the view through the event aggregator, while validation and service faults leave it open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport
{
    public class GenerateCtGuaranteeReportPresenter : IGenerateCtGuaranteeReportPresenter
    {
        /// <summary>
        /// Created once per type; inside a static field initializer GetCurrentMethod returns the
        /// type initializer, so DeclaringType is this presenter class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IQueryHostPresenter m_QueryHostPresenter;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IValidationDialogService m_ValidationDialogService;
        /// <summary>
        /// Field name that validation looks for in each query group; it is compared with ==, so the
        /// match is exact and case-sensitive.
        /// </summary>
        private const string TransitDateQueryFieldName = "TransitDate";
        /// <summary>
        /// Ids that PromptCustom returns for the three buttons of the existing-report prompt; only
        /// Cancel and Create New Report are tested directly, so any other result is handled as
        /// Download.
        /// </summary>
        private const int CancelButtonId = 0;
        private const int DownloadReportButtonId = 1;
        private const int CreateNewReportButtonId = 2;

        #region IGenerateCtGuaranteeReportPresenter Members

        public IGenerateCtGuaranteeReportView View { get; set; }

        public GenerateCtGuaranteeReportPresenter(IGenerateCtGuaranteeReportView view,
            IQueryHostPresenter queryHostPresenter,
            IDelegateCommandFactory commandFactory,
            IEventAggregator eventAggregator,
            IMessageBoxService messageBoxService,
            IServiceClientFactory serviceClientFactory,
            IValidationDialogService validationDialogService)
        {
            View = view;
            m_QueryHostPresenter = queryHostPresenter;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_ValidationDialogService = validationDialogService;

            // With the host's own search button removed, the view's Generate Report button is the
            // way the query gets run.
            m_QueryHostPresenter.RemoveSearchButton();
            // Commands must exist before View.SetPresenter, which reads CancelCommand and
            // GenerateReportCommand to bind the buttons; swapping these two lines would bind null
            // commands.
            CreateCommands(commandFactory);
            View.SetPresenter(this);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            CancelCommand = commandFactory.CreateDelegateCommand<object>(CancelCommandHandler);
            GenerateReportCommand = commandFactory.CreateDelegateCommand<object>(GenerateReportCommandHandler);
        }

        private void GenerateReportCommandHandler(object obj)
        {
            // Builds the query from whatever criteria the user has entered in the host, under the
            // name CtGuaranteeReport.
            var criteria = m_QueryHostPresenter.GetSequoiaQuery("CtGuaranteeReport");

            // On failure the alert has already been shown, and the view stays open so the criteria
            // can be corrected.
            if(!ValidateQueryCriteria(criteria))
            {
                return;
            }

            try
            {
                var serviceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
                // The first request passes false; a set ReportGeneratedAt on its result triggers
                // the prompt below, and when it is null no prompt appears and control falls
                // through to closing the view.
                var generationResult = serviceClient.GenerateCtGuarenteeReport(criteria, false);

                if (generationResult.ReportGeneratedAt != null)
                {
                    var promptResult = m_MessageBoxService.PromptCustom(
                        new CustomDialogConfig()
                            {
                                Buttons = new[]
                                {
                                    new CustomDialogButton(DownloadReportButtonId, "Download Report"),
                                    new CustomDialogButton(CreateNewReportButtonId, "Create New Report"),
                                    new CustomDialogButton(CancelButtonId, "Cancel")
                                },
                                WindowTitle = Resources.GenerateCtGuaranteeReportPresenterDownloadExistingReportCaption,
                                MessageText = Resources.GenerateCtGuaranteeReportPresenterDownloadExistingReportInstruction,
                                MainInstruction = Resources.GenerateCtGuaranteeReportPresenterDownloadExistingReportMessage,
                                DefaultButtonId = DownloadReportButtonId
                            });

                    // Cancel returns before the final CloseViewEvent, so the dialog remains open
                    // with its criteria intact.
                    if(promptResult == CancelButtonId)
                    {
                        return;
                    }

                    if(promptResult == CreateNewReportButtonId)
                    {
                        // Repeats the same request with the flag set to true; its result is not
                        // read.
                        serviceClient.GenerateCtGuarenteeReport(criteria, true);
                    }
                    else
                    {
                        // Any button other than Cancel or Create New Report lands here, including
                        // the default Download; the download itself is left to handlers of
                        // DownloadCtGuaranteeReportEvent, using the ReportId from the first
                        // result.
                        m_EventAggregator.GetEvent<DownloadCtGuaranteeReportEvent>().Publish(new DownloadCtGuaranteeReportEventPayload
                            {
                                ReportId = generationResult.ReportId
                            });
                    }
                }
            }
            catch(FaultException<CtGuaranteeReportValidationFault> ex)
            {
                // Each server validation message becomes an Error-level FailedValidationResult;
                // the whole list goes to the validation dialog in one call and the view stays
                // open.
                m_ValidationDialogService.CheckAndNotify(ex.Detail.ValidationErrors.Select(x => new FailedValidationResult
                {
                    ErrorMessage = x,
                    ErrorType = FailedValidationType.Error
                }).ToList());
                
                return;
            }
            catch(FaultException<CtGuaranteeReportUserAlreadyWaitingForReportFault>)
            {
                // Raised when the user already has a report being generated; shown as information
                // rather than as an error, and the view stays open.
                m_MessageBoxService.Alert(Resources.GenerateCtGuaranteeReportPresenterGenerateFailedCaption,
                    Resources.GenerateCtGuaranteeReportPresenterReportAlreadyGeneratingMessage,
                    Resources.GenerateCtGuaranteeReportPresenterReportAlreadyGeneratingDetail,
                    DialogIcon.Information);
                return;
            }
            catch(Exception ex)
            {
                // The two typed faults above derive from Exception and are caught first, so this
                // handler sees only other failures, which are logged with the exception before the
                // user is alerted.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to generate a CT guarantee report").Exception(ex));

                m_MessageBoxService.Alert(Resources.GenerateCtGuaranteeReportPresenterGenerateFailedCaption,
                    Resources.GenerateCtGuaranteeReportPresenterGenerateFailedMessage,
                    Resources.GenerateCtGuaranteeReportPresenterGenerateFailedInstruction,
                    DialogIcon.Error);
                return;
            }

            // Reached only when no exception occurred and the user did not cancel the prompt.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Bound by the view to its Cancel button; set once in CreateCommands.
        /// </summary>
        public ICommand CancelCommand
        {
            get;
            private set;
        }

        public ICommand GenerateReportCommand
        {
            get;
            private set;
        }

        private bool ValidateQueryCriteria(CYRETIX.Sequoia.Common.Domain.Entities.Query.ISequoiaQuery query)
        {
            // Every query group must pass; the first failing group shows one alert and ends the
            // loop, so at most one alert appears per attempt, and a query with no groups passes.
            foreach (var queryGroup in query.QueryGroups.ToList())
            {
                if(!DoesQueryGroupContainValidQueryLineForTransitDate(queryGroup.QueryLines.ToList()))
                {
                    AleryQueryDoesNotContainTransitDate();
                    return false;
                }
            }

            return true;
        }

        private void AleryQueryDoesNotContainTransitDate()
        {
            m_MessageBoxService.Alert(Resources.GenerateCtGuaranteeReportPresenterQueryDoesNotContainTransitDateCaption,
                    Resources.GenerateCtGuaranteeReportPresenterQueryDoesNotContainTransitDateMessage,
                    Resources.GenerateCtGuaranteeReportPresenterQueryDoesNotContainTransitDateInstruction);
        }

        private static bool DoesQueryGroupContainValidQueryLineForTransitDate(IList<IQueryLine> queryLines)
        {
            // Only the first line whose field is TransitDate is checked; later TransitDate lines
            // in the same group are ignored.
            var transitDateQueryLine = queryLines.FirstOrDefault(x => x.QueryField == TransitDateQueryFieldName);

            if (transitDateQueryLine == null)
            {
                return false;
            }

            // A TransitDate line with operator NotProvided is accepted only as the group's first
            // line: for lines [Status, TransitDate/NotProvided] the group fails, while
            // [TransitDate/NotProvided, Status] passes this test.
            if(transitDateQueryLine.LineOperator == QueryOperator.NotProvided && queryLines[0] != transitDateQueryLine)
            {
                return false;
            }

            // Any null match argument fails the group; a line with no match arguments at all
            // passes.
            foreach(var matchedArgument in transitDateQueryLine.MatchArguments.ToList())
            {
                if(matchedArgument == null)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Closes the dialog without generating anything.
        /// </summary>
        private void CancelCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        public void SetupPresenter()
        {
            // Loads the criteria definition identified by this query path into the host before its
            // view is used.
            m_QueryHostPresenter.SetupPresenter("query:\\\\ctGuaranteeReportCriteria");

            // Blanks the host view's title; the dialog's own title bar already shows the report
            // title.
            m_QueryHostPresenter.HostView.Title = "";

            // Places the host's control in the view's criteria panel; the view casts it to a
            // WinForms Control.
            View.SetSearchCriteriaControl(m_QueryHostPresenter.HostView);
            
        }
    }
}
