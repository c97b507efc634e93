/*
 * Routing and value section of an air waybill, covering the route and carriers, currency, declared
 * values, insurance and requested flights. Amounts are nullable decimals set beside plain bool
 * flags. A missing amount and a "no value" flag are therefore separate fields, and this type does
 * nothing to keep them in step.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class RoutingDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid AirWaybillRoutingId { get; set; }

		/// <summary>
		/// Route, ports and carriers are free strings; no code here checks their format.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public string AirportOfDepartureAndRouting { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string ReferenceNumber { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string OptionalShippingInformation1 { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string OptionalShippingInformation2 { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string DestinationPort { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public string FirstCarrier { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public string FirstOnwardDestinationPort { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public string FirstOnwardDestinationCarrier { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public string SecondOnwardDestinationPort { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public string SecondOnwardDestinationCarrier { get; set; }

		/// <summary>
		/// Currency is free text, and nothing here ties it to the amounts below.
		/// </summary>
		[DataMember]
		[ProtoMember(120)]
		public string Currency { get; set; }

		/// <summary>
		/// Plain bools become false when a sender leaves them out, so a missing flag reads as not
		/// set.
		/// </summary>
		[DataMember]
		[ProtoMember(130)]
		public bool WeightValuationIndicator { get; set; }

		[DataMember]
		[ProtoMember(140)]
		public bool OtherChargesIndicator { get; set; }

		/// <summary>
		/// ValueForCarriage and NoValueDeclared can both be set at once, since nothing here checks
		/// them against each other.
		/// </summary>
		[DataMember]
		[ProtoMember(150)]
		public decimal? ValueForCarriage { get; set; }

		[DataMember]
		[ProtoMember(160)]
		public bool NoValueDeclared { get; set; }

		[DataMember]
		[ProtoMember(170)]
		public decimal? ValueForCustoms { get; set; }

		[DataMember]
		[ProtoMember(180)]
		public bool NoCustomsValue { get; set; }

		[DataMember]
		[ProtoMember(190)]
		public string DestinationPortName { get; set; }

		/// <summary>
		/// There are two requested flight slots; a third would need a new property and a new tag.
		/// </summary>
		[DataMember]
		[ProtoMember(200)]
		public string RequestedFlight1 { get; set; }

		[DataMember]
		[ProtoMember(210)]
		public string RequestedFlight2 { get; set; }

		[DataMember]
		[ProtoMember(220)]
		public decimal? AmountOfInsurance { get; set; }

		[DataMember]
		[ProtoMember(230)]
		public bool NoInsuranceValue { get; set; }

		/// <summary>
		/// FirstDestinationPort and FirstCarrierDescription are separate members from
		/// DestinationPort and FirstCarrier above, with their own tags 240 and 250.
		/// </summary>
		[DataMember]
		[ProtoMember(240)]
		public string FirstDestinationPort { get; set; }

		[DataMember]
		[ProtoMember(250)]
		public string FirstCarrierDescription { get; set; }

		[DataMember]
		[ProtoMember(260)]
		public string ChargeCode { get; set; }
	}
}
