/*
 * Describes one named SMTP mail configuration for WCF and protobuf-net: a numeric Type, host,
 * port, username, domain, password and SSL switch, plus client secret, application client and
 * directory tenant identities.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SmtpConfigurationDto
    {
        #region Properties

        [DataMember]
        [ProtoMember(10)]
        public Guid SmtpConfigurationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Name { get; set; }

        /// <summary>
        /// Type is a bare int at tag 25, so the contract does not restrict it to known values.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public int Type { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string ClientSecretValue { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string ApplicationClientIdentity { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string DirectoryTenantIdentity { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string HostAddress { get; set; }

        [DataMember]
        [ProtoMember(65)]
        public string Username { get; set; }

        /// <summary>
        /// Port is a string, so any text, including empty or non-numeric values, passes through the
        /// contract unchanged.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string Port { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string Domain { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string Password { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public bool UseSsl { get; set; }
        #endregion
    }
}
