/*
 * Supplier is a lookup value with an id, name, short code and Eori. It is either built empty or
 * copied from an IAccountLookup, and it is shown as its name, with the short code in brackets when
 * one is set.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    // Row.TaxRateOverrideCode..VatMethodOfPayment: built from DataModel/Row.PreviousDocumentsAndTax.cs; Row.DutyMethodOfPayment: built from DataModel/Row.Validation.cs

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

        /// <summary>
        /// Copies the four account fields; a null accountLookup throws NullReferenceException.
        /// </summary>
        public Supplier(IAccountLookup accountLookup)
        {
            Name = accountLookup.Name;
            ShortCode = accountLookup.ShortCode;
            Eori = accountLookup.Eori;
            Id = accountLookup.Id;
        }

        public override string ToString()
        {
            // Example: Name North with ShortCode N1 gives "North [N1]". A null or empty ShortCode
            // gives just the Name, which may itself be null.
            if (!string.IsNullOrEmpty(ShortCode))
                return string.Format("{0} [{1}]", Name, ShortCode);
            else
                return Name;
        }
    }
}
