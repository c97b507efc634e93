/*
 * Names the job costing editor's grid columns, accrual fields first and then sales fields;
 * SetFocusedColumn on the editor view takes these values.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public enum GridColumnsNames
    {
        ChargeCode,

        AccrualAmount,

        AccrualCurrency,

        AccrualAmountGbp,

        AccrualExchangeRate,

        AccrualVat,

        AccrualStatus,

        Supplier,

        SalesAmount,

        SalesAmountGbp,

        SalesCurrency,

        SalesExchangeRate,

        SalesVat,

        SalesStatus,

    }
}
