/*
 * Creates and deletes .lnk files in the all-users Start Menu and desktop folders. Each public
 * create method finds a destination folder through Environment.SpecialFolder, picks the link file
 * name and passes both to CreateShortCut. CreateShortCut makes the folder if needed, drives a COM
 * object created from a class id, and reports success as a bool. The remove methods build the same
 * kind of path and hand it to RemoveShortCut, which deletes the file only if it is present.
 * Failures in either private helper are logged as warnings and swallowed, not rethrown.
 */
using System;
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.ShortCut
{
    /// <summary>
    /// This class will attempt to create a short cut.
    /// </summary>
    public class ShortCutCreator : IShortCutCreator
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Create a short cut in the start menu
        /// </summary>
        public bool CreateShortCutInStartMenu(string filePath, string fileName, string startMenuFolder, string shortcutFileName)
        {
            // startMenuFolder is joined under the common Start Menu, so "Tools" names a subfolder;
            // CreateShortCut creates it if it is missing.
            var destinationPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu), startMenuFolder);
            string linkFileName;

            // With no shortcut name, the link takes the target's name with its extension swapped,
            // so fileName "App.exe" gives "App.lnk" in the destination folder. A given
            // shortcutFileName is used as is, with no extension added.
            if (string.IsNullOrEmpty(shortcutFileName))
            {
                linkFileName = Path.Combine(destinationPath, Path.ChangeExtension(fileName, "lnk"));
            }
            else
            {
                linkFileName = Path.Combine(destinationPath, shortcutFileName);
            }

            return CreateShortCut(filePath, fileName, destinationPath, linkFileName);
        }

        /// <summary>
        /// Create a short cut on the desktop
        /// </summary>        
        public bool CreateShortCutOnDesktop(string filePath, string fileName, string shortcutFileName)
        {
            var destinationPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
            string linkFileName;

            if (string.IsNullOrEmpty(shortcutFileName))
            {
                linkFileName = Path.Combine(destinationPath, Path.ChangeExtension(fileName, "lnk"));
            }
            else
            {
                linkFileName = Path.Combine(destinationPath, shortcutFileName);
            }

            return CreateShortCut(filePath, fileName, destinationPath, linkFileName);
        }

        /// <summary>
        /// Remove a short cut from the start menu
        /// </summary>        
        public void RemoveShortCutFromStartMenuIfItExists(string startMenuFolder, string shortcutFileName)
        {

            // The create methods have a fallback name, but this method does not, so
            // shortcutFileName must be the full link file name including ".lnk".
            var linkFileName = Path.Combine(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu), startMenuFolder),
                shortcutFileName);

            RemoveShortCut(linkFileName);
        }

        /// <summary>
        /// Remove a short cut from the desktop
        /// </summary>
        public void RemoveShortCutFromDesktopIfItExists(string shortcutFileName)
        {
            var linkFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), shortcutFileName);

            RemoveShortCut(linkFileName);
        }

        /// <summary>
        /// Remove the shortcut if it exists.
        /// </summary>
        private static void RemoveShortCut(string linkFileName)
        {
            // Any exception from the existence check or the delete is caught and logged as a
            // warning, so callers never see a failure. A missing file is only logged at debug
            // level.
            try
            {
                Logger.Debug(x => x.Message("Looking for file {0}", linkFileName));

                if (File.Exists(linkFileName))
                {
                    Logger.Debug(x => x.Message("attempting to delete {0}", linkFileName));

                    File.Delete(linkFileName);

                    Logger.Debug(x => x.Message("deleted {0}", linkFileName));
                }
                else
                {
                    Logger.Debug(x => x.Message("Could not find {0}", linkFileName));
                }
            }
            catch (Exception ex)
            {

                Logger.Warn(x => x.Message("Error occured attempting to delete file {0}", linkFileName).Exception(ex));
            }
        }

        /// <summary>
        /// Create a short cut file in the destination path
        /// </summary>
        private bool CreateShortCut(string filePath, string fileName, string destinationPath, string linkFileName)
        {

            Logger.Debug(x => x.Message("Attempting to create a short cut for {0} in {1}", fileName, destinationPath));

            // result stays true unless the catch below runs, so false means an exception was
            // thrown while creating the folder or making the COM calls.
            var result = true;

            try
            {
                // The folder must exist before Save writes the link file into it.
                if (!Directory.Exists(destinationPath))
                {
                    Logger.Debug(x => x.Message("Now attempting to create directory {0}", destinationPath));
                    Directory.CreateDirectory(destinationPath);
                    Logger.Debug(x => x.Message("Directory created!", destinationPath));
                }

                // The COM object is late-bound through dynamic, so the member names used below are
                // resolved only at run time.
                dynamic shell = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));

                try
                {
                    dynamic shortcut = shell.CreateShortcut(linkFileName);

                    try
                    {
                        // The target is filePath joined with fileName, so "C:\App" and "App.exe"
                        // give "C:\App\App.exe". The working directory is the folder itself.
                        shortcut.TargetPath = Path.Combine(filePath, fileName);
                        shortcut.WorkingDirectory = filePath;
                        shortcut.Save();

                        Logger.Debug(x => x.Message("Shortcut created!"));
                    }
                    finally
                    {
                        // The nested finally blocks release the shortcut before the shell that
                        // made it, even if setting properties or Save throws.
                        System.Runtime.InteropServices.Marshal.FinalReleaseComObject(shortcut);
                    }
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(shell);
                }
            }
            catch (Exception ex)
            {

                Logger.Warn(x => x.Message("Unable to create short cut").Exception(ex));
                result = false;
            }

            return result;
        }
    }
}
