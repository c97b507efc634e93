namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.User
{
    #region Using Directives

    using System.DirectoryServices;
    using System.Security.Principal;
    using CYRETIX.Sequoia.SecurityObjectModel;

    #endregion

    /// <summary>
    /// This is a helper class for the Active Directory User
    /// </summary>
    internal class ActiveDirectoryUser
    {
        #region Public Properties

        public string SamAccountName { get; private set; }
        public string CommonName { get; private set; }
        public string TelephoneNumber { get; private set; }
        public string Mobile { get; private set; }
        public string Mail { get; private set; }
        public string WindowsSID { get; private set; }
        public string UserPrincipleName { get; set; }

        #endregion Public Properties

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveDirectoryUser"/> class.
        /// </summary>
        /// <param name="activeDirectoryPath">The active directory path.</param>
        public ActiveDirectoryUser(string activeDirectoryPath)
        {
            // Simply return if we dont have a valid path here, user configured this wrong
            if (!DirectoryEntry.Exists(activeDirectoryPath))
            {
                return;
            }

            DirectoryEntry directoryEntry = new DirectoryEntry(activeDirectoryPath);
            SetDetails(directoryEntry);

            // These derived items need the activeDirectoryPath
            WindowsSID = DeriveWindowsSID(activeDirectoryPath);
            UserPrincipleName = DeriveUserPrincipleName(activeDirectoryPath);       
        }

        #endregion Ctor

        #region Public Methods

        /// <summary>
        /// Derives the Windows SID
        /// </summary>
        /// <param name="activeDirectoryPath">The active directory path.</param>
        /// <returns></returns>
        private static string DeriveWindowsSID(string activeDirectoryPath)
        {
            DirectoryEntry directoryEntry = new DirectoryEntry(activeDirectoryPath, null, null, AuthenticationTypes.Secure);
            return new SecurityIdentifier((byte[])directoryEntry.Properties["objectSid"][0], 0).Value;
        }

        /// <summary>
        /// Derives the user principle name.
        /// </summary>
        /// <param name="activeDirectoryPath">The active directory path.</param>
        /// <returns></returns>
        private string DeriveUserPrincipleName(string activeDirectoryPath)
        {
            DirectoryEntry directoryEntry = new DirectoryEntry(activeDirectoryPath, null, null, AuthenticationTypes.Secure);

            PropertyValueCollection userPrincipalNames = directoryEntry.Properties["userPrincipalName"];
            return userPrincipalNames.Count > 0 ? userPrincipalNames[0] as string : null;
        }

        /// <summary>
        /// Sets the details.
        /// </summary>
        /// <param name="directoryEntry">The directory entry.</param>
        private void SetDetails(DirectoryEntry directoryEntry)
        {
            SamAccountName = GetPropertyValue(directoryEntry, ActiveDirectoryUsersConstants.SamAccountName);
            CommonName = GetPropertyValue(directoryEntry, ActiveDirectoryUsersConstants.CommonName);
            TelephoneNumber = GetPropertyValue(directoryEntry, ActiveDirectoryUsersConstants.TelephoneNumber);
            Mobile = GetPropertyValue(directoryEntry, ActiveDirectoryUsersConstants.Mobile);
            Mail = GetPropertyValue(directoryEntry, ActiveDirectoryUsersConstants.Mail);
        }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <param name="directoryEntry">The directory entry.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        private static string GetPropertyValue(DirectoryEntry directoryEntry, string propertyName)
        {
            PropertyValueCollection propertyValueCollection = directoryEntry.Properties[propertyName];

            // Just incase I missed one, always return a valid string here
            if (propertyValueCollection.Count <= 0)
            {
                return string.Empty;
            }

            return propertyValueCollection[0].ToString();
        }

        /// <summary>
        /// Sets the user details.
        /// </summary>
        /// <param name="user">The <see cref="User"/> object whos details will be set.</param>
        public void SetUserDetails(User user)
        {
            if (SamAccountName != null)
            {
                user.UserName = SamAccountName;
            }

            if (CommonName != null)
            {
                user.FullName = CommonName;
            }

            if (TelephoneNumber != null)
            {
                user.Extention = TelephoneNumber;
            }

            if (Mobile != null)
            {
                user.MobilePhone = Mobile;
            }

            if (Mail != null)
            {
                user.EmailAddress = Mail;
            }

            if (WindowsSID != null)
            {
                user.WindowsSID = WindowsSID;
                
            }

            if (UserPrincipleName != null)
            {
                user.UserPrincipalName = UserPrincipleName;
            }

            user.IsActiveDirectoryUser = true;
        }

        #endregion Public Methods
    }
}
