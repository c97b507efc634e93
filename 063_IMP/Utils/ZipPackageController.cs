// Written for the build (no file of the first commit holds it): unpacks a zip package into a folder (DotNetZip), as the
// server installer (145_UI ExtractSequoiaFilesTask) calls it to unpack the Sequoia binaries.
using Ionic.Zip;

namespace CYRETIX.Common.Utils
{
    public class ZipPackageController
    {
        /// <summary>
        /// Extracts every entry of <paramref name="zipFile"/> below <paramref name="targetDirectory"/>, overwriting files already there.
        /// </summary>
        public void UnpackFile(string targetDirectory, string zipFile)
        {
            using (var zip = ZipFile.Read(zipFile))
            {
                zip.ExtractAll(targetDirectory, ExtractExistingFileAction.OverwriteSilently);
            }
        }
    }
}
