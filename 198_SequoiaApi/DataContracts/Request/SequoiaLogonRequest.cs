/*
 * Logon credentials contract holding a user name and a password.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract]
    public class SequoiaLogonRequest
    {
        [DataMember(Order = 10)]
        public string UserName { get; set; }

        /// <summary>
        /// XmlIgnore keeps Password out of XmlSerializer output, but DataMember still includes it
        /// in data contract serialization.
        /// </summary>
        [DataMember(Order = 20)]
        [XmlIgnore]
        public string Password { get; set; }
    }
}
