/*
 * Stops export entry details from being given on a stock removal whose CPC is not an export CPC.
 * The CPC code is looked up through the injected lookup service, and the rule only fails when the
 * lookup finds a non-export CPC and at least one of EPU, entry number, entry date or MRN is
 * filled.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRemovalExportEntryDetailsShouldNotBePopulatedForImportCpc : OnDemandValidationRuleBase<IStockRemoval>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The lookup service is the rule's only dependency and is used on every validation that
        /// has a CPC code.
        /// </summary>
        public StockRemovalExportEntryDetailsShouldNotBePopulatedForImportCpc(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return "Export entry details (EPU, entry number, entry date, MRN) must not be given for a CPC that is not an export CPC"; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // Without a CPC code there is nothing to compare against, so the rule passes.
            if (string.IsNullOrEmpty(objectToValidate.CpcCode))
            {
                return true;
            }

            var cpcCode = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", objectToValidate.CpcCode);
            // A code the lookup cannot find passes, as does an export CPC; only a found non-export
            // CPC goes on to the field check.
            if (cpcCode == null || cpcCode.IsExport)
            {
                return true;
            }

            // All four must be empty. A non-export CPC with only an entry date set fails.
            return string.IsNullOrEmpty(objectToValidate.Epu)
                   && string.IsNullOrEmpty(objectToValidate.EntryNumber)
                   && !objectToValidate.EntryDate.HasValue
                   && string.IsNullOrEmpty(objectToValidate.MovementReferenceNumber);
        }
    }
}
