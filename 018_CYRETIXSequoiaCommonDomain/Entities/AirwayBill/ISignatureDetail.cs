/*
 * Declares signature details as strings, including Date, so no date parsing or checking happens at
 * this level.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface ISignatureDetail : ISequoiaEntity, IUniqueIdentifier
    {
        string CompanyName { get; set; }
        string Date { get; set; }
        string Place { get; set; }
        string SignedBy { get; set; }
        string FreeText { get; set; }
    }
}
