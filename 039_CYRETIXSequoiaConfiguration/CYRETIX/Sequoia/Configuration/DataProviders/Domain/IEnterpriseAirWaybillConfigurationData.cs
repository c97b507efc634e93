/*
 * Enterprise-wide air waybill settings, with no site id, unlike the per-site air waybill settings:
 * IATA code, CASS, default currency, weight valuation and other charges indicators, three flags
 * that turn off default values for carriage, customs and insurance, a signature, trading
 * conditions text, a house image, and several int defaults whose meaning is set by whatever code
 * reads them.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IEnterpriseAirWaybillConfigurationData
    {
        Guid EnterpriseAirWaybillConfigurationId { get; set; }
        string IataCode { get; set; }
        string Cass { get; set; }
        string DefaultCurrency { get; set; }
        string WeightValuationIndicator { get; set; }
        string OtherChargesIndicator { get; set; }
        bool NoDefaultValueForCarriage { get; set; }
        bool NoDefaultValueForCustoms { get; set; }
        bool NoDefaultValueForInsurance { get; set; }
        string Signature { get; set; }
        string TradingConditions { get; set; }
        int AlsoNotifyDefault { get; set; }
        int OtherServiceInfoDefault { get; set; }
        int AccountingInformationDefault { get; set; }
        int SpecialServiceRequestDefault { get; set; }
        byte[] HouseImage { get; set; }
        int DefaultSciType { get; set; }
    }
}
