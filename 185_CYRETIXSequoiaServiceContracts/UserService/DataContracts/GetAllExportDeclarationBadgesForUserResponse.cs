namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a GetAllExportDeclarationBadgesForUserResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAllExportDeclarationBadgesForUserResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetAllExportDeclarationBadgesForUserResponse"/> class.
        /// </summary>
        public GetAllExportDeclarationBadgesForUserResponse()
        {
            this.ExportBadges = new List<BadgeDto>();
        }

        /// <summary>
        /// Gets or sets ExportBadges
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<BadgeDto> ExportBadges { get; set; }
    }
}
