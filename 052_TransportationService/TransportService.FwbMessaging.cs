using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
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
                if (airWaybillHeader.FwbData == null)
                {
                    airWaybillHeader.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
                }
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
        
        // GetAirWaybillTerms: another version; the copy that builds is in CYRETIX.Sequoia.TransportationService.cs.

        // SaveBarcodeLabel: another version; the copy that builds is in CYRETIX.Sequoia.TransportationService.cs.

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

        // GetBarcodeLabel: another version; the copy that builds is in CYRETIX.Sequoia.TransportationService.cs.

        // DeleteBarcodeLabel: another version; the copy that builds is in CYRETIX.Sequoia.TransportationService.cs.

        // UpdateFwbStatus: another version; the copy that builds is in CYRETIX.Sequoia.TransportationService.cs.

        // SendFwbMessage: another version; the copy that builds is in CYRETIX.Sequoia.TransportationService.cs.


        // SaveFreightStatusUpdate: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.
    }
}
