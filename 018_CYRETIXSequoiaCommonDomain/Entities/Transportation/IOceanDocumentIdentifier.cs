/*
 * A minimal view of an ocean document that exposes only its type, using the same enum as the full
 * document.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IOceanDocumentIdentifier : ISequoiaEntity, IUniqueIdentifier
    {
        Enum.OceanDocumentType DocumentType { get; set; }
    }
}
