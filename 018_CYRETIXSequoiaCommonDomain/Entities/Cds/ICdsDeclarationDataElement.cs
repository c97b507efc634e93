/*
 * Entity contract for a declaration data element, given by name, number and SAD box number, with
 * import/export and header/item flags. Each pair of flags is independent, so both or neither of a
 * pair may be set.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationDataElement : ISequoiaEntity, IUniqueIdentifier
    {
        string DataElementName { get; set; }
        string DataElementNumber { get; set; }
        string SadBoxNumber { get; set; }
        bool IsImport { get; set; }
        bool IsExport { get; set; }
        bool IsHeader { get; set; }
        bool IsItem { get; set; }
    }
}
