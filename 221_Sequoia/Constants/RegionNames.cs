/*
 * Exposes the shared region names in this module's constants namespace without adding any.
 */
namespace CYRETIX.Sequoia.Client.Job.Constants
{
    internal class RegionNames : CYRETIX.Sequoia.Client.Interface.Constants.RegionNames
    {

    }
}
