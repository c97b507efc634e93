using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto
{
    /// <summary>
    /// Represents the parameters used to identify a Country
    /// </summary>
	[DataContract]
    [ProtoContract]
	public class CountryDto
    {
        #region Data Contracts

        /// <summary>
        /// Gets or sets the Id of the country
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CountryID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the country
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string CountryName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Iso code of the country
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string IsoCode
        {
            get;
            set;
        }

        #endregion
    }
}
