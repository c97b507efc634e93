using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup.DataTransferObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.BarcodeLabel;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation.Criteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Customer;
using CYRETIX.Sequoia.Common.Domain.Entities.Customer.Criteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.Resource;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// Decorates the AirWaybill with regulatory control, consignment security declaration and customs origin data
        /// and sends its FWB message.
        /// </summary>
        /// <param name="airWaybillHeader">The AirWaybill to send the FWB message for</param>
        private void SendFwbMessage(IAirWaybillHeader airWaybillHeader)
        {
            PopulateRegulatoryControlInformation(airWaybillHeader);
            Logger.Debug(x => x.Message("Decorating AirWaybill with Consignment Security Declaration data"));

            new ConsignmentSecurityDeclarationAirWaybillMapper(m_ConsignmentSecurityDeclarationProvider,
                m_DomainEntitiesProvider,
                m_LookupService).MapConsignmentSecurityDeclarationDataToAirWaybill(airWaybillHeader, GetCredentialFromOperationContext(OperationContext.Current));

            PopulateSupplementaryCustomsInformationCustomsOriginData(airWaybillHeader);

            Logger.Debug(x => x.Message("Calling ExportMessageProcessingService to send FWB Message for AirWaybill with ID: [{0}]", airWaybillHeader.Id));
            ExportMessageProcessingServiceClient.SendFwbMessage(airWaybillHeader);
        }

        private void  PopulateSupplementaryCustomsInformationCustomsOriginData(IAirWaybillHeader airWaybillHeader)
        {
            if (!string.IsNullOrEmpty(airWaybillHeader.SupplementaryCustomsInformation) && airWaybillHeader.SupplementaryCustomsInformation.Trim().StartsWith("CT="))
            {
                if (airWaybillHeader.FwbData.CustomsOriginFwbData == null)
                {
                    airWaybillHeader.FwbData.CustomsOriginFwbData =
                        m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbCustomsOriginData>();
                }
                airWaybillHeader.FwbData.CustomsOriginFwbData.CustomsOriginCode = airWaybillHeader.SupplementaryCustomsInformation.PadRight(5).Substring(3, 2).Trim();
            }
        }

        private void PopulateRegulatoryControlInformation(IAirWaybillHeader airWaybillHeader)
        {
            if(!string.IsNullOrEmpty(airWaybillHeader.Shipper?.FwbData?.TraderIdentifier))
            {
               IFwbRegulatoryControlInformation consigneeRegulatoryControlInformation =  m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();
                consigneeRegulatoryControlInformation.Country = GetCountryByCode(airWaybillHeader.Shipper.FwbData.Country);
                consigneeRegulatoryControlInformation.InformationIdentifier = "SHP";
                consigneeRegulatoryControlInformation.ControlInformationIdentifier = "T";
                consigneeRegulatoryControlInformation.RegulatoryControlInformationIdentifier = airWaybillHeader.Shipper.FwbData.TraderIdentifier;
                IntialiseAirWaybillFwbDataHierarchy(airWaybillHeader);
                airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(consigneeRegulatoryControlInformation);
            }

            if (!string.IsNullOrEmpty(airWaybillHeader.Consignee?.FwbData?.TraderIdentifier))
            {
                IFwbRegulatoryControlInformation consigneeRegulatoryControlInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();
                consigneeRegulatoryControlInformation.Country = GetCountryByCode(airWaybillHeader.Consignee.FwbData.Country);
                consigneeRegulatoryControlInformation.InformationIdentifier = "CNE";
                consigneeRegulatoryControlInformation.ControlInformationIdentifier = "T";
                consigneeRegulatoryControlInformation.RegulatoryControlInformationIdentifier = airWaybillHeader.Consignee.FwbData.TraderIdentifier;
                IntialiseAirWaybillFwbDataHierarchy(airWaybillHeader);
                airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(consigneeRegulatoryControlInformation);
            }
        }

        private void IntialiseAirWaybillFwbDataHierarchy(IAirWaybillHeader airWaybillHeader)
        {
            if (airWaybillHeader.FwbData == null)
            {
                airWaybillHeader.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (airWaybillHeader.FwbData.OtherControlInformationFwbData == null)
            {
                airWaybillHeader.FwbData.OtherControlInformationFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbOtherControlInformation>();
            }

            if (airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation == null)
            {
                airWaybillHeader.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation = new List<IFwbRegulatoryControlInformation>();
            }
        }

        private ICountryLookup GetCountryByCode(string countryCode)
        {
            if (string.IsNullOrEmpty(countryCode))
            {
                return null;
            }

            string countryCodeToSearchBy = countryCode.Equals("UK", System.StringComparison.InvariantCultureIgnoreCase) ? "GB" : countryCode.ToUpper();

            ICountryLookup lookup = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", countryCodeToSearchBy.Replace("'", "''")));

            return lookup;
        }

        /// <summary>
        /// Updates the FWB Status linked to the Sequoia entity which is connected to the AirWaybill
        /// </summary>
        /// <param name="airWaybillIdentifier">contains the Identifier for the AirWaybill that has a Sequoia entity connected to it</param>
        /// <param name="fwbStatus">The FWB status to set</param>
        private void UpdateShipmentFwbStatus(IEntityIdentifier airWaybillIdentifier, IFwbStatusLookup fwbStatus)
        {
            if (fwbStatus == null)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to update FWB status for the shipment associated to AirWaybill [{0}] as The FwbStatus Lookup is null", airWaybillIdentifier.Id)));
                return;
            }

            var shipmentToUpdate = EntityLinkingService.GetShipmentLinkedToAirWaybill(airWaybillIdentifier);
            if (shipmentToUpdate == null)
            {
                Logger.Debug(x=> x.Message(string.Format("Unable to update FWB status for the shipment associated to AirWaybill [{0}] as no shipment was associated to the AirWaybill", airWaybillIdentifier.Id)));
                return;
            }

            ShipmentService.UpdateFwbStatus(shipmentToUpdate, fwbStatus);
        }

        /// <summary>
        /// Updates the status of the associated AirWaybill to 'Sent'
        /// The Lookup is retrieved from the database via the Sequoia Lookup Service this is because
        /// If the Seed Data is generated by the installer this will ensure that the correct Id is assigned to the status
        /// so there is no need to hardcode Ids
        /// </summary>
        /// <param name="airWaybillHeader">The AirWaybill that we need to update the message status for</param>
        /// <param name="statusToSet">'Sent'</param>
        private void UpdateAirWaybillFwbStatus(IAirWaybillHeader airWaybillHeader, string statusToSet)
        {
            var statusToApply = m_LookupService.GetSingleLookup<IFwbStatusLookup>("Id = '{0}'", new System.Guid(statusToSet));
            if (statusToApply == null)
            {
                return;
            }
            
            airWaybillHeader.FwbStatus = statusToApply;


            Logger.Debug(x => x.Message("Calling Transportation Data Provider to update FwbStatus to 'Sent' for AirWaybill with ID: [{0}]", airWaybillHeader.Id));
            m_DataProvider.UpdateAirWaybillFwbStatus(airWaybillHeader.Id, statusToApply.Id);
        }
        
        /// <summary>
        /// Gets the AirWaybill terms for a shipment.
        /// </summary>
        /// <param name="request">
        /// A <see cref="GetAirWaybillTermsRequest"/> containing the identifier of the shipment.
        /// </param>
        /// <returns>
        /// A <see cref="GetAirWaybillTermsResponse"/> containing the <see cref="IAirWaybillTermsSummary"/>s found
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAirWaybillTermsResponse GetAirWaybillTerms(GetAirWaybillTermsRequest request)
        {
            var searchCriteria = new AirWaybillTermsCriteria(request.ShipmentIdentifier.EntityId);
            var airwaybillTermsSummaries  = m_DataProvider.Search<IAirWaybillTermsSummary>(searchCriteria);
            return new GetAirWaybillTermsResponse(airwaybillTermsSummaries);
        }

        /// <summary>
        /// Save a printed barcode label.
        /// </summary>
        /// <param name="request"> a <see cref="SaveBarcodeLabelRequest"/> </param>
        /// <returns> A <see cref="SaveBarcodeLabelResponse"/> containing the identifier of the saved <see cref="IBarcodeLabel"/> </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveBarcodeLabelResponse SaveBarcodeLabel(SaveBarcodeLabelRequest request)
        {
            var barcodeLabelIdentifier = m_DataProvider.SaveBarcodeLabel(request.BarcodeLabel);

            if (request.Parent != null)
            {
                LinkBarcodeLabelToParentEntity(barcodeLabelIdentifier, request.Parent);
            }

            return new SaveBarcodeLabelResponse(barcodeLabelIdentifier);
        }

        private void LinkBarcodeLabelToParentEntity(IEntityIdentifier barcodeLabelIdentifier,
            IEntityIdentifier parent)
        {
            switch (parent.EntityType)
            {
                case "IShipment":
                    EntityLinkingService.LinkBarcodeLabelToShipment(barcodeLabelIdentifier, parent);
                    break;
                case "IConsolidation":
                    EntityLinkingService.LinkBarcodeLabelToConsolidation(barcodeLabelIdentifier, parent);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("parent");
            }
        }

        /// <summary>
        /// Gets a printed barcode label for a shipment
        /// </summary>
        /// <param name="request"> a <see cref="GetBarcodeLabelRequest"/> </param>
        /// <returns> A <see cref="GetBarcodeLabelResponse"/> containing a list of <see cref="IShipmentBarcodeLabel"/>s
        /// that meet filtering</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetBarcodeLabelResponse GetBarcodeLabel(GetBarcodeLabelRequest request)
        {
            var criteria = new BarcodeLabelCriteria(request.ShipmentId);
            ICollection<IShipmentBarcodeLabel> barcodeLabelList = m_DataProvider.Find<IShipmentBarcodeLabel>(criteria);

            return new GetBarcodeLabelResponse(barcodeLabelList);
        }

        /// <summary>
        /// Delete printed barcode label for a shipment
        /// </summary>
        /// <param name="request"> a <see cref="DeleteBarcodeLabelRequest"/> </param>
        /// <returns> A <see cref="DeleteBarcodeLabelResponse"/> </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteBarcodeLabelResponse DeleteBarcodeLabel(DeleteBarcodeLabelRequest request)
        {

            var criteria = new BarcodeLabelCriteria(request.ShipmentId);
            ICollection<IShipmentBarcodeLabel> barcodeLabelList = m_DataProvider.Find<IShipmentBarcodeLabel>(criteria);

            if(barcodeLabelList != null && barcodeLabelList.Count > 0)
            {
                foreach(IShipmentBarcodeLabel labelItem in barcodeLabelList)
                {
                    if(labelItem.LabelType == request.LabelTypeName)
                    {
                        try 
                        {
                            m_DataProvider.DeleteBarcodeLabel(labelItem);
                        }
                        catch(System.Exception)
                        {
                            return new DeleteBarcodeLabelResponse(false);
                        }
                    }
                }
            }

            return new DeleteBarcodeLabelResponse(true);
        }

        /// <summary>
        /// Searches for AirWaybillHeaders by given criteria for Updating the FWB Status AirWaybillHeader.
        /// </summary>
        /// <param name="request">contain the search criteria used to find the AirWaybillHeader which is to be updated</param>
        /// <returns>
        /// A <see cref="UpdateFwbStatusResponse"/> containing if the update finished successfully or not
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateFwbStatusResponse UpdateFwbStatus(UpdateFwbStatusRequest request)
        {
            //search for airwaybill
            AirWaybillHeaderCriteria criteria = new AirWaybillHeaderCriteria();
            criteria.Set(request.SearchCriteria);
            var airWaybillHeaders= m_DataProvider.Search<IAirWaybillHeader>(criteria);

            //check to ensure one was returned
            if (airWaybillHeaders == null || airWaybillHeaders.Count != 1)
            {
                return new UpdateFwbStatusResponse(false);
            }

            //check to ensure that the status is valid
            var airWaybillHeader = airWaybillHeaders[0];
            bool isFwbUpdateValid = AirWaybillHeaderFwbStatusValidator.Instance.IsValidForFwbStatusChange(airWaybillHeader, request.FwbStatusLookup, request.Comment);
            if (!isFwbUpdateValid)
            {
                return new UpdateFwbStatusResponse(false);
            }

            //update the FwbStatus Value
            airWaybillHeader.FwbStatus = request.FwbStatusLookup;
            m_DataProvider.UpdateAirWaybillFwbStatus(airWaybillHeader.Id, airWaybillHeader.FwbStatus.Id);
            m_DataProvider.InsertFwbMessage(airWaybillHeader, request.Comment);

            UpdateShipmentFwbStatus(airWaybillHeader, request.FwbStatusLookup);

            return new UpdateFwbStatusResponse(true);

        }

        /// <summary>
        /// Saves a SaveFwbMessageRequest
        /// </summary>
        /// <param name="request">the request containing the AirWaybillHeaders to send the FWB messages for</param>
        /// <returns>
        /// A <see cref="SendFwbMessageResponse"/>
        /// </returns>
        /// <exception cref="FaultException{ValidationFault}">If the request failed Validation</exception>
        /// <exception cref="FaultException"></exception>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SendFwbMessageResponse SendFwbMessage(SendFwbMessageRequest request)
        {
            //check if this message has already been sent then no need to resend it.
            if (request.AirWaybillHeader.FwbStatus.Name.ToLower(CultureInfo.InvariantCulture) == "sent")
            {
                return new SendFwbMessageResponse();
            }

            SendFwbMessage(request.AirWaybillHeader);

            UpdateAirWaybillFwbStatus(request.AirWaybillHeader, request.AirWaybillClassLookup.MessageSentStatus);
            UpdateShipmentFwbStatus(request.AirWaybillHeader, request.AirWaybillHeader.FwbStatus);

            return new SendFwbMessageResponse();
        }


        /// <summary>
        /// Saves a SaveFreightStatusUpdateRequest
        /// </summary>
        /// <param name="request">the request containing the AirWaybillHeaders to send the FSU messages for</param>
        /// <returns>
        /// A <see cref="SaveFreightStatusUpdateResponse"/>
        /// </returns>
        /// <exception cref="FaultException{ValidationFault}">If the request failed Validation</exception>
        /// <exception cref="FaultException"></exception>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveFreightStatusUpdateResponse SaveFreightStatusUpdate(SaveFreightStatusUpdateRequest request)
        {
            var response = new SaveFreightStatusUpdateResponse();

            m_DataProvider.SaveFreightStatusUpdate(request.FreightStatusUpdate,request.EntityId);

            //If all the FSUs have been sent there's no point keeping the error field of the Consignment visible.
            if (request.EntityType == "Consignment" && request.FinalFSU == true)
            {
                var shipment = ShipmentService.GetShipment(request.EntityId);

                foreach(var waybill in shipment.Consignment.AirWaybillHeaders)
                {
                    waybill.Remarks = null;
                }

                ShipmentService.SaveShipment(shipment);
            }

            return response;
        }
    }
}
