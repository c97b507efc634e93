/*
 * Groups the tax details, payment reference, tax type lookups and bank details that the printer
 * copies from CDS report information and hands to the header data source builder.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
    #region Using Directives

    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    #endregion

    public class CdsDeclarationTaxInformation
    {
        #region Public Properties

        public IList<ICdsItemLevelTax> ItemTaxDetails { get; set; }

        public string PaymentReference { get; set; }

        public Dictionary<string, ICdsTaxTypeLookup> TaxTypes { get; set; }

        public ICdsBankDetails BankDetails { get; set; }

        #endregion
    }
}
