/*
 * Shared helpers of the job service: building and queuing job report requests, commit validation
 * of a job header, fault and credential handling, the job-updated broadcast, identifier and DTO
 * conversions, and the two GetJob operations. GeneratePrintJobReport is the main path. It resolves
 * the calling user from the WCF operation context, gathers report data and, when printing, a role
 * that matches the job's direction. It then fills IReportReferenceData and hands it to
 * SerialiseAndSendReferenceData, which binary-serialises it and posts it to the report engine
 * queue named in settings. A missing user, a missing role and queue failures are logged rather
 * than reported to the caller.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobService.JobReport;
using CYRETIX.Sequoia.JobService.JobServiceImpl;
using CYRETIX.Sequoia.JobService.Model;
using CYRETIX.Sequoia.JobService.Proxies;
using CYRETIX.Sequoia.JobService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns without queuing anything when the user cannot be found, or when printing is
        /// requested and no matching role exists; in both cases only an error is logged. With
        /// suppressPrint true the role step is skipped, so UserRole becomes empty and
        /// PrintClientName becomes ".".
        /// </summary>
        private void GeneratePrintJobReport(CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto jobHeaderIdentifierDto, bool suppressPrint, bool suppressDocumentStoreEventPublication)
        {
            IEntityIdentifier jobHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(jobHeaderIdentifierDto, m_DomainEntitiesProvider);

            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            Logger.Debug(ctx => ctx.Message("Retrieving the logged on user ID: [{0}]", credential.UserId));

            var userInfo = this.UserServiceClient.GetUserInformationById(credential.UserId);

            if (userInfo == null)
            {
                Logger.Error(ctx => ctx.Message("Unable to retrieve user ID"));
                return;
            }

            var jobReportData = m_JobReportProvider.ProvideJobReportData(jobHeaderIdentifier);
            IUserRoleInformation userRoleInformation = null;

            if (suppressPrint == false)
            {
                Logger.Debug(ctx => ctx.Message("About to retrieve role information for user: [{0}]", userInfo.UserName));
                // The job type from the report data decides which role keys count, so the report
                // data must be fetched before this call.
                userRoleInformation = GetUserRoleInformation(userInfo, jobReportData.JobType);

                if (userRoleInformation == null)
                {
                    Logger.Error(ctx => ctx.Message("Unable to retrieve role"));
                    return;
                }
            }

            var referenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();

            referenceData.Author = userInfo.UserName;

            //It is not valid to have empty, zero-length strings in the database.
            referenceData.UserRole = userRoleInformation?.RoleName ?? string.Empty;

            //Better to use an actual display printer name where available so a print error message can contain useful information
            referenceData.PrintClientName = userRoleInformation?.PrintClientName ?? ".";
            // The report data travels as JSON text inside the reference data.
            referenceData.ReportDataSource = m_JsonSerializer.JsonSerialize(jobReportData);
            referenceData.ReportName = "JobReport";
            referenceData.SuppressPrint = suppressPrint;
            referenceData.SiteId = userInfo.SiteId;
            referenceData.SuppressDocumentStoreEventPublication = suppressDocumentStoreEventPublication;

            SerialiseAndSendReferenceData(referenceData);
        }

        /// <summary>
        /// Picks the first role whose RoleTypeKey matches the job's direction, ignoring case: EA or
        /// EO for the three outwards types, IA or IO for the three inwards ones. Any other job
        /// type, or a user with null RoleInformation, gives null. For example, an InwardsCds job
        /// for a user with roles EA then io returns the io role.
        /// </summary>
        private IUserRoleInformation GetUserRoleInformation(IUserInformation userInfo, ReportJobType jobType)
        {
            IUserRoleInformation userRoleInformation = null;

            if (jobType == ReportJobType.OutwardsAduc || jobType == ReportJobType.OutwardsCds || jobType == ReportJobType.OutwardsSafetyAndSecurity)
            {
                userRoleInformation = userInfo.RoleInformation?.FirstOrDefault(x => x.RoleTypeKey.Equals("EA", StringComparison.InvariantCultureIgnoreCase)
                                                                               || x.RoleTypeKey.Equals("EO", StringComparison.InvariantCultureIgnoreCase));
            }

            if (jobType == ReportJobType.InwardsAduc || jobType == ReportJobType.InwardsCds || jobType == ReportJobType.InwardsSafetyAndSecurity)
            {
                userRoleInformation = userInfo.RoleInformation?.FirstOrDefault(x => x.RoleTypeKey.Equals("IA", StringComparison.InvariantCultureIgnoreCase)
                                                                               || x.RoleTypeKey.Equals("IO", StringComparison.InvariantCultureIgnoreCase));
            }

            return userRoleInformation;
        }


        private static void SerialiseAndSendReferenceData(IReportReferenceData referenceData)
        {
            // Serialisation runs outside the try, so an exception there reaches the caller, while
            // everything from the queue name onwards is caught below.
            var serialisedReferenceData = Utilities.BinarySerializeObject(ReportReferenceDataDtoMapper.ToDto(referenceData));
            try
            {
                var queueName = Settings.Default.ReportEngineQueueName;

                if (string.IsNullOrEmpty(queueName))
                {
                    // Thrown only to reach the catch below, which logs it; the caller sees no
                    // error.
                    throw new InvalidOperationException("No queue name defined");
                }
                Logger.Debug("About to create posting queue");
                var queue = MessageQueueWrapper<byte[]>.CreatePostingQueue(queueName);
                Logger.Debug("About to send serialised rerefernce data in message queue");
                Logger.Debug(ctx => ctx.Message(string.Format("Total size of serialized object is {0}", serialisedReferenceData.Length)));
                queue.Send(serialisedReferenceData);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and the method returns normally, so the
                // caller cannot tell a failed send from a sent one.
                Logger.Error(ctx => ctx.Message("An unexpected error occurred {0}", ex.Message));
            }
        }


        /// <summary>
        /// Runs commit-type validation up to the Error level and throws InvalidOperationException
        /// if any error is found. Two errors "a" and "b" give the message "Job is not valid", then
        /// a new line and " - a", then a new line and " - b". The same text is logged at Info level
        /// before the throw.
        /// </summary>
        private static void ValidateJob(IJobHeader jobHeader)
        {
            IValidationContext context = new ValidationContext
                                             {
                                                 ValidationLevel = ValidationLevel.Error,
                                                 ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                                 ValidationType = ValidationType.Commit
                                             };

            // ToArray makes Validate run once, since the result is both tested and enumerated.
            var validationErrors = jobHeader.Validate(context).ToArray();

            if (validationErrors.Any())
            {
                // build string builder
                var builder = new StringBuilder("Job is not valid");
                foreach (var validationError in validationErrors)
                {
                    builder.Append(Environment.NewLine);
                    builder.AppendFormat(" - {0}", validationError.ErrorMessage);
                }

                Logger.Info(ctx => ctx.Message(builder.ToString()));

                throw new InvalidOperationException(builder.ToString());
            }
        }

        /// <summary>
        /// The fresh reference id appears both in the logged error, which carries the full
        /// exception, and in the fault text sent to the client, which carries only the method name.
        /// A client report can therefore be matched to its log entry.
        /// </summary>
        private FaultException GetFaultException(string methodName, Exception exception)
        {
            Guid referenceId = Guid.NewGuid();

            Logger.Error(_ => _.Message("Error while executing [{0}]. Reference id:[{1}]", methodName, referenceId).Exception(exception));

            return
                new FaultException(
                    string.Format(
                        "Error while performing [{0}]. Check the server error log for details or enable diagnostics. Reference id:[{1}]",
                        methodName, referenceId));
        }

        /// <summary>
        /// Returns whatever the context yields, including null. A missing credential is only logged
        /// at debug level, so callers receive null and must cope with it.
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

        private void PublishJobUpdatedEvent(IJobHeader jobHeader)
        {
            // Only the job's identifier, not the job itself, is binary-serialised and published on
            // the "multicast" channel under "jobUpdated".
            byte[] message = Utilities.BinarySerializeObject(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobHeader));

            m_PublisherServiceProxy.PublishMessage("multicast", "jobUpdated", message);
        }

        /// <summary>
        /// Performs the external job reference dto to domain.
        /// </summary>
        /// <param name="externalJobReference">The external job reference dto.</param>
        /// <returns>The external job reference domain entity.</returns>
        private IExternalJobReference ConvertExternalJobReference(JobExternalReferenceDto externalJobReference)
        {
            var domainEntity = JobExternalReferenceDtoMapper.ToDomain(externalJobReference, m_DomainEntitiesProvider);
            return domainEntity;
        }

        private CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto MakeGbDeclarationIdentifierDto(System.Guid x)
        {
            return EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(x));
        }


        private CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto MakeSafetyAndSecurityIdentifierDto(Guid safetyAndSecurityDeclarationId)
        {
            return EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(safetyAndSecurityDeclarationId));
        }

        private IEntityIdentifier ToDomainEntityIdentifier(CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto x)
        {
            return EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
        }

        private IEntityIdentifier MakeSafetyAndSecurityIdentifier(System.Guid safetyAndSecurityDeclarationId)
        {
            return m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(safetyAndSecurityDeclarationId);
        }

        /// <summary>
        /// By the IsCds flag, a CDS row yields an ICdsDeclaration identifier and any other row an
        /// IGbDeclaration identifier.
        /// </summary>
        private IEntityIdentifier MakeDeclarationIdentifier(IFrontierTypeAssociatedToJobData jobData)
        {
            return jobData.IsCds ? m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(jobData.DeclarationId)
                                 : m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(jobData.DeclarationId);
        }

        private UnassignedChiefDeclarationDto ToUnassignedChiefDeclarationDto(IUnassignedChiefDeclarationData x)
        {
            // The data row is mapped to its domain form before being turned into the wire DTO.
            var result = x.ToDomain(m_DomainEntitiesProvider);
            return UnassignedChiefDeclarationDtoMapper.ToDto(result);
        }

        public GetJobResponse GetJob(GetJobRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to fetch JobHeader with ID [{0}]", request.Id)));
            
            // A new GetJobsImpl is built for each call. This operation looks the header up by Id,
            // while GetJobByReference below uses the overload taking the reference string.
            return new GetJobResponse
                       {
                           JobHeader = new GetJobsImpl(DataProvider, m_ServiceClientFactory).GetJob(request.Id)
                       };
        }

        public GetJobByReferenceResponse GetJobByReference(GetJobByReferenceRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to fetch JobHeader with reference [{0}]", request.Reference)));
            
            return new GetJobByReferenceResponse
                       {
                           JobHeader = new GetJobsImpl(DataProvider, m_ServiceClientFactory).GetJob(request.Reference)
                       };
        }
    }
}
