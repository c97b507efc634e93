/*
 * Declares a string code and description pair for a transport charges method of payment.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsTransportChargesMethodOfPayment : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }

        string Description { get; set; }
    }
}
