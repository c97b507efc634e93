/*
 * Holds identifier strings for job costing sale states, from creation through sales invoice
 * authorisation, allocation and generation to transfer to the accounting system. The values differ
 * from the same-named purchase-side ones.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class JobCostingSaleStatus
    {
        public const string AllocatedToSalesInvoice = "67B30278-927A-4E64-B771-03194D8FAC67";
        public const string SalesInvoiceGenerated = "8862EC83-4A1E-43E7-92F3-88B98E59DA9E";
        public const string TransferredToAccountingSystem = "D963EEC6-3BA2-4584-AAB9-93B63A4D78C1";
        public const string Created = "BE7CE5B5-D425-4639-BF4D-A57874BA8187";
        public const string AwaitingSalesInvoiceAuthorisation = "DCFDB6DE-5953-4A9C-9FB7-F798C8135A78";
    }
}
