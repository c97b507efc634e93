/*
 * Holds one regulatory control entry: a country as a CountryLookupDto plus three identifier
 * strings. Each property is field-backed with no checks or defaults, so the country reference
 * starts null and the strings may be null or empty. Unlike the list type that holds it, this type
 * is not marked [Serializable], so only the data contract and protobuf paths apply.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    #region Using Directives

    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    using ProtoBuf;

    using System.Runtime.Serialization;

    #endregion

    [DataContract]
    [ProtoContract]
    public class FhlRegulatoryControlInformationDto
    {
        #region Member Accessor Field - _Country

        /// <summary>
        /// The country is stored as a nested lookup DTO rather than a code string, so a serialized
        /// entry carries the whole lookup object. Tags start at 20 here.
        /// </summary>
        private CountryLookupDto _Country;
        /// <summary>
        /// Gets or sets the Country property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public CountryLookupDto Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        #endregion

        #region Member Accessor Field - _InformationIdentifier

        /// <summary>
        /// The three identifier strings are independent, and nothing here requires any of them to
        /// be set.
        /// </summary>
        private string _InformationIdentifier;
        /// <summary>
        /// Gets or sets the InformationIdentifier property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public string InformationIdentifier
        {
            get { return _InformationIdentifier; }
            set { _InformationIdentifier = value; }
        }

        #endregion

        #region Member Accessor Field - _ControlInformationIdentifier

        private string _ControlInformationIdentifier;
        /// <summary>
        /// Gets or sets the ControlInformationIdentifier property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public string ControlInformationIdentifier
        {
            get { return _ControlInformationIdentifier; }
            set { _ControlInformationIdentifier = value; }
        }

        #endregion

        #region Member Accessor Field - _RegulatoryControlInformationIdentifier

        private string _RegulatoryControlInformationIdentifier;
        /// <summary>
        /// Gets or sets the RegulatoryControlInformationIdentifier property
        /// </summary>
        [DataMember, ProtoMember(50)]
        public string RegulatoryControlInformationIdentifier
        {
            get { return _RegulatoryControlInformationIdentifier; }
            set { _RegulatoryControlInformationIdentifier = value; }
        }

        #endregion
    }
}
