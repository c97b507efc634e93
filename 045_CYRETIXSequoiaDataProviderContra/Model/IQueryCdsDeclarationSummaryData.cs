namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System.Collections.Generic;
    
    /// <summary>
    /// QueryCdsDeclarationSummaryData DataProvider contract class
    /// </summary>    
    public interface IQueryCdsDeclarationSummaryData
    {
        /// <summary>
        /// Gets or sets a value indicating whether is last page or not
        /// </summary>
        bool IsLastPage { get; set; }
        
        /// <summary>
        /// Gets or sets that results of the query
        /// </summary>
        IList<ICdsDeclarationSummaryData> Results { get; set; }
    }
}
