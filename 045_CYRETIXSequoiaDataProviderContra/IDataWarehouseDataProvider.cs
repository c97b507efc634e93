using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IDataWarehouseDataProvider
    {
        /// <summary>
        /// Delete an entire declaration from the data warehouse
        /// </summary>
        /// <param name="declarationId">Declaration Id</param>
        void DeleteDeclaration(Guid declarationId);

        /// <summary>
        /// Determine if the ExtractDataCriteria value is populated
        /// for the PVA automatic data warehouse refresh
        /// </summary>
        /// <returns>Boolean to signify the PVA update value</returns>
        bool IsRebuildDataWarehouseCriteriaValuePopulatedForPva();

        /// <summary>
        /// Set the value in the database to inform the WCF service that
        /// the declaration search has used PVA in the search
        /// (A trigger is used to set the criteria in the ExtractionData table)
        /// </summary>
        void SetPvaUsedOnDeclarationSearch();

        /// <summary>
        /// Clear the PVA for ExtractDataCriteria
        /// </summary>
        void UpdateRebuildDataWarehouseCriteriaSetPva();
    }
}
