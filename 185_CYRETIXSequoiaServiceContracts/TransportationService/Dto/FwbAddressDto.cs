/*
 * Describes an address with its contact details for WCF and protobuf-net transfer. The constructor
 * creates both contact collections, so a newly built instance never has them null.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class FwbAddressDto
	{
		#region Constructor
		/// <summary>
		/// DataContractSerializer does not run constructors, so after a WCF round trip a collection
		/// missing from the payload can still be null. Protobuf-net does run this constructor and
		/// adds items to the lists it creates.
		/// </summary>
		public FwbAddressDto()
		{
			Contacts = new List<string>();
			FwbAddressContacts = new List<FwbAddressContactDto>();
		}
		#endregion Constructor

		[DataMember]
		[ProtoMember(10)]
		public Guid FwbAddressId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string Name { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string Street { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string Place { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string PostCode { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string Country { get; set; }

		/// <summary>
		/// Contact is a single string kept beside the Contacts list and the FwbAddressContacts
		/// collection, and nothing in this class keeps the three consistent.
		/// </summary>
		[DataMember]
		[ProtoMember(70)]
		public string Contact { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public List<string> Contacts { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public string Number { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public string State { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public IList<FwbAddressContactDto> FwbAddressContacts { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public string AccountNumber { get; set; }

		[DataMember]
		[ProtoMember(130)]
		public string TraderIdentifier { get; set; }
	}
}
