namespace CYRETIX.Sequoia.TransportationService
{
    using CYRETIX.Sequoia.Common.AopPatterns.Logging;
    using CYRETIX.Sequoia.Common.Exceptions;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
    using CYRETIX.Sequoia.TransportationService.Businesstier.TransportationService.BusinessStrategy;
    using CYRETIX.Sequoia.TransportationService.Businesstier.TransportationService.CustomAttibute.Validation;
    using System.ServiceModel;
    /// <summary>
    /// Class For TransportService.
    /// </summary>
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// Upadate I A T A other charge code data method.
        /// </summary>
        /// <param name="request">Pass update Iata other charge  code data request.</param>
        /// <returns>The update Iata other charge code  data respose.</returns>
        [LogOnException]
        public UpdateIataOtherChargeCodeMaintenanceResponse UpdateIataOtherChargeCodeMaintenance(UpdateIataOtherChargeCodeMaintenanceRequest request)
        {
            UpdateIataOtherChargeCodeMaintenanceResponse response;
            response = BusinessStrategyFactory.Current.UpdateIATAOtherChargeCodeMaintenanceBusinessStrategy.
                        UpdateIataOtherChargeCodeMaintenance(request);
            return response;
        }

        /// <summary>
        /// Deletes the I A T A other charge code data method.
        /// </summary>
        ///  <param name="request">Pass delete Iata other charge  code data request.</param>
        /// <returns>The delete Iata other charge code  data respose.</returns>
        [LogOnException]
        public DeleteIataOtherChargeCodeMaintenanceResponse DeleteIataOtherChargeCodeMaintenance(DeleteIataOtherChargeCodeMaintenanceRequest request)
        {
            DeleteIataOtherChargeCodeMaintenanceResponse response;
            response = BusinessStrategyFactory.Current.DeleteIataOtherChargeCodeMaintenanceBusinessStrategy.DeleteIataOtherChargeCodeMaintenance(request);
            return response;
        }

        /// <summary>
        /// Gets the I A T A other charge code data method.
        /// </summary>
        /// <param name="request">Pass get Iata other charge  code data request.</param>
        /// <returns>The get Iata other charge code  data respose.</returns>
        [LogOnException]
        public GetIataOtherChargeCodeSummariesResponse GetIataOtherChargeCodeSummaries(GetIataOtherChargeCodeSummariesRequest request)
        {
            GetIataOtherChargeCodeSummariesResponse response;
            response = BusinessStrategyFactory.Current.GetIataOtherChargeCodeMaintenanceBusinessStrategy.GetIataOtherChargeCodeMaintenance(request);
            return response;
        }

        /// <summary>
        /// Gets the air waybill terms.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Air waybill terms.</returns>
        [LogOnException]
        public GetAirWaybillTermsResponse GetAirWaybillTerms(GetAirWaybillTermsRequest request)
        {
            var response = new GetAirWaybillTermsResponse();

            response = BusinessStrategyFactory.Current.GetAirWaybillTermsBusinessStrategy.GetAirWaybillTerms(request);

            return response;
        }

        #region Bin Location

        /// <summary>
        /// Saves the barcode label.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The barcode label.</returns>
        [ValidationAspect]
        [LogOnException]
        public SaveBarcodeLabelResponse SaveBarcodeLabel(SaveBarcodeLabelRequest request)
        {
            SaveBarcodeLabelResponse response;
            response = BusinessStrategyFactory.Current.BarcodeLabelInformationBusinessStrategy.Save(request);
            return response;
        }

        /// <summary>
        /// Gets the barcode label.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The barcode label.</returns>
        [ValidationAspect]
        [LogOnException]
        public GetBarcodeLabelResponse GetBarcodeLabel(GetBarcodeLabelRequest request)
        {
            GetBarcodeLabelResponse response;
            response = BusinessStrategyFactory.Current.BarcodeLabelInformationBusinessStrategy.Get(request);
            return response;
        }

        /// <summary>
        /// Deletes the barcode label.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>BarcodeLabelResponse.</returns>
        [ValidationAspect]
        [LogOnException]
        public DeleteBarcodeLabelResponse DeleteBarcodeLabel(DeleteBarcodeLabelRequest request)
        {
            DeleteBarcodeLabelResponse response;
            response = BusinessStrategyFactory.Current.BarcodeLabelInformationBusinessStrategy.Delete(request);
            return response;
        }
        #endregion

        #region Freight Exchange

        /// <summary>
        /// Updates the fwb status.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>UpdateFwbStatusResponse.</returns>
        [LogOnException]
        public UpdateFwbStatusResponse UpdateFwbStatus(UpdateFwbStatusRequest request)
        {
            UpdateFwbStatusResponse response;
            response = BusinessStrategyFactory.Current.SendAWBMessageOperationBusinessStrategy.UpdateFwbStatus(request);
            return response;
        }

        /// <summary>
        /// Sends the fwb message.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>SendFwbMessageResponse.</returns>
        [LogOnException]
        public SendFwbMessageResponse SendFwbMessage(SendFwbMessageRequest request)
        {
            SendFwbMessageResponse response;
            response = BusinessStrategyFactory.Current.SendAWBMessageOperationBusinessStrategy.SendFwbMessage(request);
            return response;
        }
        #endregion

        #region Freight Status
        /// <summary>
        /// Saves the freightstatus update.
        /// </summary>
        /// <param name="request">The Request</param>
        /// <returns>Saved Response</returns>
        [ValidationAspect]
        [LogOnException]
        public SaveFreightStatusUpdateResponse SaveFreightStatusUpdate(SaveFreightStatusUpdateRequest request)
        {
            var response = BusinessStrategyFactory.Current.FreightStatusOperationBusinessStrategy.Save(request);
            return response;
        }
        #endregion

        #region Security Declaration

        /// <summary>
        /// Saves the consignment security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The consignment security declaration.</returns>
        [ValidationAspect]
        [LogOnException]
        public SaveConsignmentSecurityDeclarationResponse SaveConsignmentSecurityDeclaration(SaveConsignmentSecurityDeclarationRequest request)
        {
            SaveConsignmentSecurityDeclarationResponse response;
            response =
                BusinessStrategyFactory.Current.ConsignmentSecurityDeclarationBusinessStrategy.Save(request);
            return response;
        }

        /// <summary>
        /// Gets the consignment security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The consignment security declaration.</returns>
        [ValidationAspect]
        [LogOnException]
        public GetConsignmentSecurityDeclarationResponse GetConsignmentSecurityDeclaration(GetConsignmentSecurityDeclarationRequest request)
        {
            GetConsignmentSecurityDeclarationResponse response;
            response =
                BusinessStrategyFactory.Current.ConsignmentSecurityDeclarationBusinessStrategy.Get(request);
            return response;
        }

        /// <summary>
        /// Deletes the consignment security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The consignment security declaration.</returns>
        [ValidationAspect]
        [LogOnException]
        public DeleteConsignmentSecurityDeclarationResponse DeleteConsignmentSecurityDeclaration(DeleteConsignmentSecurityDeclarationRequest request)
        {
            DeleteConsignmentSecurityDeclarationResponse response;
            response =
                BusinessStrategyFactory.Current.ConsignmentSecurityDeclarationBusinessStrategy.Delete(request);
            return response;
        }

        /// <summary>
        /// Gets the consignment security declaration site configuration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The consignment security declaration site configuration.</returns>
        [ValidationAspect]
        [LogOnException]
        public GetConsignmentSecurityDeclarationSiteConfigurationResponse GetConsignmentSecurityDeclarationSiteConfiguration(GetConsignmentSecurityDeclarationSiteConfigurationRequest request)
        {
            GetConsignmentSecurityDeclarationSiteConfigurationResponse response;
            response =
                BusinessStrategyFactory.Current.ConsignmentSecurityDeclarationSiteConfigurationBusinessStrategy.Get(request);
            return response;
        }

        /// <summary>
        /// Prints the consignment security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The consignment security declaration.</returns>
        [ValidationAspect]
        [LogOnException]
        public PrintConsignmentSecurityDeclarationResponse PrintConsignmentSecurityDeclaration(PrintConsignmentSecurityDeclarationRequest request)
        {
            PrintConsignmentSecurityDeclarationResponse response;
            response =
                BusinessStrategyFactory.Current.ConsignmentSecurityDeclarationOperationsBusinessStrategy.Print(request);
            return response;
        }

        /// <summary>
        /// Generates the consignment security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The consignment security declaration.</returns>
        [ValidationAspect]
        [LogOnException]
        public GenerateConsignmentSecurityDeclarationResponse GenerateConsignmentSecurityDeclaration(GenerateConsignmentSecurityDeclarationRequest request)
        {
            GenerateConsignmentSecurityDeclarationResponse response = null;


            response =
                BusinessStrategyFactory.Current.ConsignmentSecurityDeclarationOperationsBusinessStrategy.Generate(request);
            return response;
        }
        #endregion

        #region Employee Configuration
        /// <summary>
        /// Gets the enterprise air waybill configuration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The Air Waybill Configuration data.</returns>
        [LogOnException]
        public GetEnterpriseAirWaybillConfigurationResponse GetEnterpriseAirWaybillConfiguration(GetEnterpriseAirWaybillConfigurationRequest request)
        {
            var response = new GetEnterpriseAirWaybillConfigurationResponse();

            response = BusinessStrategyFactory.Current.GetEnterpriseAirWayBillConfigurationStrategy.Get(request);

            return response;
        }

        #endregion

        #region Ocean Document

        /// <summary>
        /// Saves the ocean export consignment document.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The document.
        /// </returns>
        [ValidationAspect]
        [LogOnException]
        public SaveOceanDocumentResponse SaveOceanDocument(SaveOceanDocumentRequest request)
        {
            SaveOceanDocumentResponse response;
            response = BusinessStrategyFactory.Current.OceanDocumentsBusinessStrategy.Save(request);
            return response;
        }

        /// <summary>
        /// Deletes the ocean export consignment document.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The document.</returns>
        [ValidationAspect]
        [LogOnException]
        public DeleteOceanDocumentResponse DeleteOceanDocument(DeleteOceanDocumentRequest request)
        {
            DeleteOceanDocumentResponse response;
            response = BusinessStrategyFactory.Current.OceanDocumentsBusinessStrategy.Delete(request);
            return response;
        }
        #endregion

        #region Ocean Export Consignment Operations

        /// <summary>
        /// Prints the bill of lading instruction.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The print bill of lading instruction response.
        /// </returns>
        [ValidationAspect]
        [LogOnException]
        public PrintBillOfLadingInstructionsResponse PrintBillOfLadingInstruction(PrintBillOfLadingInstructionsRequest request)
        {
            PrintBillOfLadingInstructionsResponse response;
            response = BusinessStrategyFactory.Current.OceanExportConsignmentOperationsBusinessStrategy.
                       PrintBillOfLadingInstructions(request);
            return response;
        }

        /// <summary>
        /// Generates the bill of lading instructions.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The generate bill of lading instructions response.
        /// </returns>
        [LogOnException]
        [ValidationAspect]
        public GenerateBillOfLadingInstructionsResponse GenerateBillOfLadingInstructions(GenerateBillOfLadingInstructionsRequest request)
        {
            GenerateBillOfLadingInstructionsResponse response;
            response = BusinessStrategyFactory.Current.OceanExportConsignmentOperationsBusinessStrategy.GenerateBillOfLadingInstructions(request);
            return response;
        }

        #endregion

        #region House Bill Of Lading

        /// <summary>
        /// Prints the house bill of lading.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The House Bill Of Lading response.
        /// </returns>
        [ValidationAspect]
        [LogOnException]
        public PrintHouseBillOfLadingResponse PrintHouseBillOfLading(PrintHouseBillOfLadingRequest request)
        {
            PrintHouseBillOfLadingResponse response;
            response = BusinessStrategyFactory.Current.OceanExportConsignmentOperationsBusinessStrategy.
                       PrintHouseBillOfLading(request);
            return response;
        }

        /// <summary>
        /// Generates the bill of lading.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The generate bill of lading response.
        /// </returns>
        [ValidationAspect]
        [LogOnException]
        public GenerateHouseBillOfLadingResponse GenerateHouseBillOfLading(GenerateHouseBillOfLadingRequest request)
        {
            GenerateHouseBillOfLadingResponse response;
            response = BusinessStrategyFactory.Current.OceanExportConsignmentOperationsBusinessStrategy.GenerateHouseBillOfLading(request);
            return response;
        }

        #endregion

        #region Standard Shipping Note

        /// <summary>
        /// Print the standard shipping note.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The StandardShippingNoteResponse</returns>
        [ValidationAspect]
        [LogOnException]
        public PrintStandardShippingNoteResponse PrintStandardShippingNote(PrintStandardShippingNoteRequest request)
        {
            PrintStandardShippingNoteResponse response;
            response = BusinessStrategyFactory.Current.OceanExportConsignmentOperationsBusinessStrategy.
                         PrintStandardShippingNote(request);
            return response;
        }

        /// <summary>
        /// Generates the standard shipping note.
        /// </summary>
        /// <param name="request">The StandardShippingNoteRequest</param>
        /// <returns>The generate standard shipping note response.</returns>
        [ValidationAspect]
        [LogOnException]
        public GenerateStandardShippingNoteResponse GenerateStandardShippingNote(GenerateStandardShippingNoteRequest request)
        {
            GenerateStandardShippingNoteResponse response;
            response = BusinessStrategyFactory.Current.OceanExportConsignmentOperationsBusinessStrategy.
                                                         GenerateStandardShippingNote(request);
            return response;
        }
        #endregion
    }
}
