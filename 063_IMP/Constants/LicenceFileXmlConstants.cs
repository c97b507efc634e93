/*
 * Holds a key name used in licence file XML, the concurrent users entry.
 */
namespace CYRETIX.Common.Constants
{
    public class LicenceFileXmlConstants
    {
        public const string ConcurrentUsers = "Concurrent Users";
    }
}
