/*
 * Three modes a sales invoice is handled in: new, open or amend.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.Enums
{
    public enum SalesInvoiceState
    {
        New, 
        Open, 
        Amend
    }
}
