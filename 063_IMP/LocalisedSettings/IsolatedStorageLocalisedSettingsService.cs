/*
 * Saves and loads ILocalisedSettings objects as files in isolated storage scoped to the user, the
 * assembly and the roaming profile. Each settings object maps to one file named from its
 * SettingsId. The settings object writes and reads its own content through the stream this class
 * opens and closes.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Permissions;


namespace CYRETIX.Common.LocalisedSettings
{
    public class IsolatedStorageLocalisedSettingsService : ILocalisedSettingsService
    {
        #region Properties

        /// <summary>
        /// A single static store shared by every instance and both stream helpers.
        /// </summary>
        private static readonly IsolatedStorageFile m_UserStore =
            IsolatedStorageFile.GetStore(
                IsolatedStorageScope.User | IsolatedStorageScope.Assembly | IsolatedStorageScope.Roaming,
                null, null);

        #endregion

        #region Methods

        /// <summary>
        /// Throws ArgumentException when SettingsId is null or empty, because the file name comes
        /// from it.
        /// </summary>
        public void SaveSettings(ILocalisedSettings settings)
        {
            if (string.IsNullOrEmpty(settings.SettingsId))
            {
                throw new ArgumentException();
            }

            Stream _Stream = GetIsolatedStorageFileStream(GenerateFileNameFromID(settings.SettingsId), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

            if (_Stream == null)
            {
                throw new FileNotFoundException();
            }

            // Truncates before writing, so a shorter save does not leave the tail of an older,
            // longer file behind.
            _Stream.SetLength(0);
            settings.Save(_Stream);
            _Stream.Flush();
            _Stream.Close();
        }

        public void ReadSettings(ILocalisedSettings settings)
        {
            if (string.IsNullOrEmpty(settings.SettingsId))
            {
                throw new ArgumentException();
            }

            // Opened with FileMode.Open, so a missing file makes the helper return null.
            Stream _Stream = GetIsolatedStorageFileStream(GenerateFileNameFromID(settings.SettingsId), FileMode.Open);
            // With no saved file, the settings object is left as it was and no exception is
            // raised.
            if (_Stream == null) return;

            settings.Read(_Stream);
            _Stream.Close();
        }

        [IsolatedStorageFilePermission(SecurityAction.Demand)]
        private static Stream GetIsolatedStorageFileStream(string fileName, FileMode fileMode)
        {
            try
            {
                // Only FileNotFoundException turns into a null result; other errors reach the
                // caller.
                return new IsolatedStorageFileStream(fileName, fileMode, m_UserStore);
            }
            catch (System.IO.FileNotFoundException)
            {
                return null;
            }
        }

        [IsolatedStorageFilePermission(SecurityAction.Demand)]
        private static Stream GetIsolatedStorageFileStream(string fileName, FileMode fileMode, FileAccess fileAccess,
                                                           FileShare fileShare)
        {
            try
            {
                return new IsolatedStorageFileStream(fileName, fileMode, fileAccess, fileShare, m_UserStore);
            }
            catch (System.IO.FileNotFoundException)
            {
                return null;
            }
        }

        private static string GenerateFileNameFromID(string SettingsID)
        {
            // "Main" becomes "Main.Xml".
            return SettingsID + ".Xml";
        }

        #endregion
    }
}
