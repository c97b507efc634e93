/*
 * Turns a Sequoia query into a Helios query and asks the Helios gateway to generate a CT guarantee
 * report. It then matches the returned status against the stored report record. If the report is
 * not complete, the record is created when it is missing, and the requesting user is added under a
 * new conversation id. If the report is complete, the stored record and its file are checked, and
 * a forced regeneration is requested when either is unusable. Unless the final status is Complete,
 * the requesting user gets a toast notification. The caller's credential is read from
 * OperationContext.Current, so calls must run inside a WCF operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;

namespace CYRETIX.Sequoia.CtcService.CtGuaranteeReport
{
    internal class GenerateCtGuaranteeReportImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IHeliosGatewayServiceClient m_HeliosGatewayServiceClient;
        private readonly IUserServiceClient m_UserServiceClient;
        private readonly ICtcDataProvider m_DataProvider;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public GenerateCtGuaranteeReportImpl(
            IHeliosGatewayServiceClient heliosGatewayServiceClient,
            IUserServiceClient userServiceClient,
            ICtcDataProvider dataProvider,
            IFileSystemFactory fileSystemFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_HeliosGatewayServiceClient = heliosGatewayServiceClient;
            m_UserServiceClient = userServiceClient;
            m_DataProvider = dataProvider;
            m_FileSystemFactory = fileSystemFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Returns the result once the stored state has been reconciled. When it is Complete, the
        /// result carries ReportGeneratedAt instead of a new conversation id. A gateway validation
        /// failure, or a user who is already waiting, surfaces as a FaultException.
        /// </summary>
        public SequoiaCtGuaranteeReportResult GenerateCtGuaranteeReport(ISequoiaQuery sequoiaQuery, bool forceGenerate)
        {
            var heliosQuery = sequoiaQuery.ToHeliosQuery();

            var sequoiaCtGuarenteeResult = InvokeHeliosGatewayToGenerateCtGuaranteeReport(heliosQuery, forceGenerate);

            // This step can replace the gateway result entirely with a forced regeneration, so the
            // status check below must use the returned value.
            sequoiaCtGuarenteeResult = HandleCtGuaranteeReport(sequoiaCtGuarenteeResult, heliosQuery);

            if (sequoiaCtGuarenteeResult.ReportStatus != ReportStatusCode.Complete)
            {
                // The toast's cancel link and ConversationId come from the reconciled result, so
                // this has to run after HandleCtGuaranteeReport.
                ProcessToastNotification(sequoiaCtGuarenteeResult);
            }

            return sequoiaCtGuarenteeResult;
        }

        private SequoiaCtGuaranteeReportResult HandleCtGuaranteeReport(SequoiaCtGuaranteeReportResult sequoiaCtGuarenteeResult, HeliosQuery heliosQuery)
        {
            if (sequoiaCtGuarenteeResult.ReportStatus != ReportStatusCode.Complete)
            {
                Logger.Debug(x => x.Message("Invoking data provider to upsert CtcCtGuaranteeReport with ReportId[{0}] Status [Processing]", sequoiaCtGuarenteeResult.ReportId));

                return HandleProcessingCtGuaranteeReport(sequoiaCtGuarenteeResult);
            }

            Logger.Debug(x => x.Message("Invoking data provider to fetch CtcCtGuaranteeReportData with ReportId[{0}]", sequoiaCtGuarenteeResult.ReportId));

            return HandleCompletedCtGuaranteeReport(sequoiaCtGuarenteeResult, heliosQuery);
        }

        /// <summary>
        /// If no stored record exists for the ReportId, an empty record is saved first. Either way
        /// the caller is registered against the record, and the result's ConversationId is set to
        /// the new waiting-user entry.
        /// </summary>
        private SequoiaCtGuaranteeReportResult HandleProcessingCtGuaranteeReport(SequoiaCtGuaranteeReportResult generateSequoiaCtGuarenteeResult)
        {
            var ctcCtGuaranteeReportData = m_DataProvider.GetCtGuaranteeReport(generateSequoiaCtGuarenteeResult.ReportId);

            if (ctcCtGuaranteeReportData == null)
            {
                generateSequoiaCtGuarenteeResult.ConversationId = SaveCtGuaranteeReportAndReportUsers(new CtcCtGuaranteeReportData { ReportId = generateSequoiaCtGuarenteeResult.ReportId });
                
                return generateSequoiaCtGuarenteeResult;
            }

            generateSequoiaCtGuarenteeResult.ConversationId = AddReportUserToReport(ctcCtGuaranteeReportData.CtcCtGuaranteeReportId);

            return generateSequoiaCtGuarenteeResult;
        }

        /// <summary>
        /// Three cases lead to a new forced generation or a status downgrade. These are a missing
        /// or over-retried record, a record with no location, and a location whose file is absent.
        /// Only a record with an existing file keeps the Complete status.
        /// </summary>
        private SequoiaCtGuaranteeReportResult HandleCompletedCtGuaranteeReport(SequoiaCtGuaranteeReportResult currentGenerateResult, HeliosQuery heliosQuery)
        {
            var ctcCtGuaranteeReportData = m_DataProvider.GetCtGuaranteeReport(currentGenerateResult.ReportId);

            // A record with 60 or more ProcessAttempts is treated like a missing one, and a new
            // record is saved for the new ReportId.
            if (ctcCtGuaranteeReportData == null || ctcCtGuaranteeReportData.ProcessAttempts >= 60)
            {
                Logger.Warn(x => x.Message("Helios notified that the report was complete, but the Sequoia report data {0}. Invoking Helios to force regenerate report", ctcCtGuaranteeReportData == null ? "was not found in Sequoia" : "exceeded the maximum retry attempts"));

                var result = InvokeHeliosGatewayToGenerateCtGuaranteeReport(heliosQuery, true);

                // The status here is whatever Helios returned for the forced request, unlike the
                // missing-file branch below, which sets Processing explicitly.
                result.ConversationId = SaveCtGuaranteeReportAndReportUsers(new CtcCtGuaranteeReportData { ReportId = result.ReportId });
                
                return result;
            }

            // Helios reports the report as complete, but no location has been stored yet. The user
            // is registered to wait, and the status is downgraded so the caller sends a toast.
            if (string.IsNullOrEmpty(ctcCtGuaranteeReportData.ReportLocation))
            {
                Logger.Warn(x => x.Message("Helios notified that the report is already complete"));

                currentGenerateResult.ConversationId = AddReportUserToReport(ctcCtGuaranteeReportData.CtcCtGuaranteeReportId);

                // Because the status is no longer Complete, GenerateCtGuaranteeReport sends the
                // queued or created toast.
                currentGenerateResult.ReportStatus = ReportStatusCode.Processing;

                return currentGenerateResult;
            }

            if (!m_FileSystemFactory.GetFileWrapper(ctcCtGuaranteeReportData.ReportLocation).Exists)
            {
                Logger.Warn(x => x.Message("Helios notified that report was complete, but the csv file could not be located on disk. Invoking Helios to regenerate report"));

                var result = InvokeHeliosGatewayToGenerateCtGuaranteeReport(heliosQuery, true);

                result.ConversationId = SaveCtGuaranteeReportAndReportUsers(new CtcCtGuaranteeReportData { ReportId = result.ReportId});

                result.ReportStatus = ReportStatusCode.Processing;

                return result;
            }

            // Only this path sets ReportGeneratedAt, taken from when Helios reported completion.
            currentGenerateResult.ReportGeneratedAt = ctcCtGuaranteeReportData.HeliosNotifiedComplete;

            return currentGenerateResult;
        }

        /// <summary>
        /// Any validation error from the gateway stops processing with a fault carrying all the
        /// errors. Otherwise, queue position, report id and status are copied into a new Sequoia
        /// result.
        /// </summary>
        private SequoiaCtGuaranteeReportResult InvokeHeliosGatewayToGenerateCtGuaranteeReport(HeliosQuery heliosQuery, bool forceGenerate)
        {
            var heliosResult = m_HeliosGatewayServiceClient.GenerateCtGuarenteeReport(heliosQuery, forceGenerate);

            if (heliosResult.Errors.Any())
            {
                Logger.Debug(x => x.Message("The following Helios Validation errors occurred when requesting CtGuaranteeReport: {0}{1}", Environment.NewLine, (string.Join(Environment.NewLine, heliosResult.Errors))));

                throw new FaultException<CtGuaranteeReportValidationFault>(new CtGuaranteeReportValidationFault { ValidationErrors = heliosResult.Errors });
            }

            var sequoiaCtGuaranteeReportResult = heliosResult.Result;

            return new SequoiaCtGuaranteeReportResult
            {
                QueuePosition = sequoiaCtGuaranteeReportResult.QueuePosition,
                ReportId = sequoiaCtGuaranteeReportResult.ReportId,
                ReportStatus = sequoiaCtGuaranteeReportResult.ReportStatusCode
            };
        }

        /// <summary>
        /// Upserts the report record and then registers the current user against the returned id.
        /// The returned value is the user's conversation id, not the report id.
        /// </summary>
        private Guid SaveCtGuaranteeReportAndReportUsers(ICtcCtGuaranteeReportData ctGuaranteeReportData)
        {
            var ctcCtGuaranteeReportId = m_DataProvider.UpsertCtcCtGuaranteeReport(ctGuaranteeReportData);

            return AddReportUserToReport(ctcCtGuaranteeReportId);
        }

        /// <summary>
        /// Each user may wait on a report only once. A second request from the same user raises a
        /// fault instead of creating a duplicate entry.
        /// </summary>
        private Guid AddReportUserToReport(Guid ctcCtGuaranteeReportId)
        {
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            var ctGuaranteeReportUsers = m_DataProvider.GetCtGuaranteeReportUsers(ctcCtGuaranteeReportId);

            // SingleOrDefault throws InvalidOperationException if more than one entry for this
            // user already exists.
            if (ctGuaranteeReportUsers.SingleOrDefault(x => x.UserId == credential.UserId) != null)
            {
                Logger.Debug(x => x.Message("User: [{0}] is already waiting for report with ID: [{1}] to be generated", credential.UserId, ctcCtGuaranteeReportId));

                throw new FaultException<CtGuaranteeReportUserAlreadyWaitingForReportFault>(new CtGuaranteeReportUserAlreadyWaitingForReportFault(), "Requesting user is already waiting for this report to finish");
            }

            var ctGuaranteeReportUser = new CtcCtGuaranteeReportUserData
            {
                ConversationId = GuidComb.NewComb(),
                CtcCtGuaranteeReportId = ctcCtGuaranteeReportId,
                UserId = credential.UserId
            };

            m_DataProvider.CreateCtcCtGuaranteeReportUser(ctGuaranteeReportUser);

            return ctGuaranteeReportUser.ConversationId;
        }

        private void ProcessToastNotification(SequoiaCtGuaranteeReportResult sequoiaCtGuaranteeReportResult)
        {
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            Logger.Debug(x => x.Message("Invoking toast notification with ReportId[{0}] ConversationId[{1}] User[{2}]", sequoiaCtGuaranteeReportResult.ReportId, sequoiaCtGuaranteeReportResult.ConversationId, credential.UserId));

            // A queue position that is non-zero chooses the queued text. A null or zero position
            // chooses the created text. For example, a position of 3 gives "Report is currently
            // queued", while null gives "Report is being created".
            var toastMessage = string.Format((sequoiaCtGuaranteeReportResult.QueuePosition.GetValueOrDefault() != 0) ? "{0:dd/MM/yyyy HH:mm} - Report is currently queued. To cancel click here." : "{0:dd/MM/yyyy HH:mm} - Report is being created, this may take some time. To cancel click here.", DateTime.Now);

            var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();

            toastNotification.ConversationId = sequoiaCtGuaranteeReportResult.ConversationId;
            toastNotification.Message = toastMessage;
            // The cancel link carries the Helios ReportId, so a cancel request from the toast can
            // identify the report.
            toastNotification.ProcessUri = string.Format("toast://Ctc/CtGuaranteeReport/Cancel?ReportId={0}", sequoiaCtGuaranteeReportResult.ReportId);
            toastNotification.NotDismissable = true;
            toastNotification.Title = "CT Guarantee Report";
            toastNotification.ShouldPopup = true;
            toastNotification.ShouldExpandToastRack = true;

            var userEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(credential.UserId);

            // The notification goes only to the requesting user.
            m_UserServiceClient.ProcessNotification(toastNotification, new List<IEntityIdentifier> { userEntityIdentifier });
        }

        /// <summary>
        /// Only logs when no credential is found in the request headers, and then returns null.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);

            if (credential == null)
            {
                Logger.Debug("No Credentials found in the request headers.");
            }

            return credential;
        }
    }
}
