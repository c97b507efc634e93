/*
 * Carries the flag that makes FileWrapper.MoveTo copy folder access rules onto the file.
 */
namespace CYRETIX.Common.FileSystem
{
    public class MoveToOptions
    {
        public bool InheritSecurityPermissionsFromSourceFolder { get; set; }
    }
}
