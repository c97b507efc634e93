/*
 * Holds one tax line for a declaration report: rate, type, override code, method of payment, base
 * amount, base quantity and amount. Every value is a string, money included, so nothing here
 * computes Amount from the rate and base.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class DeclarationReportTaxLine : IDeclarationReportTaxLine
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string TaxRate { get; set; }
        public string TaxType { get; set; }
        public string OverrideCode { get; set; }
        public string MethodOfPayment { get; set; }
        public string BaseAmount { get; set; }
        public string BaseQuantity { get; set; }
        public string Amount { get; set; }
    }
}
