/*
 * Empty reply to a bill of lading instructions generation request.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GenerateBillOfLadingInstructionsResponse
    {
    }
}
