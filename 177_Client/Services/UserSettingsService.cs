/*
 * Stores per-user settings through a user service client, keyed by setting name and the user id
 * read once from the credential service at construction. Strings are stored as they are; other
 * types are serialised to XML when written and deserialised when read.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Server.Client.UserService;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public class UserSettingsService : ISettingsService
    {
        private readonly IUserServiceClient m_SettingsServiceClient; 
        private readonly Guid m_LoggedInUserId;

        public UserSettingsService(IUserServiceClient settingsServiceClient, ICredentialService credentialService)
        {
            m_SettingsServiceClient = settingsServiceClient;
            m_LoggedInUserId = credentialService.GetCredential().UserId;
        }

        /// <summary>
        /// A null stored value gives default(T), such as 0 for int or null for string;
        /// GetValueWithDefault returns the supplied default instead. Read errors aren't caught.
        /// </summary>
        public T GetValue<T>(string name)
        {
            var result = m_SettingsServiceClient.GetUserValue(m_LoggedInUserId, name);
            if (result == null)
                return default(T);

            return GetDeserializedResult<T>(result);
        }

        public T GetValueWithDefault<T>(string name, T defaultValue)
        {
            var result = m_SettingsServiceClient.GetUserValue(m_LoggedInUserId, name);
            if (result == null)
                return defaultValue;

            return GetDeserializedResult<T>(result);
        }

        private T GetDeserializedResult<T>(string result)
        {
            if (typeof(T) == typeof(string))
                return (T)Convert.ChangeType(result, typeof(T));

            return Utilities.DeserializeFromXml<T>(result);
        }

        /// <summary>
        /// Only the service call is guarded: failures there are logged at debug level and
        /// swallowed, while serialisation errors still reach the caller.
        /// </summary>
        public void SetValue<T>(string name, T value)
        {
            string _value;

            if (typeof(T) == typeof(string))
                _value = (string)Convert.ChangeType(value, typeof(string));
            else
                _value = Utilities.SerializeObjectToXml(value);

            try
            {
                m_SettingsServiceClient.SetUserValue(
                    m_LoggedInUserId,
                    name,
                    _value);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("An exception occured when storing user settings - ignoring as this is not critical").Exception(ex));
            }
        }

        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
