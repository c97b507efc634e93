/*
 * Declares a tax status as a code string with its description; ICdsTaxDetails holds one.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsTaxStatus : ISequoiaEntity, IUniqueIdentifier
    {
        string TaxStatusCode { get; set; }

        string TaxStatusDescription { get; set; }
    }
}
