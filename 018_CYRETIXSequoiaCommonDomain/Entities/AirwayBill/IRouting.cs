/*
 * Declares the routing section: departure and destination ports, first and onward carriers,
 * requested flights, currency and charge code, and declared values for carriage, customs and
 * insurance.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IRouting : ISequoiaEntity, IUniqueIdentifier
    {
        string AirportOfDepartureAndRouting { get; set; }
        string ReferenceNumber { get; set; }
        string OptionalShippingInformation1 { get; set; }
        string OptionalShippingInformation2 { get; set; }
        string DestinationPort { get; set; }
        string FirstCarrier { get; set; }
        string FirstOnwardDestinationPort { get; set; }
        string FirstOnwardDestinationCarrier { get; set; }
        string SecondOnwardDestinationPort { get; set; }
        string SecondOnwardDestinationCarrier { get; set; }
        string Currency { get; set; }
        bool WeightValuationIndicator { get; set; }
        bool OtherChargesIndicator { get; set; }
        /// <summary>
        /// Each declared value pairs a nullable decimal with a "No" flag (NoValueDeclared,
        /// NoCustomsValue, NoInsuranceValue). The interface does not force them to agree, so null
        /// with the flag false is possible.
        /// </summary>
        decimal? ValueForCarriage { get; set; }
        bool NoValueDeclared { get; set; }
        decimal? ValueForCustoms { get; set; }
        bool NoCustomsValue { get; set; }
        string DestinationPortName { get; set; }
        string RequestedFlight1 { get; set; }
        string RequestedFlight2 { get; set; }
        decimal? AmountOfInsurance { get; set; }
        bool NoInsuranceValue { get; set; }
        string FirstDestinationPort { get; set; }
        string FirstCarrierDescription { get; set; }
        string ChargeCode { get; set; }
    }
}
