/*
 * Exposes the base region-name constants in this namespace without adding any.
 */
using BaseRegionNames = CYRETIX.Sequoia.Client.Interface.Constants.RegionNames;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    internal class RegionNames : BaseRegionNames
    {
    }
}
