// Written for the build (no file of the first commit holds it): the paths of Windows' known folders, as the server
// installer (145_UI DeleteLockFileTask) asks for the ProgramData folder.
using System;

namespace CYRETIX.Common.ComponentModel
{
    public enum KnownFolderNameEnum
    {
        ProgramData,
        ProgramFiles,
        LocalApplicationData,
        RoamingApplicationData,
        Documents
    }

    public class WindowsFolderInterface
    {
        public string GetKnownFolderPath(KnownFolderNameEnum knownFolder)
        {
            switch (knownFolder)
            {
                case KnownFolderNameEnum.ProgramData:
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                case KnownFolderNameEnum.ProgramFiles:
                    return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                case KnownFolderNameEnum.LocalApplicationData:
                    return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                case KnownFolderNameEnum.RoamingApplicationData:
                    return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                case KnownFolderNameEnum.Documents:
                    return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                default:
                    throw new ArgumentOutOfRangeException(nameof(knownFolder));
            }
        }
    }
}
