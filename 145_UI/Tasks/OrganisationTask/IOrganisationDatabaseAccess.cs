using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.OrganisationTask
{
    /// <summary>
    /// Provides basic Persistence operations on Organisation details.
    /// </summary>
    public interface IOrganisationDatabaseAccess
    {
        /// <summary>
        /// Upserts Organisation related data into the database.
        /// </summary>
        /// <param name="stateBag">meta-data containing the data to be Upserted into the database.</param>
        void UpsertOrganisationData(IDictionary<string, object> stateBag);
    }
}
