/*
 * Wraps DriveInfo for a named drive behind IDriveInfoWrapper, exposing only its total free space
 * in bytes.
 */
using System.IO;

namespace CYRETIX.Common.FileSystem
{
    public class DriveInfoWrapper : IDriveInfoWrapper
    {
        private readonly DriveInfo m_DriveInfo;

        public long TotalFreeSpace { get { return m_DriveInfo.TotalFreeSpace; } }

        public DriveInfoWrapper(string driveName)
        {
            m_DriveInfo = new DriveInfo(driveName);
        }
    }
}
