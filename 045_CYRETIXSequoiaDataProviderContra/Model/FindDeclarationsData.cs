/*
 * Declares one page of declaration search records matching a find request, plus an IsLastPage
 * flag.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System.Collections.Generic;

    public interface IFindDeclarationsData
    {
        bool IsLastPage { get; set; }
        IList<ICdsDeclarationSearchData> RecordsMatchingFindRequest { get; set; }
    }
}
