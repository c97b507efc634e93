/*
 * Empty reply to an Iata other charge code maintenance delete request.
 */
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	using System.Runtime.Serialization;
	using ProtoBuf;
	
	[DataContract]
	[ProtoContract]
	public class DeleteIataOtherChargeCodeMaintenanceResponse
    {
	}
}
