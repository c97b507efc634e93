using System;
using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	/// <summary>
	/// Identifier for an Ocean document. Contains the parent of the document (booking, shipment, etc.), User Id of which user downloaded it and its document type.
	/// </summary>
	[Serializable]
	[DataContract]
	[ProtoContract]
	public class OceanDocumentIdentifierDto
	{
		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		[DataMember]
		[ProtoMember(10)]
		public EntityIdentifierDto Parent { get; set; }
		/// <summary>
		/// Gets the user identifier.
		/// </summary>
		/// <value>The user identifier.</value>
		[DataMember]
		[ProtoMember(20)]
		public Guid UserId { get; set; }
		
		/// <summary>
		/// Gets the document type.
		/// </summary>
		/// <value>The type of the document.</value>
		[DataMember]
		[ProtoMember(30)]
		public int DocumentType { get; set; }
	}
}
