/*
 * Entity contract for a code and value pair with an integer Order; nothing here requires Order to
 * be unique or kept within a range.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsCustomerDefinedInformation : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string Value { get; set; }
        int Order { get; set; }
    }
}
