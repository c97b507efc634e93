/*
 * Routing, carrier and declared-value data for an air waybill, stored as plain strings, bools and
 * nullable decimals. Ports and carriers are free text rather than lookups. Each declared amount
 * has a matching "No…" flag, and the class does not tie the two together.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class Routing : IRouting
    {
        #region IRouting Members

        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string AirportOfDepartureAndRouting { get; set; }
        public string ReferenceNumber { get; set; }
        public string OptionalShippingInformation1 { get; set; }
        public string OptionalShippingInformation2 { get; set; }
        public string DestinationPort { get; set; }
        public string FirstCarrier { get; set; }
        public string FirstOnwardDestinationPort { get; set; }
        public string FirstOnwardDestinationCarrier { get; set; }
        public string SecondOnwardDestinationPort { get; set; }
        public string SecondOnwardDestinationCarrier { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Both indicator flags are plain bools, so a new instance reads false rather than unknown.
        /// </summary>
        public bool WeightValuationIndicator { get; set; }
        public bool OtherChargesIndicator { get; set; }
        /// <summary>
        /// ValueForCarriage and NoValueDeclared are independent. Setting the flag does not clear
        /// the amount, so a record can carry both and callers decide which one wins. The same holds
        /// for customs with NoCustomsValue and for insurance with NoInsuranceValue.
        /// </summary>
        public decimal? ValueForCarriage { get; set; }
        public bool NoValueDeclared { get; set; }
        public decimal? ValueForCustoms { get; set; }
        public bool NoCustomsValue { get; set; }
        public string DestinationPortName { get; set; }
        /// <summary>
        /// Requested flights are kept as raw strings with no date or number parsing.
        /// </summary>
        public string RequestedFlight1 { get; set; }
        public string RequestedFlight2 { get; set; }
        public decimal? AmountOfInsurance { get; set; }
        public bool NoInsuranceValue { get; set; }
        public string FirstDestinationPort { get; set; }
        public string FirstCarrierDescription { get; set; }
        public string ChargeCode { get; set; }

        #endregion
    }
}
