/*
 * Wraps a list of regulatory control entries. The list is created empty in the constructor, so
 * entries can be appended to a new instance without a null check.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    #endregion

    [Serializable]
    [DataContract]
    [ProtoContract]
    public class FhlOtherControlInformationDto
    {
        public FhlOtherControlInformationDto()
        {
            RegulatoryControlInformation = new List<FhlRegulatoryControlInformationDto>();
        }

        #region Member Accessor Field - _RegulatoryControlInformation

        /// <summary>
        /// The only member uses tag 20 rather than 10. Protobuf readers match members by tag, not
        /// by order, so it must stay 20 for existing payloads to be read.
        /// </summary>
        private IList<FhlRegulatoryControlInformationDto> _RegulatoryControlInformation;
        /// <summary>
        /// Gets or sets the RegulatoryControlInformation property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public IList<FhlRegulatoryControlInformationDto> RegulatoryControlInformation
        {
            get { return _RegulatoryControlInformation; }
            set { _RegulatoryControlInformation = value; }
        }

        #endregion
    }
}
