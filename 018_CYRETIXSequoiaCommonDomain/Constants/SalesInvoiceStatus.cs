/*
 * Holds identifier strings for sales invoice states, from creation and authorisation to generated
 * invoices and credit notes, including the summary invoice flow.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class SalesInvoiceStatus
    {
        public const string AddedToASummaryInvoice = "610C517E-4399-43F6-908E-1F810FBB6045";
        public const string Created = "7119C46E-6CD1-4AF2-B7E8-46DCA23A3B84";
        public const string InvoiceGenerated = "DD7FAA14-E435-4B87-9851-D3554BF29D37";
        public const string AwaitingAuthorisation = "37F6101D-E3F7-411A-8C3B-EBD0A60A23FA";
        /// <summary>
        /// AwaitingSummaryInvoice, AddedToASummaryInvoice and SummaryInvoiceCreated are three
        /// separate values, so a test for one does not match the others.
        /// </summary>
        public const string AwaitingSummaryInvoice = "6A7082F6-A544-4B59-B85D-2C6701A5DB58";
        public const string CreditNoteGenerated = "691C7EE4-6356-447F-84DD-2AFBC2E6BEAB";
        public const string SummaryInvoiceCreated = "74C1C52C-A32B-41C7-B51E-1617A93F3321";
        public const string SummaryInvoiceGenerated = "42FFA41C-4EB6-4273-9C91-6AB800F8064D";
        public const string SummaryCreditNoteGenerated = "42FFA41C-4EB6-4273-9C91-6AB800F8064D";
    }
}
