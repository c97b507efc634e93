using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    [DataContract]
    [ProtoContract]
    public class AccountDto
    {
        public AccountDto()
	    {
	        this.Addresses = new List<AccountAddressDto>();
	    }

        /// <summary>
		/// Gets or sets account id.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
        public Guid AccountId { get; set; }

        /// <summary>
		/// Gets or sets site id.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
        public Guid SiteId { get; set; }

        /// <summary>
		/// Gets or sets country id.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
        public Guid? CountryId { get; set; }

        /// <summary>
		/// Gets or sets short code.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
        public string ShortCode { get; set; }

        /// <summary>
		/// Gets or sets name.
		/// </summary>
		[DataMember]
		[ProtoMember(50)]
        public string Name { get; set; }

        /// <summary>
		/// Gets or sets account number.
		/// </summary>
        [DataMember]
		[ProtoMember(60)]
        public string AccountNumber { get; set; }

        /// <summary>
		/// Gets or sets eori.
		/// </summary>
		[DataMember]
		[ProtoMember(70)]
        public string Eori { get; set; }

        /// <summary>
		/// Gets or sets main phone.
		/// </summary>
		[DataMember]
		[ProtoMember(80)]
        public string MainPhone { get; set; }

        /// <summary>
		/// Gets or sets fax.
		/// </summary>
		[DataMember]
		[ProtoMember(90)]
        public string Fax { get; set; }

        /// <summary>
		/// Gets or sets website.
		/// </summary>
		[DataMember]
		[ProtoMember(100)]
        public string Website { get; set; }

        /// <summary>
		/// Gets or sets is customer.
		/// </summary>
		[DataMember]
		[ProtoMember(110)]
        public bool? IsCustomer { get; set; }

        /// <summary>
		/// Gets or sets is prospect.
		/// </summary>
		[DataMember]
		[ProtoMember(120)]
        public bool? IsProspect { get; set; }

        /// <summary>
		/// Gets or sets is supplier.
		/// </summary>
		[DataMember]
		[ProtoMember(130)]
        public bool? IsSupplier { get; set; }

        /// <summary>
		/// Gets or sets is active.
		/// </summary>
		[DataMember]
		[ProtoMember(140)]
        public bool IsActive { get; set; }

        /// <summary>
		/// Gets or sets single use.
		/// </summary>
		[DataMember]
		[ProtoMember(150)]
        public bool IsSingleUse { get; set; }

        /// <summary>
		/// Gets or sets notes.
		/// </summary>
		[DataMember]
		[ProtoMember(160)]
        public string Notes { get; set; }

        /// <summary>
		/// Gets or sets created by.
		/// </summary>
		[DataMember]
		[ProtoMember(170)]
        public Guid CreatedBy { get; set; }

        /// <summary>
		/// Gets or sets created on.
		/// </summary>
		[DataMember]
		[ProtoMember(180)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
		/// Gets or sets modified by.
		/// </summary>
		[DataMember]
		[ProtoMember(190)]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
		/// Gets or sets modified on.
		/// </summary>
		[DataMember]
		[ProtoMember(200)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
		/// Gets or sets unpunctuated name.
		/// </summary>
        [DataMember]
		[ProtoMember(210)]
        public string UnpunctuatedName { get; set; }

        /// <summary>
		/// Gets or sets account addresses.
		/// </summary>
        [DataMember]
		[ProtoMember(220)]
        public List<AccountAddressDto> Addresses { get; set; }

        /// <summary>
		/// Gets or sets external id.
		/// </summary>
        [DataMember]
		[ProtoMember(230)]
        public string ExternalId { get; set; }

        /// <summary>
		/// Gets or sets vat number.
		/// </summary>
		[DataMember]
		[ProtoMember(240)]
        public string VatNumber { get; set; }

		[DataMember]
		[ProtoMember(250)]
		public string SecondaryEori { get; set; }
    }
}
