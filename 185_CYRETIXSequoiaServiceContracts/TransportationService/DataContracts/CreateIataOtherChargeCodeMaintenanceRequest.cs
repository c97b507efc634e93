/*
 * Request carrying one Iata other charge code maintenance record to create, as a data member and
 * as protobuf field 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class CreateIataOtherChargeCodeMaintenanceRequest
    {
        [DataMember]
        [ProtoMember(10)]
		public IataOtherChargeCodeMaintenanceDto IataOtherChargeCodeMaintenance
		{
			get;
			set;
		}
	}
}
