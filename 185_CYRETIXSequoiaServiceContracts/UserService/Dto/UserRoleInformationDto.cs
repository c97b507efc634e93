/*
 * Wire contract for one user role; its mapper copies all three fields by matching name and carries
 * no id.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
    [DataContract]
    [ProtoContract]
    public class UserRoleInformationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string RoleTypeKey { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string RoleName { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string PrintClientName { get; set; }
    }
}
