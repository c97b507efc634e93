/*
 * Holds the name of a distributed client setting that stores a cutoff date.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.Constants
{
    internal class DistributedClientSettingNames
    {
        #region Settings

        internal const string ChiefImportsCfspCutoffDate = "CHIEFImportsCFSPCutoffDate";

        #endregion
    }
}
