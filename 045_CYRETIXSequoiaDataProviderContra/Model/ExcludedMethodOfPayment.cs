namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IExcludedMethodOfPaymentData
    {
        Guid ExcludedMethodOfPaymentId { get; set; }

        Guid TaxPaymentMethodId { get; set; }

        //This is the Cpc id for the excluded CPC
        Guid CpcCodeId { get; set; }

        
    }
}
