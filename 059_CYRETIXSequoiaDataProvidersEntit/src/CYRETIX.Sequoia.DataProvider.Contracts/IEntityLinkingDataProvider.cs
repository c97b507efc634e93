using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Contains all required methods to retrieve data from the Entity Linking service
    /// </summary>
    public interface IEntityLinkingDataProvider
    {
        /// <summary>
        /// This method will link a Declaration record to a JobHeader record.
        /// </summary>
        /// <param name="declarationId">ID of Declaration record to link</param>
        /// <param name="jobHeaderId">ID of JobHeader record to link to</param>
        /// <param name="userId">ID of the current user</param>
        void LinkJobToDeclaration(Guid declarationId, Guid jobHeaderId, Guid userId);
    }
}
