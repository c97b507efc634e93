/*
 * Declares a read-write contract for the FWB details of one air waybill, linked back by
 * AirWaybillId, with a status Guid and up to three addresses as nested contracts. The other fields
 * are numbered text slots.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface IAirWaybillFwbInformationData
    {
        Guid AirWaybillFwbInformationId { get; set; }
        Guid AirWaybillId { get; set; }
        Guid FwbStatusId { get; set; }
        IAirWaybillFwbAddressData ShipperFwbAddress { get; set; }
        IAirWaybillFwbAddressData ConsigneeFwbAddress { get; set; }
        IAirWaybillFwbAddressData AlsoNotifyFwbAddress { get; set; }
        /// <summary>
        /// Accounting information comes as three code and text pairs in numbered properties rather
        /// than a list, so the count is fixed at three.
        /// </summary>
        string AccountingInformationCode1 { get; set; }
        string AccountingInformation1 { get; set; }
        string AccountingInformationCode2 { get; set; }
        string AccountingInformation2 { get; set; }
        string AccountingInformationCode3 { get; set; }
        string AccountingInformation3 { get; set; }
        string SpecialServiceRequest1 { get; set; }
        string SpecialServiceRequest2 { get; set; }
        string SpecialServiceRequest3 { get; set; }
        string OtherServiceInformation1 { get; set; }
        string OtherServiceInformation2 { get; set; }
        string OtherServiceInformation3 { get; set; }
    }
}
