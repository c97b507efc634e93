/*
 * Response returning TransitionalDataDto rows as a list under protobuf tag 10 and data-contract
 * Order 1.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetTransitionalDataResponse
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public List<TransitionalDataDto> WorksheetRowItems { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// A response built with new serialises an empty list here rather than null.
        /// DataContractSerializer does not call this constructor when it deserialises.
        /// </summary>
        public GetTransitionalDataResponse()
        {
            WorksheetRowItems = new List<TransitionalDataDto>();
        }
        #endregion
    }
}
