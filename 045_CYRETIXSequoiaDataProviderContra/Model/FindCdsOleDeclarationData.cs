/*
 * Declares one page of CDS OLE declaration records matching a find request, plus an IsLastPage
 * flag.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System.Collections.Generic;

    public interface IFindCdsOleDeclarationData
    {
        bool IsLastPage { get; set; }
        IList<IGetFindCdsOleDeclarationData> RecordsMatchingFindRequest { get; set; }
    }
}
