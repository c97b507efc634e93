namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
	using System;
	using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class IcsFunctionalErrorDto
	{

		[DataMember]
		[ProtoMember(100)]
		public System.String TechnicalErrorMessage { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public System.String Description { get; set; }

		/// <summary>
		/// Mandatory field, can be: IE303-128, IE303-129, IE303-299, IE303_SEAL206, IE303-130,
		/// IE303-131, IE182_E197
		/// </summary>
		[DataMember]
		[ProtoMember(300)]
		public System.String ValidationCode { get; set; }

		/// <summary>
		/// Mandatory field. Example : TransportEquipment(3).TransportEquipmentSeal(1).IdentifierOrMarkOfTheSeal
		/// </summary>
		[DataMember]
		[ProtoMember(400)]
		public System.String Pointer { get; set; }

		/// <summary>
		/// Mandatory field. Example : Seal number 23231256 is not correct
		/// </summary>
		[DataMember]
		[ProtoMember(500)]
		public System.String FriendlyFormattedError { get; set; }
	}
}
