/*
 * Flattens a produced document to strings only, even Quantity, which IGbDeclarationDocument keeps
 * as decimal? beside lookup-typed Code and Status.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IDeclarationReportProducedDocument : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string Status { get; set; }
        string Reference { get; set; }
        string Part { get; set; }
        string Quantity { get; set; }
        string Reason { get; set; }
    }
}
