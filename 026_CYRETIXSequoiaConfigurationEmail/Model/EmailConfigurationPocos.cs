// Written for the build: the rows DataProvider reads and writes ([System].[SmtpConfiguration], [System].[CrmEmailConfiguration])
// and the JSON it keeps in SmtpConfiguration.Configuration, with the members DataProvider uses; no file of the first commit declares them.
namespace CYRETIX.Sequoia.Configuration.Email.DataProvider.PetaPoco.Model
{
    using System;

    using global::PetaPoco;

    /// <summary>
    /// The key is a GUID with no auto-increment, so it must be set before Insert; DataProvider sets
    /// it with a comb GUID.
    /// </summary>
    [TableName("[System].[SmtpConfiguration]")]
    [PrimaryKey("SmtpConfigurationID", autoIncrement = false)]
    public class SmtpConfigurationPoco
    {
        [Column("SmtpConfigurationID")]
        public Guid SmtpConfigurationId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("SmtpConfigurationType")]
        public int SmtpConfigurationType { get; set; }

        /// <summary>
        /// Holds the JSON text of a SerializableSmtpConfigurationData, with every setting that has
        /// no column of its own.
        /// </summary>
        [Column("Configuration")]
        public string Configuration { get; set; }
    }

    [TableName("[System].[CrmEmailConfiguration]")]
    [PrimaryKey("CrmEmailConfigurationID", autoIncrement = false)]
    public class CrmEmailConfigurationPoco
    {
        /// <summary>
        /// Named EmailConfigurationId while its column and the data object use
        /// CrmEmailConfigurationId, so DataProvider copies it by hand.
        /// </summary>
        [Column("CrmEmailConfigurationID")]
        public Guid EmailConfigurationId { get; set; }

        [Column("SenderEmailAddress")]
        public string SenderEmailAddress { get; set; }

        [Column("EmailSignatureRichText")]
        public string EmailSignatureRichText { get; set; }

        /// <summary>
        /// Refers to the SMTP configuration this one sends through. It is Guid.Empty when the row
        /// was inserted without one.
        /// </summary>
        [Column("SmtpConfigurationID")]
        public Guid SmtpConfigurationId { get; set; }
    }

    /// <summary>
    /// Gives the shape of the Configuration JSON. Port is text, and a property missing from the
    /// JSON deserializes to null or false.
    /// </summary>
    public class SerializableSmtpConfigurationData
    {
        public string ClientSecretValue { get; set; }

        public string ApplicationClientIdentity { get; set; }

        public string DirectoryTenantIdentity { get; set; }

        public string Domain { get; set; }

        public string HostAddress { get; set; }

        public string Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool UseSsl { get; set; }
    }
}
