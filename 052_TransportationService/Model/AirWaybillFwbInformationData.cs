/*
 * Holds the FWB details of one air waybill as a plain property bag for the data provider
 * contracts. The record has its own id and links to the waybill and an FWB status by id. Shipper,
 * consignee and also-notify addresses are nested address data objects, not ids, and stay null
 * until assigned.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public class AirWaybillFwbInformationData : IAirWaybillFwbInformationData
    {
        public Guid AirWaybillFwbInformationId { get; set; }
        public Guid AirWaybillId { get; set; }
        public Guid FwbStatusId { get; set; }
        public IAirWaybillFwbAddressData ShipperFwbAddress { get; set; }
        public IAirWaybillFwbAddressData ConsigneeFwbAddress { get; set; }
        public IAirWaybillFwbAddressData AlsoNotifyFwbAddress { get; set; }
        /// <summary>
        /// Accounting information, special service requests and other service information each have
        /// three fixed numbered slots, and each accounting slot pairs a code with its text.
        /// </summary>
        public string AccountingInformationCode1 { get; set; }
        public string AccountingInformation1 { get; set; }
        public string AccountingInformationCode2 { get; set; }
        public string AccountingInformation2 { get; set; }
        public string AccountingInformationCode3 { get; set; }
        public string AccountingInformation3 { get; set; }
        public string SpecialServiceRequest1 { get; set; }
        public string SpecialServiceRequest2 { get; set; }
        public string SpecialServiceRequest3 { get; set; }
        public string OtherServiceInformation1 { get; set; }
        public string OtherServiceInformation2 { get; set; }
        public string OtherServiceInformation3 { get; set; }
    }
}
