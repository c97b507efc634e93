using System;
using System.IO;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Launcher.Properties;

namespace CYRETIX.Sequoia.Client.Launcher
{
    internal class ClientAppFolderPathImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public string GetClientAppFolderPath()
        {
            var clientAppLocationSpecifiedInConfig = Settings.Default.ClientAppLocation;
            if (string.IsNullOrEmpty(clientAppLocationSpecifiedInConfig))
            {
                // if user hasn't specified a location, use the O/S
                // AppData equivalent for the current logged-in user
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            }

            var formattedPath = Environment.ExpandEnvironmentVariables(clientAppLocationSpecifiedInConfig);
            if (!Directory.Exists(formattedPath))
            {
                Logger.Debug(x => x.Message("Creating directory [{0}] as it does not currently exist", formattedPath));
                Directory.CreateDirectory(formattedPath);
            }

            if (!IsUserPermittedToWrite(formattedPath))
            {
                throw new InvalidOperationException(string.Format("User does not have the write permission to the ClientAppLocation folder [{0}] specified in the config. Check the log for more information.", formattedPath));
            }

            return formattedPath;
        }

        private bool IsUserPermittedToWrite(string folderName)
        {
            // quick and dirty way of determining whether the user has the write permission.
            // a more correct way is to get the user's access control list and see if they have the write permission.
            // However, in this instance, any exception will also mean that the user doesn't have the permission, so
            // we're fine just doing this.
            try
            {
                var fileName = Path.Combine(folderName, PathWrapper.GetRandomFileName());
                using (var sw = File.CreateText(fileName))
                {
                    sw.Flush();
                }

                File.Delete(fileName);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("Error occurred whilst trying to determine if user has write access to folder {0}", folderName), ex);
                return false;
            }
        }
    }
}
