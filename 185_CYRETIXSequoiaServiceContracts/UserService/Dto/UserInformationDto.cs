namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// Class that defines user information properties.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UserInformationDto
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserInformationDto"/> class.
        /// </summary>
        public UserInformationDto()
        {
            this.RoleInformation = new List<UserRoleInformationDto>();
        }

        /// <summary>
        /// Gets or sets UserId - User's id
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets UserName - User's Name
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets FullName - User's Given and Family Name
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public string FullName { get; set; }

        /// <summary>
        /// Gets or sets SiteId - User's site id
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public Guid SiteId { get; set; }

        /// <summary>
        /// Gets or sets SiteName - User's site Name
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets RoleInformation - User association with ui application roles
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public IList<UserRoleInformationDto> RoleInformation { get; set; }

        /// <summary>
        /// Gets or sets Email - User's email address
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets WindowsSid - User's Windows authentication Sid
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string WindowsSid { get; set; }

        /// <summary>
        /// Gets or sets ExternalId - User's external identifier
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public string ExternalId { get; set; }
    }
}
