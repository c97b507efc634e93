/*
 * Handles DEP arrival helpers and the NCTS declaration operations on the shared service base. The
 * NCTS entry points mostly follow one path: build a SequoiaApiResponse, reject send and create
 * when IsNctsPhase4Disabled returns true, validate the XML string against a named schema,
 * deserialize it, call the NCTS service client from the resolved IServiceClientFactory, and turn
 * results or faults into ReturnValue or Errors on the response. The DEP helpers map a deserialized
 * arrival payload into a new IDepHeader and split a six-character goods location into badge and
 * location codes. They also create the header through the DEP service and link it to the job that
 * owns its declaration.
 */
namespace CYRETIX.Sequoia.Api.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Api.Common.Domain;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
    using CYRETIX.Sequoia.Common.AopPatterns;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.DepService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
    using CYRETIX.Sequoia.Server.Client.NctsService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.Service.Common;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;

    using FensaFen.Persistence;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// Abstract class that implements generic functionality common to all Api Services
    /// </summary>
    public abstract partial class SequoiaApiServiceBase : BaseService, IPolicyRetriever
    {
        /// <summary>
        /// Links a DEP header to the job already linked to its declaration. When the declaration
        /// has no job, nothing is linked and no error is raised, so callers cannot tell that
        /// outcome apart from a successful link.
        /// </summary>
        private void LinkDepHeaderToJob(
            IDomainEntitiesProvider domainEntitiesProvider,
            IEntityLinkingServiceClient entityLinkingServiceClient,
            IEntityIdentifier depHeaderIdentifer,
            IEntityIdentifier declarationEntityIdentifier)
        {
            // The declaration identifier is rebuilt as an IGbDeclaration identifier from its Id,
            // so the job lookup is always made against that entity type, whatever type the
            // incoming identifier carries.
            var jobHeaderIdentifier =
                entityLinkingServiceClient.GetJobHeaderIdentifierLinkedToDeclaration(this.GetEntityIdentifier<IGbDeclaration>(domainEntitiesProvider, declarationEntityIdentifier.Id));

            // A declaration with no linked job is a normal case here, not a failure.
            if (jobHeaderIdentifier == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("About to link job matching ID: [{0}] to declaration matching ID: [{1}]", depHeaderIdentifer.Id, declarationEntityIdentifier.Id));

            // The linking service receives the DEP header, the job and the declaration together in
            // one call.
            entityLinkingServiceClient.LinkDepHeaderToJob(
                depHeaderIdentifer,
                jobHeaderIdentifier,
                declarationEntityIdentifier);
        }

        /// <summary>
        /// Thin wrapper over MakeEntityIdentifier, so identifiers for any ISequoiaEntity type are
        /// built the same way in this class.
        /// </summary>
        private IEntityIdentifier GetEntityIdentifier<T>(IDomainEntitiesProvider domainEntitiesProvider, Guid id) where T : ISequoiaEntity
        {
            return domainEntitiesProvider.MakeEntityIdentifier<T>(id);
        }

        /// <summary>
        /// Resolves the export message processing client from the container on each call and hands
        /// it the identifier. Nothing is returned, so failures surface only as exceptions from the
        /// client.
        /// </summary>
        private void SendDepArrival(IEntityIdentifier identifier)
        {
            var client = InjectionContainer.Resolve<IExportMessageProcessingServiceClient>();

            client.SendDepArrival(identifier);
        }

        /// <summary>
        /// Passes the header straight to the DEP service and returns the service's result, not the
        /// instance passed in.
        /// </summary>
        private IDepHeader CreateDepHeader(
            IDepServiceClient depServiceClient,
            IDepHeader depHeaderToCreate)
        {
            return depServiceClient.CreateDepHeader(depHeaderToCreate);
        }

        /// <summary>
        /// Builds a log label from the UCR and, when present, its part number. UCR "A" with part
        /// "2" gives "A/2", while a null or empty part number gives just "A".
        /// </summary>
        private String FormatLogOutput(declarationGbIdentityType identityType)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.Append(identityType.declarationUcr);

            if (string.IsNullOrEmpty(identityType.declarationUcrPartNumber))
            {
                return stringBuilder.ToString();
            }

            stringBuilder.Append("/");

            stringBuilder.Append(identityType.declarationUcrPartNumber);

            return stringBuilder.ToString();
        }

        private IDepHeader MapDeSerializedXmlPayloadToDepHeader(
            arriveExportGbDeclaration arriveExportGbDeclaration,
            IDomainEntitiesProvider domainEntitiesProvider,
            IBadgeLookup depBadgeCode)
        {
            // A fresh entity from the provider. Only the four fields below are set, and nothing is
            // saved here.
            var depHeader = domainEntitiesProvider.CreateSequoiaEntity<IDepHeader>();

            depHeader.ArrivalDateTime = arriveExportGbDeclaration.dateOfArrival;
            depHeader.Badge = depBadgeCode;
            depHeader.DeclarationUcr = arriveExportGbDeclaration.declarationIdentity.declarationUcr;
            depHeader.DeclarationUcrPartNumber = arriveExportGbDeclaration.declarationIdentity.declarationUcrPartNumber;

            return depHeader;
        }

        /// <summary>
        /// Takes the last three characters of a six-character goods location, so "ABCDEF" gives
        /// "DEF"; any other length gives null. The argument must not be null, since Length is read
        /// first.
        /// </summary>
        private String GetDepUnLocationCodeFromGoodsLocation(String goodsLocation)
        {
            return goodsLocation.Length != 6 ? null : goodsLocation.Substring(3, 3);
        }

        /// <summary>
        /// Counterpart of the method above that takes the first three characters: "ABCDEF" gives
        /// "ABC", and any length other than six gives null.
        /// </summary>
        private String GetDepBadgeCodeFromGoodsLocation(String goodsLocation)
        {
            return goodsLocation.Length != 6 ? null : goodsLocation.Substring(0, 3);
        }

        /// <summary>
        /// The send ncts declaration method.
        /// </summary>
        /// <param name="request">SendRequest Object</param>
        /// <returns>A SequoiaApiResponse object containing a return string with the value 'True' if the sending of the NCTS declaration was successful 
        /// or a list of Errors that occured if the sending of the NCTS declaration failed to complete</returns>
        public SequoiaApiResponse SendNctsDeclaration(SendRequest request)
        {
            // LogCaller runs before any check, so rejected calls are logged too.
            LogCaller();

            var response = new SequoiaApiResponse();

            // The phase check comes first, so a disabled phase rejects the call before the XML is
            // validated.
            if (IsNctsPhase4Disabled())
            {
                Logger.Debug(x => x.Message("This LRN matches a 'pre-phase 5' declaration. NCTS Phase 5 declarations are now in effect. The NCTS system does not support creation of the original NCTS declarations."));
                var errorResponse = new ErrorResponse("This LRN matches a 'pre-phase 5' declaration. NCTS Phase 5 declarations are now in effect. The NCTS system does not support creation of the original NCTS declarations.");
                response.Errors.Add(errorResponse);
                return response;
            }

            // ValidateXmlInput adds its own errors to the response, so on failure the response is
            // returned as it stands.
            if (!ValidateXmlInput(request.Content, "NctsDeclarationIdentifier.xsd", response))
            {
                Logger.Debug(x => x.Message("Failed to validate XML"));
                return response;
            }

            var deserializer = InjectionContainer.Resolve<IXmlSerialization>();
            // Only the local reference number (LRN) inside the deserialized identifier is used
            // below.
            var nctsDeclarationIdentifier = deserializer.DeserializeFromXml<nctsDeclarationIdentifier>(request.Content);

            var serviceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            var nctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            var nctsDeclaration = nctsServiceClient.GetDeclaration(nctsDeclarationIdentifier.nctsDeclarationIdentity.localReferenceNumber);

            // The lookup result is judged by its Items collection. An empty one is reported as not
            // found, quoting the LRN from the request.
            if (nctsDeclaration.Items.Count == 0)
            {
                Logger.Debug(x => x.Message("Unable to find NCTS declaration with LRN: [{0}]", nctsDeclaration.Id));
                var errorResponse = new ErrorResponse(string.Format(" Unable to send NCTS declaration LRN: [{0}] could not be found", nctsDeclarationIdentifier.nctsDeclarationIdentity.localReferenceNumber));
                response.Errors.Add(errorResponse);
                return response;
            }

            var userService = serviceClientFactory.GetServiceClient<IUserServiceClient>();
            // User details are fetched for the declaration's creator, not the caller. If the
            // factory returns no user client, null user information is passed on to the send.
            var userInformation = userService?.GetUserInformationById(nctsDeclaration.CreatedBy);

            var identifier = InjectionContainer.Resolve<IDomainEntitiesProvider>().MakeEntityIdentifier<INctsDeclaration>(nctsDeclaration.Id);
            var messageClient = serviceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>();

            // The declaration is sent through the NCTS message processing client by entity
            // identifier, with the creator's details attached.
            messageClient.SendNctsDeclaration(identifier, userInformation);

            // "True" is the only success value; failures are reported through Errors instead.
            response.ReturnValue = "True";

            return response;
        }

        /// <summary>
        /// Creates an NCTS declaration after successful mapping of Xml data input to an NCTS declaration
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// A sequoia api response object
        /// </returns>
        public SequoiaApiResponse CreateNctsDeclaration(CreateRequest request)
        {
            LogCaller();

            var domainEntitiesProvider = InjectionContainer.Resolve<IDomainEntitiesProvider>();
            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            // The credential carries the caller from the operation context, so impersonation is
            // not applied to NCTS creation. It is set on the service client before any check, even
            // when the request is later rejected.
            var credential = domainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = GetUserIdFromOperationContext(persistenceControllerProvider);

            var serviceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            var nctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            nctsServiceClient.Credential = credential;

            var response = new SequoiaApiResponse();

            // This is the same phase check as in SendNctsDeclaration, made here after the service
            // client has been prepared.
            if (IsNctsPhase4Disabled())
            {
                Logger.Debug(x => x.Message("NCTS Phase 5 declarations are now in effect. The NCTS system does not support creation of the original NCTS declarations."));
                var errorResponse = new ErrorResponse("NCTS Phase 5 declarations are now in effect. The NCTS system does not support creation of the original NCTS declarations.");
                response.Errors.Add(errorResponse);
                return response;
            }

            var content = request.Content;

            // Null or empty content is rejected with a single error before schema validation.
            if (string.IsNullOrEmpty(content))
            {
                this.GenerateSingleErrorResponse(
                    response,
                   "Invalid Xml Input",
                   "Xml input to create ncts declaration is invalid");

                return response;
            }

            try
            {
                if (!ValidateXmlInput(content, "NctsDeclaration.xsd", response))
                {
                    return response;
                }

                // A null result from GetApiNctsDeclaration ends the request, and the response is
                // returned as it stands.
                var apiNctsDeclaration = GetApiNctsDeclaration(content, response);

                if (apiNctsDeclaration == null)
                {
                    return response;
                }

                var serviceDomainNctsDeclaration = GetMappedNctsDeclaration(
                    apiNctsDeclaration,
                    domainEntitiesProvider,
                    response);

                // Stops when mapping yields no declaration, or a declaration with no movement,
                // because the create call reads the movement's local reference number.
                if (serviceDomainNctsDeclaration?.NctsMovement == null)
                {
                    return response;
                }

                // The inner try handles the two expected failure kinds of the create step. Any
                // other exception falls to the outer catch.
                try
                {
                    TransactionallyCreateNctsEntities(serviceDomainNctsDeclaration, nctsServiceClient, response);
                }
                catch (NullReferenceException)
                {
                    // A NullReferenceException from the create step ends the request with the
                    // response as it stands, and no error is added here.
                    return response;
                }
                catch (System.ServiceModel.FaultException<DeclarationValidationFault> faultException)
                {
                    // Each validation error in the fault becomes its own ErrorResponse, so two
                    // validation errors produce two entries. Execution then reaches the normal
                    // return below.
                    foreach (var validationError in faultException.Detail.ValidationErrors)
                    {
                        var errorResponse = new ErrorResponse(string.Format("Failed to create NCTS declaration for the following reason: [{0}]", validationError));

                        response.Errors.Add(errorResponse);
                    }
                }

                return response;
            }
            catch (Exception exception)
            {
                // Any other exception, including one from validation or mapping, becomes a single
                // error carrying the exception message instead of propagating to the caller.
                this.GenerateSingleErrorResponse(response, "Create Ncts Gb Declaration Error", exception.Message);

                return response;
            }
        }

        /// <summary>
        /// Marked Transactional. The body only creates the declaration and records the outcome on
        /// the response.
        /// </summary>
        [Transactional]
        private void TransactionallyCreateNctsEntities(
            INctsDeclaration serviceDomainNctsDeclaration,
            INctsServiceClient nctsServiceClient,
            SequoiaApiResponse response)
        {
            // A null result and an empty Guid id are treated alike, and both lead to the error
            // below.
            var id = nctsServiceClient.CreateDeclaration(serviceDomainNctsDeclaration, serviceDomainNctsDeclaration.NctsMovement.LocalReferenceNumber)?.Id ?? Guid.Empty;

            if (id == Guid.Empty)
            {
                var errorResponse = new ErrorResponse("Failed to create NCTS movement.");

                response.Errors.Add(errorResponse);

                return;
            }

            // On success the caller receives the new declaration's id as a string.
            response.ReturnValue = id.ToString();
        }

        /// <summary>
        /// Gets the status of an NCTS Declaration
        /// </summary>
        /// <param name="request">GetSpecificRecordRequest</param>
        /// <returns>A SequoiaApiResponse Object</returns>
        public SequoiaApiResponse GetNctsDeclarationStatus(GetSpecificRecordRequest request)
        {
            LogCaller();

            var response = new SequoiaApiResponse();

            // Here NaturalKey carries the identifier XML, validated against the same schema that
            // SendNctsDeclaration uses.
            if (
                !this.ValidateXmlInput(
                    request.NaturalKey,
                    "NctsDeclarationIdentifier.xsd",
                    response))
            {
                Logger.Debug(x => x.Message("Failed to validate XML"));
                return response;
            }

            var deserializer = InjectionContainer.Resolve<IXmlSerialization>();
            var nctsDeclarationIdentifier = deserializer.DeserializeFromXml<nctsDeclarationIdentifier>(request.NaturalKey);
            var serviceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            var nctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            // A new XmlSerialization instance serializes the reply, separate from the
            // container-resolved deserializer above.
            var serviceAdapter = new XmlSerialization();

            try
            {
                var declarationStatus = nctsServiceClient.GetDeclarationStatus(nctsDeclarationIdentifier.nctsDeclarationIdentity.localReferenceNumber);
                // Copies the three status fields into the API NctsStatus type, which is then
                // serialized to XML as ReturnValue.
                var nctsDeclarationStatus = new NctsStatus
                {
                    localReferenceNumber = declarationStatus.LocalReferenceNumber,
                    movementReferenceNumber = declarationStatus.MovementReferenceNumber,
                    status = declarationStatus.DeclarationStatus
                };

                response.ReturnValue = serviceAdapter.SerializeObjectToXml(nctsDeclarationStatus);
            }
            catch (System.ServiceModel.FaultException<Service.Contracts.NctsService.ServiceContracts.NctsDeclarationNotFoundFault>)
            {
                var reason = $"LRN matching: [{nctsDeclarationIdentifier.nctsDeclarationIdentity.localReferenceNumber}] does not exist";
                // Errors is replaced rather than appended to, so the response holds exactly this
                // one entry. The same reason text goes into both Errors and the detail Message.
                response.Errors = new List<ErrorResponse>
                {
                    new ErrorResponse
                    {
                        ErrorMessage = " Unable to find NCTS Declaration",
                        Errors = new List<string> { reason },
                        ErrorDetails = new List<ErrorDetail>()
                        {
                            new ErrorDetail()
                            {
                                Code = 234545,
                                Message = reason
                            }
                        }
                    }
                };
            }

            return response;
        }

        /// <summary>
        /// Gets the status of an NCTS Movement
        /// </summary>
        /// <param name="request">GetSpecificRecordRequest</param>
        /// <returns>A SequoiaApiResponse Object</returns>
        public SequoiaApiResponse GetNctsTransitStatus(GetSpecificRecordRequest request)
        {
            // Unlike the other NCTS operations in this class, this one makes no LogCaller call.
            var response = new SequoiaApiResponse();

            if (
                !this.ValidateXmlInput(
                    request.NaturalKey,
                    "NctsTransitStatus.xsd",
                    response))
            {
                Logger.Debug(x => x.Message("Failed to validate XML"));
                return response;
            }

            var deserializer = InjectionContainer.Resolve<IXmlSerialization>();
            var nctsTransitStatus = deserializer.DeserializeFromXml<nctsTransitStatus>(request.NaturalKey);
            var serviceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            var nctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();

            // Building the reply is left to GenerateResponse, which receives the client, the
            // deserialized request and the response.
            return this.GenerateResponse(nctsServiceClient, nctsTransitStatus, response);
        }
    }
}
