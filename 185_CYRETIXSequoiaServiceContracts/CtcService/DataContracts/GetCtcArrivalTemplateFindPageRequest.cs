namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using CommonDto.Dto;
    using ProtoBuf;

    /// <summary>
    /// Request for paging find arrival template
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcArrivalTemplateFindPageRequest
    {
        /// <summary>
        /// Gets or sets the sequoia query search
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto SequoiaQuery { get; set; }

        /// <summary>
        /// Gets or sets the next page token
        /// for querying in the next page
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid? NextPageToken { get; set; }
    }
}
