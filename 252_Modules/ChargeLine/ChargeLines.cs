// Written for the build: the charge lines that DataProvider.GetChargeLinesWithInvoiceableSalesByInvoiceeAndDate builds from each fetched row
// (charge line, its accrual, its sale; either may be missing), which no file holds. Each maps the pocos onto
// ChargeLineData, AccrualData and SaleData as GetChargeLinesImpl does.
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ChargeLine
{
    internal class ChargeLineWithoutSalesAndAccrual : ChargeLineData
    {
        public ChargeLineWithoutSalesAndAccrual(ChargeLinePoco chargeLine)
        {
            this.InjectFrom(chargeLine);
        }
    }

    internal class ChargeLineWithSalesOnly : ChargeLineWithoutSalesAndAccrual
    {
        public ChargeLineWithSalesOnly(ChargeLinePoco chargeLine, SalePoco sale) : base(chargeLine)
        {
            var saleData = new SaleData();
            saleData.InjectFrom(sale);
            saleData.ChargeLineId = chargeLine.ChargeLineId;
            SaleData = saleData;
        }
    }

    internal class ChargeLineWithSalesAndAccrual : ChargeLineWithoutSalesAndAccrual
    {
        public ChargeLineWithSalesAndAccrual(ChargeLinePoco chargeLine, AccrualPoco accrual, SalePoco sale) : base(chargeLine)
        {
            var accrualData = new AccrualData();
            accrualData.InjectFrom(accrual);
            accrualData.ChargeLineId = chargeLine.ChargeLineId;
            AccrualData = accrualData;
            if (sale != null)
            {
                var saleData = new SaleData();
                saleData.InjectFrom(sale);
                saleData.ChargeLineId = chargeLine.ChargeLineId;
                SaleData = saleData;
            }
        }
    }
}
