/*
 * Holds the tax lines generated for one declaration item, identified by its item number, with any
 * messages produced alongside them.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Data
{
    public class GeneratedItemTaxlineResponseData
    {
        public int DeclarationItemNumber { get; set; }
        public IList<IGbDeclarationTaxline> Taxlines { get; set; }
        public IList<string> Messages { get; set; }
    }
}
