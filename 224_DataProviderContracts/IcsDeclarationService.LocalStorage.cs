/*
 * Saves ICS declarations to Helios and then to the local store, reads locally stored declaration
 * summaries by LRN or MRN, and fetches a raw XML message from Helios. SaveIcsDeclaration runs a
 * fixed sequence: validate, stamp user and status, send to Helios, write a message log, and only
 * if Helios reported no errors, upsert locally and publish a job update. Both local reads go
 * through MapResultToDto, which adds a status description from the lookup service to the stored
 * status code.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.IcsDeclarationService.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
    public partial class IcsDeclarationService : IIcsDeclarationService
    {
        /// <summary>
        /// A missing declaration or LRN throws InvalidOperationException before any mapping or
        /// remote call.
        /// </summary>
        public SaveIcsDeclarationResponse SaveIcsDeclaration(SaveIcsDeclarationRequest request)
        {
            if (request.IcsDeclaration == null || string.IsNullOrEmpty(request.IcsDeclaration.LocalReferenceNumber))
            {
                Logger.Error(x => x.Message("Request to Save ICS declaration is missing vital information, nothing to do."));

                throw new InvalidOperationException("Request to Save ICS declaration is missing vital information");
            }

            Logger.Debug(x => x.Message("Received request to Save ICS declaration matching Local Reference Number: [{0}]", request.IcsDeclaration.LocalReferenceNumber));

            var declarationToSave = IcsDeclarationDtoMapper.ToDomain(request.IcsDeclaration, m_DomainEntitiesProvider);

            // Validation runs before any remote call. A failure throws a validation
            // FaultException, so nothing is sent to Helios or stored.
            ValidateDeclaration(declarationToSave);

            // The modification stamp is applied only when the operation context yields a
            // credential; otherwise the mapped values stay. The user lookup result is used without
            // a null check. ModifiedOn uses local time while StatusDateTimeUtc uses UTC.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            if (credential != null)
            {
                var userInformation = UserService.GetUserInformationById(credential.UserId);

                declarationToSave.ModifiedBy = userInformation.FullName;
                declarationToSave.ModifiedOn = DateTime.Now;
                declarationToSave.ModifiedByUserId = credential.UserId;
            }

            // The status is always forced to Updated, whatever status the request carried.
            declarationToSave.DeclarationStatus = IcsDeclarationStatus.Updated;
            declarationToSave.StatusDateTimeUtc = DateTime.UtcNow;

            // The data-model copy is made here, after stamping, but it is stored only after Helios
            // accepts the save.
            var icsDeclaration = declarationToSave.ToData();

            Logger.Debug(x => x.Message("Invoking Helios to save ICS declaration for declaration with LRN: [{0}]", declarationToSave.LocalReferenceNumber));

            var result = HeliosGatewayServiceClient.SaveIcsDeclaration(declarationToSave);

            // Failure means a non-null, non-empty error collection. Example: a null result gives
            // failed = false, a null payload in the message log, and the local upsert still runs.
            var failed = result?.Errors != null && result.Errors.Any();

            var status = failed ? "Failure" : "Declaration Updated";

            // The message log is written for both outcomes, before any fault is thrown.
            CreateMessageLog(result?.Result?.SerializedPayload, "ics\\update", "Helios", status, "IIcsDeclaration", declarationToSave.Id);

            if (failed)
            {
                throw new FaultException<IcsDeclarationValidationFault>(new IcsDeclarationValidationFault { ValidationErrors = result?.Errors }, "Failed to save ICS declaration in Helios");
            }

            Logger.Debug(x => x.Message("Invoking data provider to upsert ICS declaration declaration with LRN: [{0}]", declarationToSave.LocalReferenceNumber));

            // The returned tuple is turned into an entity identifier twice: once for the job
            // update and once for the response.
            var tupleResult = m_DataProvider.UpsertIcsDeclaration(icsDeclaration);

            var declarationEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IIcsDeclaration>(tupleResult);
            // The credential is read again from the operation context and may be null.
            PublishJobUpdateMessage(declarationEntityIdentifier, GetCredentialFromOperationContext(OperationContext.Current));

            return new SaveIcsDeclarationResponse
            {
                ModifiedBy = declarationToSave.ModifiedBy,
                ModifiedOn = declarationToSave.ModifiedOn,
                CreatedBy = declarationToSave.CreatedBy,
                CreatedOn = declarationToSave.CreatedOn,
                IcsDeclarationEntityIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IIcsDeclaration>(tupleResult))
            };
        }

        /// <summary>
        /// When no record matches the LRN, the response's IcsDeclarationDto is left null.
        /// </summary>
        public GetLocallyStoredIcsDeclarationResponse GetLocallyStoredIcsDeclaration(GetLocallyStoredIcsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to GetLocallyStoredIcsDeclaration for IcsDeclaration with LRN: {0} ", request.LocalReferenceNumber));

            var result = m_DataProvider.GetIcsDeclaration(request.LocalReferenceNumber);

            if (result == null)
            {
                Logger.Debug(x => x.Message("No matching ICS2 declaration was found with LRN: [{0}]", request.LocalReferenceNumber));

                return new GetLocallyStoredIcsDeclarationResponse();
            }

            var icsDeclarationDto = MapResultToDto(result);

            return new GetLocallyStoredIcsDeclarationResponse
            {
                IcsDeclarationDto = icsDeclarationDto
            };
        }

        public GetLocallyStoredIcsDeclarationByMrnResponse GetLocallyStoredIcsDeclarationByMrn(GetLocallyStoredIcsDeclarationByMrnRequest request)
        {
            Logger.Debug(x => x.Message("Received request to GetLocallyStoredIcsDeclarationByMrn for IcsDeclaration with MRN: {0} ", request.MovementReferenceNumber));

            var result = m_DataProvider.GetLocallyStoredIcsDeclarationByMrn(request.MovementReferenceNumber);

            if (result == null)
            {
                Logger.Debug(x => x.Message("No matching ICS2 declaration was found with MRN: [{0}]", request.MovementReferenceNumber));

                return new GetLocallyStoredIcsDeclarationByMrnResponse();
            }

            var icsDeclarationDto = MapResultToDto(result);

            return new GetLocallyStoredIcsDeclarationByMrnResponse
            {
                IcsDeclarationDto = icsDeclarationDto
            };
        }

        public GetRawIcsMessageResponse GetRawIcsMessage(GetRawIcsMessageRequest request)
        {
            Logger.Debug(x => x.Message("About to invoke HeliosGatewayServiceClient to GetRawIcsMessage"));
            // The message id is passed before the LRN, and the XML is returned unchanged.
            var xmlMessage = HeliosGatewayServiceClient.GetIcsXmlMessage(request.MessageId, request.LocalReferenceNumber);

            return new GetRawIcsMessageResponse
            {
                XmlMessage = xmlMessage
            };
        }

        #region Methods

        /// <summary>
        /// Builds a partial DTO holding only header fields and the consignment's transport document
        /// reference. The status is looked up with the filter "Code = &lt;StatusCode&gt;", so
        /// status 5 gives "Code = 5". The lookup result is dereferenced without a null check.
        /// </summary>
        private IcsDeclarationDto MapResultToDto(IIcsDeclarationData result)
        {
            var statusDetails = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>($"Code = {result.StatusCode}");

            var icsDeclarationDto = new IcsDeclarationDto
            {
                IcsDeclarationId = result.IcsDeclarationId,
                StatusDateTimeUtc = result.StatusDateTime,
                LocalReferenceNumber = result.LocalReferenceNumber,
                MovementReferenceNumber = result.MovementReferenceNumber,
                UniqueConsignmentReference = result.ReferenceUcr,
                DeclarationStatus = result.StatusCode,
                DeclarationStatusDescription = statusDetails.Description,
                ModifiedByUserId = result.ModifiedByUserId,
                Consignment = new IcsDeclarationConsignmentDto
                {
                    TransportDocumentReferenceNumber = result.TransportDocumentReferenceNumber
                }
            };

            return icsDeclarationDto;
        }

        /// <summary>
        /// Runs commit-type validation up to Error level. Any result at all becomes a fault that
        /// carries only the error messages.
        /// </summary>
        private void ValidateDeclaration(IIcsDeclaration icsDeclaration)
        {
            Logger.Debug(x => x.Message("About to validate ICS declaration with LRN: [{0}]", icsDeclaration.LocalReferenceNumber));

            var validationErrors = icsDeclaration
                .Validate(new ValidationContext
                {
                    ValidationLevel = ValidationLevel.Error,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                    ValidationType = ValidationType.Commit
                })
                .ToList();

            if (validationErrors.Any())
            {
                Logger.Debug(x => x.Message("Validation errors occurred"));

                throw new FaultException<IcsDeclarationValidationFault>(new IcsDeclarationValidationFault
                {
                    ValidationErrors = validationErrors.Select(x => x.ErrorMessage).ToList()
                }, "ICS declaration failed validation");
            }
        }

        #endregion Methods
    }
}
