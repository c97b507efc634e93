/*
 * Holds the offline export declaration references and gross mass that sit inside a CDS declaration
 * identifier, for DataContract and protobuf-net.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsOfflineExportDeclarationIdentifierDto
	{
		[DataMember]
		[ProtoMember(10)]
		public string UniqueConsignmentReference { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string MovementReferenceNumber { get; set; }

		/// <summary>
		/// Nullable, so an unknown mass stays null rather than reading as zero.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
		public decimal? GrossMass { get; set; }
	}
}
