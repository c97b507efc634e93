namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class CommunityServiceProviderQueries
    {
        #region CommunityServiceProvider query methods

        /// <summary>
        /// Returns an RdbQuery that will retrieve all <see cref="CommunityServiceProvider"/> entities.
        /// </summary>
        public static RdbQuery GetCommunityServiceProviders()
        {
            return new RdbQuery(typeof(CommunityServiceProvider));
        }
        #endregion
    }
}
