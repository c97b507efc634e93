namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a GetAllImportDeclarationBadgesForUserResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAllImportDeclarationBadgesForUserResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetAllImportDeclarationBadgesForUserResponse"/> class.
        /// </summary>
        public GetAllImportDeclarationBadgesForUserResponse()
        {
            this.ImportBadges = new List<BadgeDto>();
        }

        /// <summary>
        /// Gets or sets ImportBadges
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<BadgeDto> ImportBadges { get; set; }
    }
}
