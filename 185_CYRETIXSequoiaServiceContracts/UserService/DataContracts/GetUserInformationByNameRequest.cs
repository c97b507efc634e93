namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;


    using ProtoBuf;

    /// <summary>
    /// Data contract for get User information by name request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetUserInformationByNameRequest
    {
        /// <summary>
        /// Gets or sets UserName - User name
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string UserName { get; set; }
    }
}
