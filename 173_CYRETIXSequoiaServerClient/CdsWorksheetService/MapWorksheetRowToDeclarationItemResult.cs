/*
 * Wraps the declaration item produced from one worksheet row as a result object.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsWorksheetService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public class MapWorksheetRowToDeclarationItemResult
    {
        public ICdsDeclarationItem MappedItem { get; set; }
    }
}
