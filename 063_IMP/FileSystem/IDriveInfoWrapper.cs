/*
 * Exposes the total free space of a drive.
 */
namespace CYRETIX.Common.FileSystem
{
    public interface IDriveInfoWrapper
    {
        long TotalFreeSpace { get; }
    }
}
