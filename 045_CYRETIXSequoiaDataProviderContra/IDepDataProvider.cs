using System;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IDepDataProvider
    {
        /// <summary>
        /// Creates DepHeader record
        /// </summary>
        /// <param name="depHeaderToCreate">DepHeader to be created</param>
        /// <returns>IDepHeaderData</returns>
        IDepHeaderData CreateDepHeader(IDepHeaderData depHeaderToCreate);

        /// <summary>
        /// Deletes depHeader record
        /// </summary>
        /// <param name="depHeaderId">depHeader id to delete</param>
        void DeleteDepHeader(Guid depHeaderId);

        /// <summary>
        /// Retrieves DepHeader record
        /// </summary>
        /// <param name="depHeaderId">depHeaderId for which record to be retrieved</param>
        /// <returns>IDepHeaderData</returns>
        IDepHeaderData GetDepHeader(Guid depHeaderId);

        /// <summary>
        /// Retrieves GbDepResponseData for given gb declaration
        /// </summary>
        /// <param name="declarationUcr">declarationUcr for which depresponse to be retrieved</param>
        /// <param name="declarationUcrPartNumber">declarationUcrPartNumber for which depresponse to be retrieved</param>
        /// <returns>IDepResponseData</returns>
        IDepResponseData GetResponseToDepArrival(string declarationUcr, string declarationUcrPartNumber);

        /// <summary>
        /// Retrieves DepHeader record
        /// </summary>
        /// <param name="declarationId">declarationId for which record to be retrieved</param>
        /// <returns>IDepHeaderData</returns>
        IDepHeaderData GetDepHeaderByDeclarationId(Guid declarationId);

        /// <summary>
        /// Update the dep status
        /// </summary>
        void UpdateDepState(Guid depHeaderId, DepStatus depStatus);
    }
}
