/*
 * Fetches ICS declarations, search pages and error notifications from the Helios gateway client,
 * and overlays locally stored account and user ids onto a declaration returned by Helios.
 * InvokeHeliosGatewayToGetIcsDeclaration and GetLocallyStoredDataForIcsDeclaration both look up by
 * local reference number (LRN). MapFromDeclarationData then copies the local ids onto the Helios
 * object and hands the house-level buyer and seller ids to MapIcsDeclarationFromItemData.
 * GetIcsFindPage converts a query into a Helios query and projects one page of results into DTOs.
 * GetIcsDeclarationErrors resolves a notification by LRN and message id and turns its functional
 * errors into error DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.IcsDeclarationService.Properties;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Error.Dto;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
    public partial class IcsDeclarationService : IIcsDeclarationService
    {
        /// <summary>
        /// Returns the declaration held in the gateway result for the request's LRN, or null when
        /// nothing usable comes back, so callers must handle a null declaration.
        /// </summary>
        private IIcsDeclaration InvokeHeliosGatewayToGetIcsDeclaration(GetIcsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("About to invoke HeliosGatewayServiceClient to GetIcsDeclaration"));
            var heliosResult = HeliosGatewayServiceClient.GetIcsDeclaration(request.LocalReferenceNumber);

            // The null-conditional covers two cases: a null gateway response, and a response whose
            // Result is null.
            if (heliosResult?.Result == null)
            {
                Logger.Debug(x => x.Message("No Declaration on GetIcsDeclarationResult after invoking HeliosGatewayServiceClient to GetIcsDeclaration."));
                return null;
            }
            return heliosResult.Result;
        }


        /// <summary>
        /// Reads the locally stored record by the declaration's LRN and returns whatever the data
        /// provider gives back. The icsDeclaration argument must be non-null because its LRN is
        /// read for both the log and the lookup.
        /// </summary>
        private IIcsDeclarationData GetLocallyStoredDataForIcsDeclaration(IIcsDeclaration icsDeclaration)
        {
            Logger.Debug(x => x.Message("Invoking data provider to get safety and security declaration for LRN: [{0}]", icsDeclaration.LocalReferenceNumber));
            var localIcsDeclarationData = m_DataProvider.GetIcsDeclaration(icsDeclaration.LocalReferenceNumber);

            return localIcsDeclarationData;
        }

        /// <summary>
        /// Overwrites the declaration's Id and ModifiedByUserId with the local values. Each party's
        /// AssociatedAccountId is set only when the matching local id has a value, so a null local
        /// id leaves the Helios value in place. Inside a non-null consignment, Consignor, Consignee
        /// and Carrier are dereferenced whenever their local id has a value, so those parties must
        /// be present in that case.
        /// </summary>
        private static void MapFromDeclarationData(IIcsDeclaration icsDeclaration, IIcsDeclarationData localIcsDeclarationData)
        {
            icsDeclaration.Id = localIcsDeclarationData.IcsDeclarationId;


            if (icsDeclaration.Consignment != null)
            {
                if (localIcsDeclarationData.ConsignorId.HasValue)
                {
                    icsDeclaration.Consignment.Consignor.AssociatedAccountId = localIcsDeclarationData.ConsignorId.Value;
                }

                if (localIcsDeclarationData.ConsigneeId.HasValue)
                {
                    icsDeclaration.Consignment.Consignee.AssociatedAccountId = localIcsDeclarationData.ConsigneeId.Value;
                }

                if (localIcsDeclarationData.CarrierId.HasValue)
                {
                    icsDeclaration.Consignment.Carrier.AssociatedAccountId = localIcsDeclarationData.CarrierId.Value;
                }
            }
            if (icsDeclaration.Declarant != null)
            {
                if (localIcsDeclarationData.DeclarantId.HasValue)
                {
                    icsDeclaration.Declarant.AssociatedAccountId = localIcsDeclarationData.DeclarantId.Value;
                }
            }

            if (icsDeclaration.Representative != null)
            {
                if (localIcsDeclarationData.RepresentativeId.HasValue)
                {
                    icsDeclaration.Representative.AssociatedAccountId = localIcsDeclarationData.RepresentativeId.Value;
                }
            }

            // Unlike the party ids, the modifying user id is copied with no has-value check.
            icsDeclaration.ModifiedByUserId = localIcsDeclarationData.ModifiedByUserId;

            // House-level mapping runs last. It reads Consignment without the null check used
            // above, so a consignment must be present whenever the local record lists houses.
            MapIcsDeclarationFromItemData(icsDeclaration, localIcsDeclarationData);

        }

        /// <summary>
        /// Matches each local house to the first Helios house consignment with the same
        /// HouseNumber. Local houses with no match are skipped. Example: local houses H1 and H3
        /// against Helios houses H1 and H2 update only H1.
        /// </summary>
        private static void MapIcsDeclarationFromItemData(IIcsDeclaration icsDeclaration, IIcsDeclarationData localIcsDeclarationData)
        {

            foreach (var localHouseData in localIcsDeclarationData.Houses)
            {
                var houseConsignment = icsDeclaration.Consignment.HouseConsignments.FirstOrDefault(x => x.HouseNumber == localHouseData.HouseNumber);

                if (houseConsignment != null)
                {
                    // The cast to Guid is reached only after the null check passes, and the same
                    // holds for the seller id below.
                    if (localHouseData.BuyerId != null)
                    {
                        houseConsignment.GoodsShipment.Buyer.AssociatedAccountId = (Guid)localHouseData.BuyerId;
                    }
                    if (localHouseData.SellerId != null)
                    {
                        houseConsignment.GoodsShipment.Seller.AssociatedAccountId = (Guid)localHouseData.SellerId;
                    }
                }
            }
        }


        // UpdateLocalIcsDeclaration: built from IcsDeclarationService.ReportsAndSearch.cs


        public GetIcsFindPageResponse GetIcsFindPage(GetIcsFindPageRequest request)
        {
            // A configured page size of zero returns an empty response before any gateway call;
            // the problem is logged, not thrown.
            var pageSize = Settings.Default.FindIcsPageSize;

            if (pageSize == 0)
            {
                Logger.Error(x => x.Message("Unable to call Helios Gateway service FindIcsPage, Pagesize not specified"));
                return new GetIcsFindPageResponse();
            }

            try
            {
                // The query goes from DTO to domain to Helios query inside the try, so a failed
                // conversion is also logged and rethrown.
                var heliosQueryDto = request.Query.ToDomain().ToHeliosQuery();

                var heliosResult = HeliosGatewayServiceClient.FindIcsPage(heliosQueryDto, request.NextPageToken, pageSize);

                // Only a null response produces an empty page. Past this point, Result and its
                // PagedResults are read directly.
                if (heliosResult == null)
                {
                    Logger.Debug(x => x.Message("Empty Response received from Helios Gateway service FindIcsPage"));
                    return new GetIcsFindPageResponse();
                }

                // Each paged result is projected the same way as in MapToFindResultDto, with the
                // status code resolved through GetStatusFromLookup.
                var icsResults = heliosResult.Result.PagedResults.Select(pagedResult => new IcsFindResultDto()
                {
                    MovementReferenceNumber = pagedResult.MovementReferenceNumber,
                    LocalReferenceNumber = pagedResult.LocalReferenceNumber,
                    ReferenceUcr = pagedResult.ReferenceUcr,
                    Status = GetStatusFromLookup(pagedResult.StatusCode),
                    StatusDate = pagedResult.StatusDateTimeUtc,
                    CreatedBy = pagedResult.CreatedBy,
                    CreatedOn = pagedResult.CreatedOnUtc,
                    ModifiedBy = pagedResult.ModifiedBy,
                    ModifiedOn = pagedResult.ModifiedOnUtc
                }).ToList();

                // Helios returns the page token as a string. Null or empty maps to a null Guid?;
                // otherwise Guid.Parse runs, and it throws FormatException on non-GUID text, which
                // the catch below logs and rethrows.
                var result = new GetIcsFindPageResponse()
                {
                    FindResults = icsResults,
                    TotalNumberOfRecords = heliosResult.Result.TotalNumberOfRecords,
                    NextPageToken = string.IsNullOrEmpty(heliosResult.Result.NextPageToken) ? (Guid?)null : Guid.Parse(heliosResult.Result.NextPageToken),
                    IsLastPage = heliosResult.Result.IsLastPage
                };

                return result;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking GetIcsFindPage on the HeliosGatewayServiceClient. See error logs").Exception(e));
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }


        /// <summary>
        /// A missing LRN or an empty MessageId returns a response with Errors unset. Otherwise
        /// Errors may be null (no notification or no functional errors), an empty list (other
        /// message types), or the mapped errors.
        /// </summary>
        public GetIcsDeclarationErrorResponse GetIcsDeclarationErrors(GetIcsDeclarationErrorRequest request)
        {
            try
            {
                if (string.IsNullOrEmpty(request.LocalReferenceNumber) || request.MessageId == Guid.Empty)
                {
                    Logger.Warn(x => x.Message("No Message details provided to get Ics Declaration errors"));
                    return new GetIcsDeclarationErrorResponse();
                }

                Logger.Debug(x => x.Message("Received request to Get Ics Declaration error messages for LRN: [{0}] and message ID: [{1}]", request.LocalReferenceNumber, request.MessageId));

                var errorMessages = BuildIcsErrorMessages(request.LocalReferenceNumber, request.MessageId);

                return new GetIcsDeclarationErrorResponse()
                {
                    Errors = errorMessages
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while fetching Ics Declaration Error messages. See error logs").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Returns null when Helios has no matching notification, an empty list when the message
        /// type is neither of the two codes below, and otherwise the result of the overload, which
        /// may itself be null.
        /// </summary>
        private List<IcsDeclarationErrorDto> BuildIcsErrorMessages(string localReferenceNumber, Guid messageId)
        {
            //Build response
            var declarationNotification = HeliosGatewayServiceClient.GetIcsDeclarationNotification(localReferenceNumber, messageId);

            if (declarationNotification == null)
            {
                Logger.Info(x => x.Message("No Ics declaration notification was found in Helios matching LRN: [{0}] Message ID: [{1}]",
                    localReferenceNumber, messageId));
                return null;
            }
            var errorMessages = new List<IcsDeclarationErrorDto>();

            // Errors are extracted only for these two message type codes.
            if (declarationNotification.MessageType == "IE3N99"
                || declarationNotification.MessageType == "IE3N01")
            {
                errorMessages = BuildIcsErrorMessages(declarationNotification.ErrorResponse);
            }
            return errorMessages;
        }

        /// <summary>
        /// Turns each functional error into one DTO. The formatted text becomes the message and the
        /// raw Description is the only additional-information entry. Returns null when the response
        /// or its FunctionalErrors is missing.
        /// </summary>
        private List<IcsDeclarationErrorDto> BuildIcsErrorMessages(IIcsUnifiedErrorResponse errorMessages)
        {
            if (errorMessages == null)
            {
                return null;
            }
            var functionalErrors = errorMessages.FunctionalErrors;
            if (functionalErrors == null)
            {
                return null;
            }
            return functionalErrors.Select(x => new IcsDeclarationErrorDto()
            {
                ErrorMessage = x.FriendlyFormattedError,
                AdditionalInformation = new List<string>()
                                                              {
                                                                  x.Description
                                                              }
            }).ToList();
        }
    }
}
