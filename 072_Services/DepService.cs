/*
 * Serves the DEP header operations over WCF. Each call gets its own instance, maps request DTOs to
 * domain entities and data records through the mapper extensions, and reads or writes through the
 * DEP data provider. Creating a header fills its audit fields, a default state and a reference,
 * and validates it before anything is stored. Deleting unlinks the header from its job through the
 * job service before removing it. The read operations return a response whose record is null when
 * nothing is found.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DepService.Models;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DepService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.DepService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DepService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.DepService
{
    /// <summary>
    /// PerCall gives every operation a new instance, so the fields below, including the cached job
    /// client, last for one operation only.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    [WorkerThreadPoolBehavior]
    public class DepService : IDepService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IDepDataProvider m_DepDataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IJobServiceClient m_JobServiceClient;

        /// <summary>
        /// Creates the job client on first access and reuses it for the rest of this instance; in
        /// this class only the delete path uses it.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        public DepService(IDomainEntitiesProvider domainEntitiesProvider, IDepDataProvider depDataProvider, ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DepDataProvider = depDataProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// The order matters: audit fields, state and reference are filled before
        /// ValidateDepHeader, so validation sees the filled values. Validation runs before the data
        /// provider is called, so a header that fails it is never stored.
        /// </summary>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = false)]
        public CreateDepHeaderResponse CreateDepHeader(CreateDepHeaderRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Create DepHeader"));
            var newDepHeader = request.DepHeader.ToDomain(m_DomainEntitiesProvider);
            newDepHeader.CreatedOn = DateTime.Now;
            newDepHeader.CreatedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
            // The modified fields copy the created ones, so a new header shows the same time and
            // user for both.
            newDepHeader.ModifiedOn = newDepHeader.CreatedOn;
            newDepHeader.ModifiedBy = newDepHeader.CreatedBy;
            // Only a null state is replaced; a state sent by the caller is kept.
            if (newDepHeader.DepState == null)
            {
                newDepHeader.DepState = m_LookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IDepStateLookup>("Description = '{0}'", new object[] { "Created" });
            }

            // A null or empty reference gets a generated one; any other value, even whitespace, is
            // kept.
            if (string.IsNullOrEmpty(newDepHeader.MovementReference))
            {
                newDepHeader.MovementReference = CreateUniqueReference();
            }

            ValidateDepHeader(newDepHeader);

            var depHeaderData = m_DepDataProvider.CreateDepHeader(newDepHeader.ToData());

            // When the provider gives back no record, the operation returns null itself, not a
            // response holding a null header as the read operations do.
            if (depHeaderData == null)
            {
                return null;
            }

            Logger.Debug(x => x.Message("DepHeader created with DepHeaderId: [{0}]", depHeaderData.DepHeaderId));

            return new CreateDepHeaderResponse
                   {
                       CreatedDepHeader = depHeaderData.ToDto(m_DepDataProvider, m_DomainEntitiesProvider, m_LookupService)
                   };
        }

        /// <summary>
        /// Builds 25 characters, each drawn from the 36 digits and upper-case letters, which gives
        /// 36^25 possible references. For example, rand.Next(36) returning 10 appends "A", and
        /// returning 3 appends "3".
        /// </summary>
        private static string CreateUniqueReference()
        {
            var stringBuilder = new System.Text.StringBuilder();
            // Seeding from the hash of a new Guid gives each call its own seed instead of the
            // tick-count seed that parameterless Random uses, so two calls close together do not
            // repeat a reference.
            var rand = new Random(Guid.NewGuid().GetHashCode());

            for (int i = 0; i < 25; i++)
            {
                stringBuilder.Append("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring(rand.Next(36), 1));
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Runs inside a transaction scope. The job unlink comes first, and any exception from it
        /// is rethrown, so the delete is not attempted when unlinking fails.
        /// </summary>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteDepHeaderResponse DeleteDepHeader(DeleteDepHeaderRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Delete DepHeader for DepHeaderId [{0}]", request.DepHeaderIdentifier.EntityId));

            UnlinkDepHeaderFromJob(request);

            m_DepDataProvider.DeleteDepHeader(request.DepHeaderIdentifier.EntityId);

            return new DeleteDepHeaderResponse();
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDepHeaderResponse GetDepHeader(GetDepHeaderRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get Dep header DepHeaderId: [{0}]", request.DepHeaderIdentifier.EntityId));

            // An unknown id gives a response whose DepHeaderRecord is null, not a fault.
            var depHeaderData = m_DepDataProvider.GetDepHeader(request.DepHeaderIdentifier.EntityId);

            return new GetDepHeaderResponse
            {
                DepHeaderRecord = depHeaderData != null
                                      ? depHeaderData.ToDto(m_DepDataProvider, m_DomainEntitiesProvider, m_LookupService)
                                      : null
            };
        }

        [SequoiaPerformanceCounters]
        public GetResponseToDepArrivalResponse GetResponseToDepArrival(GetResponseToDepArrivalRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get Dep Response were Ducr: [{0}] and Ducr Pt No.[{1}]", request.DelcarationUcr, request.DeclarationUcrPartNumber));

            // The lookup is by declaration UCR and part number; when nothing matches, the response
            // carries a null DepResponse.
            var depResponseData = m_DepDataProvider.GetResponseToDepArrival(request.DelcarationUcr, request.DeclarationUcrPartNumber);

            return new GetResponseToDepArrivalResponse
                   {
                       DepResponse = depResponseData != null
                                         ? depResponseData.ToDto(m_DepDataProvider, m_DomainEntitiesProvider, m_LookupService)
                                         : null
                   };
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDepHeaderLinkedToDeclarationResponse GetDepHeaderLinkedToDeclaration(GetDepHeaderLinkedToDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get Dep header with DeclarationId: [{0}]", request.DeclarationIdentifier.EntityId));

            // Finds the header through the id of its linked declaration, not through its own id;
            // when nothing matches, DepHeader is null.
            var depHeaderData = m_DepDataProvider.GetDepHeaderByDeclarationId(request.DeclarationIdentifier.EntityId);

            return new GetDepHeaderLinkedToDeclarationResponse()
            {
                DepHeader = depHeaderData != null
                                      ? depHeaderData.ToDto(m_DepDataProvider, m_DomainEntitiesProvider, m_LookupService)
                                      : null
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateDepStatusResponse UpdateDepStatus(UpdateDepStatusRequest request)
        {
            // The identifier DTO is mapped to a domain identifier, and its Id is what the provider
            // updates; the new state is passed on unchanged from the request's DepStatus.
            var depHeaderIdentifier = request.DepHeaderIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Processing request to Update DEP Status on DEP Header with ID: [{0}], to status: [{1}]", depHeaderIdentifier.Id, request.DepStatus)));

            m_DepDataProvider.UpdateDepState(depHeaderIdentifier.Id, request.DepStatus);

            return new UpdateDepStatusResponse();
        }

        /// <summary>
        /// Builds a domain identifier from the request's entity id and asks the job service to
        /// unlink it. The catch logs at debug level and rethrows, so DeleteDepHeader and its
        /// transaction see the failure.
        /// </summary>
        private void UnlinkDepHeaderFromJob(DeleteDepHeaderRequest request)
        {
            var headerIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Dep.IDepHeader>(request.DepHeaderIdentifier.EntityId);

            try
            {
                Logger.Debug(x => x.Message("Processing request to unlink DEP Header with ID matching: [{0}], from Job", headerIdentifier.Id));

                JobServiceClient.UnlinkDepHeaderFromJob(headerIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Unexpected error occurred when Un-Linking a DEP Header from Job").Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Reads the caller's credential from the current operation's headers. When none is found,
        /// it logs that and returns null.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential =  context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }

            return credential;
        }

        /// <summary>
        /// Checks the header for a commit, up to Error level. ToArray runs the validation once, so
        /// the empty test and the loop see the same errors. Any error becomes a
        /// DepHeaderInvalidFault that lists every message and is thrown to the client as a typed
        /// FaultException.
        /// </summary>
        private void ValidateDepHeader(CYRETIX.Sequoia.Common.Domain.Entities.Dep.IDepHeader depHeader)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            var validationErrors = depHeader.Validate(validationContext).ToArray();
            if (!validationErrors.Any())
            {
                return;
            }

            var faultContent = new DepHeaderInvalidFault();

            foreach (var validationError in validationErrors)
            {
                faultContent.ValidationErrors.Add(validationError.ErrorMessage);
            }

            throw new FaultException<DepHeaderInvalidFault>(faultContent, new FaultReason("DepHeader failed validation"));
        }
    }
}
