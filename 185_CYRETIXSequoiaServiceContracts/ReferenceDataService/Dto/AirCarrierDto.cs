using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto
{
    /// <summary>
    /// Represents the parameters used to identify an Air Carrier
    /// </summary>
	[DataContract]
	[ProtoContract]
    public class AirCarrierDto
    {
        #region Data Contracts

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [DataMember]
		[ProtoMember(10)]
        public Guid AirCarrierID 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the Code
        /// </summary> 
        [DataMember]
		[ProtoMember(20)]
        public string Code 
        { 
			get; 
			set; 
		}
 
        /// <summary>
        /// Gets or sets the name
        /// </summary>
        [DataMember]
		[ProtoMember(30)]
        public string Name 
        { 
			get; 
			set; 
		}
 
        /// <summary>
        /// Gets or sets the Icao code
        /// </summary>
        [DataMember]
		[ProtoMember(40)]
        public string IcaoCode 
        { 
			get; 
			set; 
		}
 
        /// <summary>
        /// Gets or sets a value indicating whether [send FHL]
        /// </summary>
        [DataMember]
		[ProtoMember(50)]
        public bool SendFhl 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets a value indicating whether [send FWB]
        /// </summary>
        [DataMember]
		[ProtoMember(60)]
        public bool SendFwb 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the air waybill prefix.
        /// </summary>
        /// <value>The air waybill prefix.</value>
        [DataMember]
		[ProtoMember(70)]
        public string AirWaybillPrefix
        {
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the street1.
        /// </summary>
        /// <value>The street1.</value>
        [DataMember]
		[ProtoMember(80)]
        public string Street1 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the street2.
        /// </summary>
        /// <value>The street2.</value>
        [DataMember]
		[ProtoMember(90)]
        public string Street2 
        { 
			get; 
			set; 
		}
        
        /// <summary>
        /// Gets or sets the street3.
        /// </summary>
        /// <value>The street3.</value>
        [DataMember]
		[ProtoMember(100)]
        public string Street3 
        { 
			get; 
			set; 
		}
   
        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        [DataMember]
		[ProtoMember(110)]
        public string City 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the State.
        /// </summary>
        [DataMember]
        [ProtoMember(115)]
        public string State
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        /// <value>The post code.</value>
        [DataMember]
		[ProtoMember(120)]
        public string PostCode 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        [DataMember]
		[ProtoMember(130)]
        public CountryDto Country 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the telephone.
        /// </summary>
        /// <value>The telephone.</value>
        [DataMember]
		[ProtoMember(140)]
        public string Telephone 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>The fax.</value>
        [DataMember]
		[ProtoMember(150)]
        public string Fax 
        { 
			get; 
			set; 
		}
        
        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        [DataMember]
		[ProtoMember(160)]
        public string Email 
        { 
			get; 
			set; 
		}
        
        /// <summary>
        /// Gets or sets the website.
        /// </summary>
        /// <value>The website.</value>
        [DataMember]
		[ProtoMember(170)]
        public string Website 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is active; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
		[ProtoMember(180)]
        public bool IsActive 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        [DataMember]
		[ProtoMember(190)]
        public DateTime CreatedOn 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the created by user.
        /// </summary>
        /// <value>The created by.</value>
        [DataMember]
		[ProtoMember(200)]
        public Guid CreatedBy 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the modified date.
        /// </summary>
        /// <value>The modified on.</value>
        [DataMember]
		[ProtoMember(210)]
        public DateTime? ModifiedOn 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets the modified by user.
        /// </summary>
        /// <value>The modified by.</value>
        [DataMember]
		[ProtoMember(220)]
        public Guid? ModifiedBy 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets PIMA Address for FHL Messages
        /// </summary>
        [DataMember]
		[ProtoMember(230)]
        public string FhlPimaAddress 
        { 
			get; 
			set; 
		}

        /// <summary>
        /// Gets or sets PIMA Address for FWB Messages
        /// </summary>
        [DataMember]
		[ProtoMember(240)]
        public string FwbPimaAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the FWB version
        /// </summary>
        [DataMember]
		[ProtoMember(250)]
        public string FwbVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the AccountNumber
        /// </summary>
        [DataMember]
		[ProtoMember(260)]
        public string AccountNumber
        {
            get;
            set;
        }

        #endregion Data Contracts
    }
}
