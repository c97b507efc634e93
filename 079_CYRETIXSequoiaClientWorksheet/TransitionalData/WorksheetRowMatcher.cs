using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
    /// <summary>
    /// Encapsulation class which handles the matching of Worksheet/Worksheet rows
    /// in the client regardless of the presenting view Binding Sources
    /// </summary>
    public class WorksheetRowMatcher
    {
        public IEnumerable<TransitionalRow> GetMatchingRows(TransitionalDataViewObject transitionalHeader, TransitionalRow pseudoRowToMatch, RowMatcherConfigurator configurator)
        {            
            return transitionalHeader.WorksheetRows.Where(row => row.GetDeclarationItemHash(configurator) == pseudoRowToMatch.GetDeclarationItemHash(configurator)).ToList();
        }
    }
}
