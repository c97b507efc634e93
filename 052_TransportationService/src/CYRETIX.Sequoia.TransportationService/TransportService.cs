using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enumerations.Transportation;
using CYRETIX.Sequoia.Common.Domain.Exceptions;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.VehicleManagement.Mappers;
using CYRETIX.Sequoia.Common.Domain.Http;
using CYRETIX.Sequoia.Common.Domain.AzureFileStorage;
using CYRETIX.Sequoia.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Utils.Documenting;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNumberOfAirWaybillsInStockResponse GetNumberOfAirWaybillsInStock(GetNumberOfAirWaybillsInStockRequest request)
        {
            IAirCarrierLookup airCarrierLookup = AirCarrierLookupDtoMapper.ToDomain(request.AirCarrierLookup, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("About to get number of unused airwaybills in stock for aircarrier", new object[] { airCarrierLookup.Code }));
            var response = new GetNumberOfAirWaybillsInStockResponse();
            lock (m_NextAirWaybillNumberLock)
            {
                response.NumberOfAirWaybillsInStock = m_DataProvider.GetNumberOfAirWaybillsInStock(airCarrierLookup.Id);
            }
            return response;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public AllocateAirWaybillInStockResponse AllocateAirWaybillInStock(AllocateAirWaybillInStockRequest request)
        {
            IAirWaybillInStock airWaybillInStock = null;
            try
            {
                TransportationServiceMockHelper.ConditionallyFailThenBlock("5aa5c4db-5650-47de-84fd-95bf7b763c51");
                var response = new AllocateAirWaybillInStockResponse();
                lock (m_NextAirWaybillNumberLock)
                {
                    response.AirWaybillInStock = m_DataProvider.AllocateAirWaybillFromStock(request.EmployeeIdentifier, request.RequestReason.ToLongIdentifier());
                }
                airWaybillInStock = response.AirWaybillInStock;
                Logger.Debug("AirWaybillInStock '{0}' has been deallocated from stock.",
                             airWaybillInStock.AirWaybillNumber);

                return response;
            }
            catch (MaximumNumberOfAirWaybillPicked)
            {
                Logger.Information("User '{0}' attempted to allocate more than {1} air waybills, which is not permitted.",
                    request.EmployeeIdentifier,
                    m_DataProvider.AirWaybillAllocationLimit);

                throw;
            }
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public DeallocateAirWaybillFromStockResponse DeallocateAirWaybillFromStock(
            DeallocateAirWaybillFromStockRequest request)
        {
            IAirWaybillInStock airWaybillInStock = null;
            try
            {
                bool manuallyEntered = request.AirWaybillInStock.ManuallyEntered;
                airWaybillInStock = request.AirWaybillInStock.ToDomain(m_DomainEntitiesProvider);
                if (manuallyEntered)
                {
                    airWaybillInStock.MarkAsManuallyEntered();
                }
                m_DataProvider.DeallocateAirWaybillFromStock(airWaybillInStock);
                Logger.Debug("AirWaybillInStock '{0}' has been deallocated from stock.",
                             airWaybillInStock.AirWaybillNumber);
                return new DeallocateAirWaybillFromStockResponse();
            }
            catch (InvalidAirWaybillRangeNotReturned)
            {
                Logger.Information(
                    "Returning of air waybill range for '{0}' and employee '{1}' failed, as these air waybills have already been used.",
                    airWaybillInStock != null ? airWaybillInStock.AirWaybillNumber : null,
                    airWaybillInStock != null ? airWaybillInStock.EmployeeIdentifier : null);
                throw;
            }
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAirWaybillTextListResponse GetAirWaybillTextList(GetAirWaybillTextListRequest request)
        {
            var response = new GetAirWaybillTextListResponse();
            {
                IAirWaybillTextFilter airWaybillTextFilter = request.Filter.ToDomain(m_DomainEntitiesProvider);
                response.AirWaybillTextList =
                    m_DataProvider.GetAirWaybillTextList(airWaybillTextFilter).ToDtoList().ToList();
                response.HasMoreRows = airWaybillTextFilter.HasMoreRows;
            }

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAirWaybillTextResponse GetAirWaybillText(GetAirWaybillTextRequest request)
        {
            var airWaybillText =
                m_DataProvider.GetAirWaybillText(request.AirWaybillTextIdentifier.ToLongIdentifier()).ToDto();

            return new GetAirWaybillTextResponse
                       {AirWaybillText = airWaybillText};
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveAirWaybillTextResponse SaveAirWaybillText(SaveAirWaybillTextRequest request)
        {
            IAirWaybillText airWaybillText = request.AirWaybillText.ToDomain(m_DomainEntitiesProvider);

            airWaybillText.Recalculate();

            if (airWaybillText.HasBeenSaved(m_DataProvider))
            {
                Logger.Information("Saving AirWaybillText with identifier '{0}'", airWaybillText.Identifier);
                m_DataProvider.SaveAirWaybillText(airWaybillText);
            }
            else
            {
                Logger.Information("Saving new AirWaybillText");
                airWaybillText.AirWaybillTextIdentifier =
                    m_DataProvider.SaveNewAirWaybillText(airWaybillText).ToDto();
            }

            return new SaveAirWaybillTextResponse
                       {AirWaybillText = airWaybillText.ToDto()};
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteAirWaybillTextResponse DeleteAirWaybillText(DeleteAirWaybillTextRequest request)
        {
            IAirWaybillText airWaybillText = request.AirWaybillText.ToDomain(m_DomainEntitiesProvider);

            airWaybillText.SwitchPreviousDataToCurrent(m_DataProvider);

            m_DataProvider.DeleteAirWaybillText(airWaybillText);

            return new DeleteAirWaybillTextResponse();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCollectionDeliveryNotesResponse GetCollectionDeliveryNotes(
            GetCollectionDeliveryNotesRequest request)
        {
            var response = new GetCollectionDeliveryNotesResponse();
            TransportationServiceMockHelper.ConditionallyFailThenBlock("ff9da2bf-1585-4028-bc49-49a14b531f15");

            Logger.Debug("DeliveryNoteLookupCriteria:\n" +
                         "  - IncludeErrored = {0}\n" +
                         "  - IncludeExcluded = {1}\n",
                         request.DeliveryNoteFetchRequest.IncludeErrored,
                         request.DeliveryNoteFetchRequest.IncludeExcluded);

            IDeliveryNoteFetchRequest domainLookup =
                request.DeliveryNoteFetchRequest.ToDomain(m_DomainEntitiesProvider);

            if (domainLookup.PerformNullChecks())
            {
                IDeliveryNoteFetchResult deliveryNotes = m_DataProvider.FetchCollectionDeliveryNotes(domainLookup);

                response.CollectionDeliveryNotes =
                    deliveryNotes.Result.AsEntityDtoSeq(x => x.DeliveryNote.ToDto()).ToList();
            }

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public PrintCollectionNoteResponse PrintCollectionNote(PrintCollectionNoteRequest request)
        {
            Logger.Debug("Printing Collection Note");
            IDeliveryNote collectionNote = request.CollectionNote.ToDomain(m_DomainEntitiesProvider);
            string strNewCollectionNoteNumber = String.Empty;
            var response = new PrintCollectionNoteResponse();

            if (ReferenceEquals(collectionNote.AirWaybillNumber, null))
                throw new SequoiaGracefulException(ErrorCodes.AirWaybillNumberIsMissingError);
            if (collectionNote.ConsignmentPriceBreakdown == null)
                throw new SequoiaGracefulException(ErrorCodes.ConsignmentPriceBreakdownIsMissingError);

            try
            {
                strNewCollectionNoteNumber = collectionNote.AirCarrierPrefix + "-" +
                                             (Int32.Parse(
                                                 NextCollectionNoteNumber[collectionNote.AirwaybillPrefix.Code]) +
                                              1).ToString("0000");
            }
            catch (Exception ex)
            {
                Logger.Error("Could not get new Collection Note number. Error is: {0}.", ex.Message);
                throw new SequoiaGracefulException(ErrorCodes.NewCollectionNoteNumberCannotBeCreated);
            }

            try
            {
                Printing.PrintCollectionNote(
                    new PrintDocumentModel(collectionNote, request.Feature.ToDomain<IFeature>(m_DomainEntitiesProvider),
                                           CommonParameters, request.EmployeeIdentifier)
                        {
                            BatchMode = request.BatchMode,
                            PrintBarcode = request.PrintBarcode,
                            Reprint = request.Reprint,
                            ReprintReason =
                                (request.ReprintReasonId != null
                                     ? (long?) request.ReprintReasonId.Value
                                     : null),
                            ReprintFreeText =
                                request.ReprintFreeText == "Other"
                                    ? null
                                    : request.ReprintFreeText
                        }
                    );

                IEnumerable<IConsignment> daConsignmentsToUpdate =
                    collectionNote.Consignments.Where(c => c.FlightDetails != null);

                if (FeatureAvailabilityProvider.CheckFeatureIsAvailable(FeatureIdentifier.BookedAndScannedEnhanced,
                                                                        collectionNote.DepartureDateTime))
                {
                    collectionNote.Recalculate();

                    IFlightDetailsFetchResult flightDetails =
                        m_DataProvider.GetFlightDetails(daConsignmentsToUpdate.AsEntityLookupSeq().ToFetchRequest());

                    daConsignmentsToUpdate =
                        flightDetails.Result.AsEntityDtoSeq(x => x.FlightDetails.ToDto())
                            .ToDomainEntitySeq(m_DomainEntitiesProvider);
                }

                foreach (IConsignment consignment in daConsignmentsToUpdate)
                {
                    m_DataProvider.UpdateConsignment(consignment);
                    Logger.Debug(
                        "Updating consignment 'depart' count for consignment with reference number and flight number",
                        consignment.ConsignmentReferenceNumber, consignment.FlightDetails.FlightNumber);
                }
                collectionNote.UpdateStatistics(m_DataProvider);
                if (!request.BatchMode)
                    collectionNote.AssignCollectionNoteNumber(AssignedCollectionNoteNumber(collectionNote),0);

                //We now need to move the accepted consignments to the destination station stock
                m_DataProvider.MoveDeliveryNotesToDestinationStation(collectionNote.AsEntitySeq(), SdpRole);
                m_DataProvider.UpdateDeliveryNote(collectionNote);

                response.CollectionNote = collectionNote.ToDto();
                response.NewCollectionNoteNumber = collectionNote.CollectionNoteNumber;

                //Reset To Nextcollectionnotenumber
                if(NextCollectionNoteNumber.Count == 0)
                {
                    LoadNextCollectionNoteNumber();
                }
                if (NextCollectionNoteNumber.ContainsKey(collectionNote.AirwaybillPrefix.Code))
                {
                    NextCollectionNoteNumber[collectionNote.AirwaybillPrefix.Code] = response.NewCollectionNoteNumber;
                }
            }
            catch (DocumentService.DocumentServiceException e)
            {
                Logger.Error("Document Generation Service error {0} - Inner Exception: {1}", e.Message,
                             e.InnerException);
                var exception = new SequoiaGracefulException(ErrorCodes.DocumentServiceGenerationError, e.Message);
                exception.Data["hasAzureFileBeenOpened"] = e.HasAzureFileBeenOpened;
                throw exception;
            }
            catch (Exception e)
            {
                throw ServiceClient.HandleAllExceptions(e);
            }

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GenerateCollectionNoteResponse GenerateCollectionNote(GenerateCollectionNoteRequest request)
        {
            Logger.Debug("Generating Collection Note");

            IDeliveryNote collectionNote = request.CollectionNote.ToDomain(m_DomainEntitiesProvider);
            string strNewCollectionNoteNumber = String.Empty;
            var response = new GenerateCollectionNoteResponse();

            if (ReferenceEquals(collectionNote.AirWaybillNumber, null))
                throw new SequoiaGracefulException(ErrorCodes.AirWaybillNumberIsMissingError);
            if (collectionNote.ConsignmentPriceBreakdown == null)
                throw new SequoiaGracefulException(ErrorCodes.ConsignmentPriceBreakdownIsMissingError);

            try
            {
                strNewCollectionNoteNumber = collectionNote.AirCarrierPrefix + "-" +
                                             (Int32.Parse(
                                                 NextCollectionNoteNumber[collectionNote.AirwaybillPrefix.Code]) +
                                              1).ToString("0000");
            }
            catch (Exception ex)
            {
                Logger.Error("Could not get new Collection Note number. Error is: {0}.", ex.Message);
                throw new SequoiaGracefulException(ErrorCodes.NewCollectionNoteNumberCannotBeCreated);
            }

            try
            {
                IEnumerable<IConsignment> daConsignmentsToUpdate =
                    collectionNote.Consignments.Where(c => c.FlightDetails != null);

                if (FeatureAvailabilityProvider.CheckFeatureIsAvailable(FeatureIdentifier.BookedAndScannedEnhanced,
                                                                        collectionNote.DepartureDateTime))
                {
                    collectionNote.Recalculate();

                    IFlightDetailsFetchResult flightDetails =
                        m_DataProvider.GetFlightDetails(daConsignmentsToUpdate.AsEntityLookupSeq().ToFetchRequest());

                    daConsignmentsToUpdate =
                        flightDetails.Result.AsEntityDtoSeq(x => x.FlightDetails.ToDto())
                            .ToDomainEntitySeq(m_DomainEntitiesProvider);
                }

                foreach (IConsignment consignment in daConsignmentsToUpdate)
                {
                    m_DataProvider.UpdateConsignment(consignment);
                    Logger.Debug(
                        "Updating consignment 'depart' count for consignment with reference number and flight number",
                        consignment.ConsignmentReferenceNumber, consignment.FlightDetails.FlightNumber);
                }
            }
            catch (Exception e)
            {
                throw ServiceClient.HandleAllExceptions(e);
            }

            collectionNote.UpdateStatistics(m_DataProvider);
            collectionNote.AssignCollectionNoteNumber(string.Concat(strNewCollectionNoteNumber, 'E'), 13);

            //We now need to move the accepted consignments to the destination station stock
            m_DataProvider.MoveDeliveryNotesToDestinationStation(collectionNote.AsEntitySeq(), SdpRole);
            m_DataProvider.UpdateDeliveryNote(collectionNote);

            response.CollectionNote = collectionNote.ToDto();

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public PrintDeliveryNoteResponse PrintDeliveryNote(PrintDeliveryNoteRequest request)
        {
            Logger.Debug("Printing Delivery Note, and its save, if necessary");
            IDeliveryNote deliveryNote = request.DeliveryNote.ToDomain(m_DomainEntitiesProvider);
            var response = new PrintDeliveryNoteResponse();

            if (ReferenceEquals(deliveryNote.AirWaybillNumber, null))
                throw new SequoiaGracefulException(ErrorCodes.AirWaybillNumberIsMissingError);
            if (deliveryNote.ConsignmentPriceBreakdown == null)
                throw new SequoiaGracefulException(ErrorCodes.ConsignmentPriceBreakdownIsMissingError);

            try
            {
                if (ReferenceEquals(deliveryNote.DeliveryNoteNumber, null))
                {
                    deliveryNote.AssignDeliveryNoteNumber(AssignedDeliveryNoteNumber(deliveryNote));
                }

                Printing.PrintDeliveryNote(
                    new PrintDocumentModel(deliveryNote, request.Feature.ToDomain<IFeature>(m_DomainEntitiesProvider),
                                           CommonParameters, request.EmployeeIdentifier)
                        {
                            BatchMode = request.BatchMode,
                            PrintBarcode = request.PrintBarcode,
                            Reprint = request.Reprint,
                            ReprintReason =
                                (request.ReprintReasonId != null
                                     ? (long?) request.ReprintReasonId.Value
                                     : null),
                            ReprintFreeText =
                                request.ReprintFreeText == "Other"
                                    ? null
                                    : request.ReprintFreeText
                        }
                    );

                if (deliveryNote.ProofOfDeliveryNotificationFlag)
                    Printing.PrintNotificationLetter(
                        new PrintDocumentModel(deliveryNote,
                                               request.Feature.ToDomain<IFeature>(m_DomainEntitiesProvider),
                                               CommonParameters, request.EmployeeIdentifier)
                            {
                                BatchMode = request.BatchMode,
                                PrintBarcode = request.PrintBarcode,
                                Reprint = request.Reprint,
                                ReprintReason =
                                    (request.ReprintReasonId != null
                                         ? (long?) request.ReprintReasonId.Value
                                         : null),
                                ReprintFreeText =
                                    request.ReprintFreeText == "Other"
                                        ? null
                                        : request.ReprintFreeText
                            }
                        );

                Logger.Debug("Getting Consignments before generating delivery note.");

                IEnumerable<IConsignment> daConsignmentsToUpdate =
                    deliveryNote.Consignments.Where(c => c.FlightDetails != null);

                if (FeatureAvailabilityProvider.CheckFeatureIsAvailable(FeatureIdentifier.BookedAndScannedEnhanced,
                                                                        deliveryNote.DepartureDateTime))
                {
                    deliveryNote.Recalculate();

                    IFlightDetailsFetchResult flightDetails =
                        m_DataProvider.GetFlightDetails(daConsignmentsToUpdate.AsEntityLookupSeq().ToFetchRequest());

                    daConsignmentsToUpdate =
                        flightDetails.Result.AsEntityDtoSeq(x => x.FlightDetails.ToDto())
                            .ToDomainEntitySeq(m_DomainEntitiesProvider);
                }

                foreach (IConsignment consignment in daConsignmentsToUpdate)
                {
                    m_DataProvider.UpdateConsignment(consignment);
                    Logger.Debug(
                        "Updating consignment 'depart' count for consignment with reference number and flight number",
                        consignment.ConsignmentReferenceNumber, consignment.FlightDetails.FlightNumber);
                }

                //Also update csd
                //if condition is added for batch mode to ensure deadlock is not occurring
                if(!request.BatchMode)
                {
                    deliveryNote.UpdateStatistics(m_DataProvider);
                }
                m_DataProvider.MoveDeliveryNotesToDestinationStation(deliveryNote.AsEntitySeq(), SdpRole);

                if (!request.BatchMode)
                {
                    m_DataProvider.UpdateDeliveryNote(deliveryNote);
                }

                //Now that printing has succeed and the delivery note has been updated, we will send it to the Web Portal
                var pushSettingsCache = new PostDeliveryNotePushSettingsCache(m_DataProvider);
                IPostDeliveryNotePushSettings optimusSetting =
                    pushSettingsCache[
                        PostDeliveryNotePushTarget.Optimus + "_" + deliveryNote.SpecialServiceFinalAgentCode.Code];
                if (!ReferenceEquals(optimusSetting, null) &&
                    optimusSetting.SendFlag == YesNoBoth.Yes && deliveryNote.UTCBookedDate > DateTime.UtcNow.AddDays(-1))
                {
                    // Get tariff for this delivery note
                    IGetTariffAndCommissionResponse getTariffAndCommissionResponse = null;
                    try
                    {
                        TransportationServiceMockHelper.ConditionallyFailThenBlock("a48318bf-dc26-4cc2-9654-ac4de48068a5");

                        getTariffAndCommissionResponse = request.GetTariffAndCommissionResponse;

                        var getTariffAndCommissionRequest =
                            GetTariffAndCommissionRequestDtoMapper.ToDto(deliveryNote, m_DomainEntitiesProvider);
                        if (!ReferenceEquals(request.GetTariffAndCommissionResponse, null))
                            getTariffAndCommissionResponse.Tariff.ConsignmentWeight =
                                getTariffAndCommissionRequest.Parameters.Weight; // Fixes reorigined AWBs
                        else
                            InitialiseMock(ref getTariffAndCommissionResponse, getTariffAndCommissionRequest, false);

                        IPrice allTexts = deliveryNote.ConsignmentPriceBreakdown.AllTexts;

                        var agentBill = new AgentBill
                                            {
                                                DeliveryNoteNumber = deliveryNote.DeliveryNoteNumberWithPrefix,
                                                ConsignmentPrefix =
                                                    deliveryNote.ConsignmentPrefix.Prefix,
                                                AirwaybillPrefix = deliveryNote.AirwaybillPrefix.Prefix,
                                                AirWaybillNumber = deliveryNote.AirWaybillNumber.ToString(),
                                                BookedUTCDateTime = deliveryNote.UTCBookedDate,
                                                AirportSite =
                                                    deliveryNote.AirportSite,
                                                ConsignmentWeight = deliveryNote.ConsignmentWeight,
                                                StationFrom =
                                                    deliveryNote.DepartureStation.Name,
                                                StationTo =
                                                    deliveryNote.DestinationStation.Name,
                                                SpecialServiceIndicator =
                                                    deliveryNote.SpecialServiceIndicator,
                                                SpecialServiceFinalAgent =
                                                    deliveryNote.SpecialServiceFinalAgentCode.
                                                    Code,
                                                SpecialServiceProductCode =
                                                    deliveryNote.SpecialServiceProductCode.
                                                    Code,
                                                SpecialServiceFirstAgent =
                                                    deliveryNote.SpecialServiceFirstAgentCode.Code,
                                                ConsignmentTotalPrice =
                                                    deliveryNote.TotalPrice.Value,
                                                ConsignmentFuelSurcharge =
                                                    deliveryNote.FuelSurchargePrice.Value,
                                                ConsignmentBasicPrice =
                                                    deliveryNote.BasicPrice.Value,
                                                TheSecurityCharge =
                                                    deliveryNote.SecuritySurchargePrice.Value,
                                                AirPremium =
                                                    deliveryNote.AirPremiumPrice.Value,
                                                LocalTaxes =
                                                    deliveryNote.TaxPrice.Value,
                                                ArcherAllowance =
                                                    deliveryNote.ArcherAllowancePrice.Value,
                                                CRS = deliveryNote.ConsignmentValue,
                                                RateCode =
                                                    deliveryNote.TransportationProductCode.
                                                    Code,
                                                TariffCommission =
                                                    (float?)
                                                    (getTariffAndCommissionResponse != null
                                                         ? (getTariffAndCommissionResponse.
                                                                Tariff.Price/100m) *
                                                           (decimal?)
                                                           (100m +
                                                            getTariffAndCommissionResponse.
                                                                Tariff.FinalAgentMultiplier)/
                                                           100m
                                                         : 0m),
                                                SylaTroCommission =
                                                    (float?)
                                                    (getTariffAndCommissionResponse != null
                                                         ? (getTariffAndCommissionResponse.
                                                                Commission/100m)
                                                         : 0m),
                                                NegotiatedAgreement =
                                                    allTexts.NegotiatedAgreementPricingInstruction,
                                                PriceComment =
                                                    allTexts.TariffPricingComments,
                                                CustomerClassification =
                                                    allTexts.CustomerClassification,
                                                CommissionReport =
                                                    allTexts.CommissionReportText,
                                                Custom1 = allTexts.Custom1,
                                                Custom2 = allTexts.Custom2,
                                                Custom3 = allTexts.Custom3,
                                                LabelTypeCode = "SIZE",
                                                PostedForTariff =
                                                    deliveryNote.PostedForTariffFlag.
                                                    ToLowerString(),
                                                PostedForCommission =
                                                    deliveryNote.PostedForCommissionFlag.
                                                    ToLowerString(),
                                                Reprint = request.Reprint.ToLowerString(),
                                                ProofOfDelivery = false // do blank
                                            };

                        Logger.Information("Sending agent's bill to webportal.");

                        IHttpRequest httpRequest = m_DomainEntitiesProvider.CreateHttpRequest(
                            optimusSetting.WebServiceUrl,
                            HttpMethod.GetMethodFromRequestType(RequestTypes.Http),
                            agentBill.Serialise());
                        IHttpResponse httpResponse = httpRequest.ExecuteRequest();
                        if (httpResponse.StatusCode != ArcherHttpResponseStatusCode.Success)
                        {
                            Logger.Error(httpResponse.ResponseData);

                            throw new SequoiaGracefulException(ErrorCodes.OptimusWebServiceError,
                                                               httpResponse.ResponseData);
                        }
                        Logger.Information("Successfully to sent agent's bill to webportal");
                    }
                    catch (Exception e)
                    {
                        throw ServiceClient.HandleAllExceptions(e);
                    }
                }

                deliveryNote.AssignDeliveryNoteNumber(AssignedDeliveryNoteNumber(deliveryNote));
                
                response.DeliveryNote = deliveryNote.ToDto();
                response.UpdatedDeliveryNoteNumber = deliveryNote.DeliveryNoteNumber;
            }
            catch (DocumentService.DocumentServiceException e)
            {
                Logger.Error("Document Generation Service error {0} - Inner Exception: {1}", e.Message,
                             e.InnerException);
                var exception = new SequoiaGracefulException(ErrorCodes.DocumentServiceGenerationError, e.Message);
                exception.Data["hasAzureFileBeenOpened"] = e.HasAzureFileBeenOpened;
                throw exception;
            }
            catch (Exception e)
            {
                throw ServiceClient.HandleAllExceptions(e);
            }

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GenerateDeliveryNoteResponse GenerateDeliveryNote(GenerateDeliveryNoteRequest request)
        {
            Logger.Debug("Generating Delivery Note, and its save, if necessary");

            IDeliveryNote deliveryNote = request.DeliveryNote.ToDomain(m_DomainEntitiesProvider);
            var response = new GenerateDeliveryNoteResponse();

            if (ReferenceEquals(deliveryNote.AirWaybillNumber, null))
                throw new SequoiaGracefulException(ErrorCodes.AirWaybillNumberIsMissingError);
            if (deliveryNote.ConsignmentPriceBreakdown == null)
                throw new SequoiaGracefulException(ErrorCodes.ConsignmentPriceBreakdownIsMissingError);

            try
            {
                IEnumerable<IConsignment> daConsignmentsToUpdate =
                    deliveryNote.Consignments.Where(c => c.FlightDetails != null);

                if (FeatureAvailabilityProvider.CheckFeatureIsAvailable(FeatureIdentifier.BookedAndScannedEnhanced,
                                                                        deliveryNote.DepartureDateTime))
                {
                    deliveryNote.Recalculate();

                    IFlightDetailsFetchResult flightDetails =
                        m_DataProvider.GetFlightDetails(daConsignmentsToUpdate.AsEntityLookupSeq().ToFetchRequest());

                    daConsignmentsToUpdate =
                        flightDetails.Result.AsEntityDtoSeq(x => x.FlightDetails.ToDto())
                            .ToDomainEntitySeq(m_DomainEntitiesProvider);
                }

                foreach (IConsignment consignment in daConsignmentsToUpdate)
                {
                    m_DataProvider.UpdateConsignment(consignment);
                    Logger.Debug(
                        "Updating consignment 'depart' count for consignment with reference number and flight number",
                        consignment.ConsignmentReferenceNumber, consignment.FlightDetails.FlightNumber);
                }

                if (ReferenceEquals(deliveryNote.DeliveryNoteNumber, null))
                {
                    deliveryNote.AssignDeliveryNoteNumber(AssignedDeliveryNoteNumber(deliveryNote));
                }

                //Also update csd
                deliveryNote.UpdateStatistics(m_DataProvider);

                m_DataProvider.MoveDeliveryNotesToDestinationStation(deliveryNote.AsEntitySeq(), SdpRole);
                m_DataProvider.UpdateDeliveryNote(deliveryNote);

                //Now that printing has succeed and the delivery note has been updated, we will send it to the Web Portal
                var pushSettingsCache = new PostDeliveryNotePushSettingsCache(m_DataProvider);
                IPostDeliveryNotePushSettings optimusSetting =
                    pushSettingsCache[
                        PostDeliveryNotePushTarget.Optimus + "_" + deliveryNote.SpecialServiceFinalAgentCode.Code];
                if (!ReferenceEquals(optimusSetting, null) &&
                    optimusSetting.SendFlag == YesNoBoth.Yes && deliveryNote.UTCBookedDate > DateTime.UtcNow.AddDays(-1))
                {
                    // Get tariff for this delivery note
                    IGetTariffAndCommissionResponse getTariffAndCommissionResponse = null;
                    try
                    {
                        getTariffAndCommissionResponse = request.GetTariffAndCommissionResponse;

                        var getTariffAndCommissionRequest =
                            GetTariffAndCommissionRequestDtoMapper.ToDto(deliveryNote, m_DomainEntitiesProvider);
                        if (!ReferenceEquals(request.GetTariffAndCommissionResponse, null))
                            getTariffAndCommissionResponse.Tariff.ConsignmentWeight =
                                getTariffAndCommissionRequest.Parameters.Weight; // Fixes reorigined AWBs
                        else
                            InitialiseMock(ref getTariffAndCommissionResponse, getTariffAndCommissionRequest, false);

                        IPrice allTexts = deliveryNote.ConsignmentPriceBreakdown.AllTexts;

                        if (!deliveryNote.OutwardProofOfDeliveryRequestedFlag.HasValue)
                        {
                            deliveryNote.OutwardProofOfDeliveryRequestedFlag = request.Email.HasValue;
                        }

                        var agentBill = new AgentBill
                                            {
                                                DeliveryNoteNumber = deliveryNote.DeliveryNoteNumberWithPrefix,
                                                ConsignmentPrefix =
                                                    deliveryNote.ConsignmentPrefix.Prefix,
                                                AirwaybillPrefix = deliveryNote.AirwaybillPrefix.Prefix,
                                                AirWaybillNumber = deliveryNote.AirWaybillNumber.ToString(),
                                                BookedUTCDateTime = deliveryNote.UTCBookedDate,
                                                AirportSite =
                                                    deliveryNote.AirportSite,
                                                ConsignmentWeight = deliveryNote.ConsignmentWeight,
                                                StationFrom =
                                                    deliveryNote.DepartureStation.Name,
                                                StationTo =
                                                    deliveryNote.DestinationStation.Name,
                                                SpecialServiceIndicator =
                                                    deliveryNote.SpecialServiceIndicator,
                                                SpecialServiceFinalAgent =
                                                    deliveryNote.SpecialServiceFinalAgentCode.Code,
                                                SpecialServiceProductCode =
                                                    deliveryNote.SpecialServiceProductCode.Code,
                                                SpecialServiceFirstAgent =
                                                    deliveryNote.SpecialServiceFirstAgentCode.
                                                    Code,
                                                ConsignmentTotalPrice =
                                                    deliveryNote.TotalPrice.Value,
                                                ConsignmentFuelSurcharge =
                                                    deliveryNote.FuelSurchargePrice.Value,
                                                ConsignmentBasicPrice =
                                                    deliveryNote.BasicPrice.Value,
                                                TheSecurityCharge =
                                                    deliveryNote.SecuritySurchargePrice.Value,
                                                AirPremium =
                                                    deliveryNote.AirPremiumPrice.Value,
                                                LocalTaxes =
                                                    deliveryNote.TaxPrice.Value,
                                                ArcherAllowance =
                                                    deliveryNote.ArcherAllowancePrice.Value,
                                                CRS = deliveryNote.ConsignmentValue,
                                                RateCode =
                                                    deliveryNote.TransportationProductCode.
                                                    Code,
                                                TariffCommission =
                                                    (float?)
                                                    (getTariffAndCommissionResponse != null
                                                         ? (getTariffAndCommissionResponse.
                                                                Tariff.Price/100m)*
                                                           (decimal?)
                                                           (100m +
                                                            getTariffAndCommissionResponse.
                                                                Tariff.FinalAgentMultiplier)/
                                                           100m
                                                         : 0m),
                                                SylaTroCommission =
                                                    (float?)
                                                    (getTariffAndCommissionResponse != null
                                                         ? (getTariffAndCommissionResponse.
                                                                Commission/100m)
                                                         : 0m),
                                                NegotiatedAgreement =
                                                    allTexts.NegotiatedAgreementPricingInstruction,
                                                PriceComment =
                                                    allTexts.TariffPricingComments,
                                                CustomerClassification =
                                                    allTexts.CustomerClassification,
                                                CommissionReport =
                                                    allTexts.CommissionReportText,
                                                Custom1 = allTexts.Custom1,
                                                Custom2 = allTexts.Custom2,
                                                Custom3 = allTexts.Custom3,
                                                LabelTypeCode = "SIZE",
                                                PostedForTariff =
                                                    deliveryNote.PostedForTariffFlag.
                                                    ToLowerString(),
                                                PostedForCommission =
                                                    deliveryNote.PostedForCommissionFlag.
                                                    ToLowerString(),
                                                Reprint = request.Reprint.ToLowerString(),
                                                ProofOfDelivery = deliveryNote.OutwardProofOfDeliveryRequestedFlag.
                                                    ToLowerString()
                                            };

                        Logger.Information("Sending agent's bill to webportal.");

                        IHttpRequest httpRequest = m_DomainEntitiesProvider.CreateHttpRequest(
                            optimusSetting.WebServiceUrl,
                            HttpMethod.GetMethodFromRequestType(RequestTypes.Http),
                            agentBill.Serialise());
                        IHttpResponse httpResponse = httpRequest.ExecuteRequest();
                        if (httpResponse.StatusCode != ArcherHttpResponseStatusCode.Success)
                        {
                            Logger.Error(httpResponse.ResponseData);

                            throw new SequoiaGracefulException(ErrorCodes.OptimusWebServiceError,
                                                               httpResponse.ResponseData);
                        }
                        Logger.Information("Successfully to sent agent's bill to webportal");
                    }
                    catch (Exception e)
                    {
                        throw ServiceClient.HandleAllExceptions(e);
                    }
                }

                response.DeliveryNote = deliveryNote.ToDto();
            }
            catch (DocumentService.DocumentServiceException e)
            {
                Logger.Error("Document Generation Service error {0} - Inner Exception: {1}", e.Message,
                             e.InnerException);
                var exception = new SequoiaGracefulException(ErrorCodes.DocumentServiceGenerationError, e.Message);
                exception.Data["hasAzureFileBeenOpened"] = e.HasAzureFileBeenOpened;
                throw exception;
            }
            catch (Exception e)
            {
                throw ServiceClient.HandleAllExceptions(e);
            }

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetVehicleRegistrationsResponse GetVehicleRegistrations(GetVehicleRegistrationsRequest request)
        {
            IVehicleRegistrationFilter vehicleRegistrationFilter = request.Filter.ToDomain(m_DomainEntitiesProvider);

            TransportationServiceMockHelper.ConditionallyFailThenBlock("062d5334-04e6-4831-a9ef-7c03a5c044cc");
            return new GetVehicleRegistrationsResponse
                       {
                           VehicleRegistrations =
                               m_DataProvider.GetVehicleRegistrations(vehicleRegistrationFilter).ToDtoList()
                       };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetVehicleRegistrationResponse GetVehicleRegistration(GetVehicleRegistrationRequest request)
        {
            TransportationServiceMockHelper.ConditionallyFailThenBlock("27883aaa-609f-4bda-ac8e-22292b4a3d00");

            return new GetVehicleRegistrationResponse
                       {
                           VehicleRegistration =
                               m_DataProvider.GetVehicleRegistration(request.EntityIdentifier.ToLongIdentifier()).
                               ToDto()
                       };
        }
    }
}
