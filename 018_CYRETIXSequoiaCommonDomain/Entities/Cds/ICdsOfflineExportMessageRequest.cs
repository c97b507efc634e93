/*
 * Entity contract carrying the declaration and master unique consignment references of an offline
 * export request.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsOfflineExportMessageRequest : ISequoiaEntity, IUniqueIdentifier
    {
        string DeclarationUcr { get; set; }
        string MasterUcr { get; set; }
    }
}
