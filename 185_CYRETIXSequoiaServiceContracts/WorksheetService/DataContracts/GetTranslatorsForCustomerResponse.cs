/*
 * Returns the translator names as one string under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Runtime.Serialization;
	using ProtoBuf;
	
	[DataContract]
	[ProtoContract]
	public class GetTranslatorsByCustomerResponse
	{
		[ProtoMember(10)]
		public string TranslatorNames { get; set; }
	}
}
