// Written for the build: the IUriWrapper that the Helios gateway service (084) escapes its URI segments with; no file of the
// first commit implements the interface.
namespace CYRETIX.Common.UriWrapper
{
    public class UriWrapper : IUriWrapper
    {
        public string EscapeDataString(string stringToEscape)
        {
            return System.Uri.EscapeDataString(stringToEscape);
        }
    }
}
