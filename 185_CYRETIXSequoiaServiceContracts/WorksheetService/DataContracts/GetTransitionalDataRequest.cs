/*
 * Request wrapping one FilterCriteriaDto under tag 10 and Order 1; with no constructor, the
 * criteria stay null until assigned.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetTransitionalDataRequest
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public FilterCriteriaDto SequoiaQuery { get; set; }   
        #endregion

        #region Constructors
        #endregion
    }
}
