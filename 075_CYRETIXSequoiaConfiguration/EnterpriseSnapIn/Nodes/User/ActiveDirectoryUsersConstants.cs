/*
 * Holds the directory attribute names that ActiveDirectoryUser.SetDetails reads through
 * GetPropertyValue, along with title, body and separator text for a message about users that
 * already exist.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.User
{
    /// <summary>
    /// These are constants for Active Directory users
    /// </summary>
    internal class ActiveDirectoryUsersConstants
    {
        #region Constants

        /// <summary>
        /// If an entry lacks one of these attributes, GetPropertyValue returns an empty string, so
        /// the matching ActiveDirectoryUser property becomes empty rather than null.
        /// </summary>
        public const string SamAccountName = "samaccountname";
        public const string CommonName = "cn";
        public const string TelephoneNumber = "telephoneNumber";
        public const string Mobile = "mobile";
        public const string Mail = "mail";
        public const string ObjectSid = "objectSid";
        public const string UserPrincipalName = "userPrincipalName";
        public const string ExistingUsersTitle = "Existing Users";
        public const string ExistingUsersBody = "The following users already exist: ";
        public const string ExistingUsersSeperator = ", ";

        #endregion Constants
    }
}
