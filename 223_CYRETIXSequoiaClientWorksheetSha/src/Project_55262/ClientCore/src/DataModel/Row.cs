using System;
using CYRETIX.Sequoia.BusinessObjectModel.DataModel;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects.NotifyPropertyChanged;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Hierarchies;
using CYRETIX.Sequoia.Common.Domain.Validation;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    public partial class Row : ILookupUnboundEntity
    {
        public string TaxRateOverrideCode { get; set; }

        public decimal? TaxAmount { get; set; }

        public string VatRateOverrideCode { get; set; }

        public decimal? VatAmount { get; set; }

        public string VatMethodOfPayment { get; set; }

        public string DutyMethodOfPayment { get; set; }
    }

    public class Supplier
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
        public string Eori { get; set; }

        /// <summary>
        /// Do NOT remove. Needed by DGB.
        /// </summary>
        public Supplier Self { get { return this; } }

        public Supplier() { }

        public Supplier(IAccountLookup accountLookup)
        {
            Name = accountLookup.Name;
            ShortCode = accountLookup.ShortCode;
            Eori = accountLookup.Eori;
            Id = accountLookup.Id;
        }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(ShortCode))
                return string.Format("{0} [{1}]", Name, ShortCode);
            else
                return Name;
        }
    }
}
