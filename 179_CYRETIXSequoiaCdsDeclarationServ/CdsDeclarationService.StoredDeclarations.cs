/*
 * Answers three lookup requests for customs declarations. The first asks the Helios gateway client
 * for a declaration by local reference number and receives JSON. It deserializes that JSON into a
 * wrapper with an export slot and an import slot. It then maps whichever slot is filled through
 * m_HeliosMapper to a Sequoia domain object, and through CdsDeclarationDtoMapper to a DTO. The
 * other two read a safety and security declaration from m_DataProvider, one by local reference
 * number and one by movement reference number, and copy its summary fields into the same response
 * type.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.HeliosMapper;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        public GetCdsDeclarationInLastKnownAcceptedStateResponse GetCdsDeclarationInLastKnownAcceptedState(GetCdsDeclarationInLastKnownAcceptedStateRequest request)
        {
            // A null request or an empty LRN returns null, not an empty response, so callers of
            // this method must handle both a null result and a response whose CdsDeclaration is
            // unset.
            if (request == null || string.IsNullOrEmpty(request.LocalReferenceNumber))
            {
                Logger.Debug(x => x.Message("Received request to get CDS declaration in it is last known accepted state, but Local Reference Number is not provided in the Request. Nothing todo. "));
                return null;
            }

            GetCdsDeclarationInLastKnownAcceptedStateResponse response = new GetCdsDeclarationInLastKnownAcceptedStateResponse();

            Logger.Debug(x => x.Message("Received request to get CDS declaration with Local Reference Number: [{0}] in it is last known accepted state.", request.LocalReferenceNumber));

            try
            {
                Logger.Debug(x => x.Message("Calling on Helios Gateway service client get CDS declaration by LRN: [{0}].", request.LocalReferenceNumber));

                string heliosCdsDeclarations = HeliosGatewayServiceClient.GetCdsDeclarationByLrn(request.LocalReferenceNumber);

                // A null or empty payload from the gateway is logged as a failed call and returns
                // the empty response, with CdsDeclaration left unset; no exception is raised here.
                if (string.IsNullOrEmpty(heliosCdsDeclarations))
                {
                    Logger.Debug((x => x.Message("Failed to communicate with Helios to get CDS declaration by LRN matching Local Reference Number: [{0}]", request.LocalReferenceNumber)));
                    return response;
                }

                // Local zone handling makes Json.NET convert deserialized date values to the
                // server's local time, so timestamps in the mapped declaration come out in local
                // time.
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                };
                HeliosCdsDeclarationsWrapper cdsDeclarations = JsonConvert.DeserializeObject<HeliosCdsDeclarationsWrapper>(heliosCdsDeclarations, jsonSerializerSettings);

                // Either slot may be absent in the wrapper; only when the wrapper itself is null
                // or both slots are null is the lookup treated as finding nothing.
                if (cdsDeclarations == null || (cdsDeclarations.ExportDeclaration == null && cdsDeclarations.ImportDeclaration == null))
                {
                    Logger.Debug(x => x.Message("No declaration found in Helios to match Local Reference Number: [{0}]", request.LocalReferenceNumber));
                    return response;
                }

                Logger.Debug((x => x.Message("Invoking {0} to map Helios CDS declaration to Sequoia domain object for CDS declaration where LRN: [{1}].", typeof(CdsDeclarationFromHeliosMapper), request.LocalReferenceNumber)));

                // Export takes precedence: if the payload carries both an export and an import
                // declaration, only the export one is mapped, and the import one is used only when
                // export is null.
                response.CdsDeclaration = cdsDeclarations.ExportDeclaration == null
                    ? CdsDeclarationDtoMapper.ToDto(m_HeliosMapper.MapToSequoiaCdsDeclaration(cdsDeclarations.ImportDeclaration))
                    : CdsDeclarationDtoMapper.ToDto(m_HeliosMapper.MapToSequoiaCdsDeclaration(cdsDeclarations.ExportDeclaration));
            }

            catch (Exception ex)
            {
                // Failures from the gateway call, deserialization or either mapper are logged with
                // the LRN and rethrown unchanged, so the caller sees the original exception; the
                // empty-result paths above return before reaching here.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to get CDS declaration in last known accepted state with Local Reference Number: [{0}]", request.LocalReferenceNumber).Exception(ex));
                throw;
            }

            return response;
        }

        /// <summary>
        /// Unlike the Helios lookup, this method makes no null or empty check on the request before
        /// passing the LRN to the data provider.
        /// </summary>
        public GetLocallyStoredSafetyAndSecurityDeclarationResponse GetLocallyStoredSafetyAndSecurityDeclaration(GetLocallyStoredSafetyAndSecurityDeclarationRequest request)
        {
            Logger.Debug((x => x.Message("Processing request to get locally stored safety and security declaration for LRN: [{0}]", request.LocalReferenceNumber)));

            ISafetyAndSecurityDeclarationData cdsDeclaration = m_DataProvider.GetSafetyAndSecurityDeclaration(request.LocalReferenceNumber);

            // A missing record yields a response with every field at its default rather than null,
            // so callers detect "not found" from the unset fields.
            if (cdsDeclaration == null)
            {
                Logger.Debug((x => x.Message("No safety and security declaration was found locally for LRN: [{0}]", request.LocalReferenceNumber)));
                return new GetLocallyStoredSafetyAndSecurityDeclarationResponse();
            }

            // Only the summary fields of the stored record are copied; any other data on
            // ISafetyAndSecurityDeclarationData is not carried into the response.
            return new GetLocallyStoredSafetyAndSecurityDeclarationResponse
            {
                Id = cdsDeclaration.SafetyAndSecurityDeclarationId,
                LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber,
                MovementReferenceNumber = cdsDeclaration.MovementReferenceNumber,
                ConsigneeName = cdsDeclaration.ConsigneeName,
                ConsignorName = cdsDeclaration.ConsignorName,
                TraderReference = cdsDeclaration.TraderReference,
                StatusCode = cdsDeclaration.StatusCode,
                StatusDateTime = cdsDeclaration.StatusDateTime,
            };
        }

        /// <summary>
        /// Mirrors the LRN lookup but is keyed by movement reference number, and returns the same
        /// response type so results from either key can be handled alike.
        /// </summary>
        public GetLocallyStoredSafetyAndSecurityDeclarationResponse GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumber(GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumberRequest request)
        {
            Logger.Debug((x => x.Message("Processing request to get locally stored safety and security declaration for MRN: [{0}]", request.MovementReferenceNumber)));

            ISafetyAndSecurityDeclarationData cdsDeclaration = m_DataProvider.GetSafetyAndSecurityDeclarationByMovementReferenceNumber(request.MovementReferenceNumber);

            if (cdsDeclaration == null)
            {
                Logger.Debug((x => x.Message("No safety and security declaration was found locally for MRN: [{0}]", request.MovementReferenceNumber)));
                // As in the LRN lookup, not finding a record gives an all-default response instead
                // of null.
                return new GetLocallyStoredSafetyAndSecurityDeclarationResponse();
            }

            return new GetLocallyStoredSafetyAndSecurityDeclarationResponse
            {
                Id = cdsDeclaration.SafetyAndSecurityDeclarationId,
                LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber,
                MovementReferenceNumber = cdsDeclaration.MovementReferenceNumber,
                ConsigneeName = cdsDeclaration.ConsigneeName,
                ConsignorName = cdsDeclaration.ConsignorName,
                TraderReference = cdsDeclaration.TraderReference,
                StatusCode = cdsDeclaration.StatusCode,
                StatusDateTime = cdsDeclaration.StatusDateTime,
            };
        }
    }
}
