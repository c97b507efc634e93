/*
 * Rejects, as an Error, a header whose total number of packages differs from the sum of the
 * package counts across all packages of all its items.
 */
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class TotalPackagesShouldBeSameAsTotalItemsPackagesRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Error; }
        }

        public override string InvalidMessage
        {
            get;
            set;
        }

        public override string RuleName
        {
            get
            {
                return "TotalPackagesShouldBeSameAsTotalItemsPackagesRule";
            }
        }

        public TotalPackagesShouldBeSameAsTotalItemsPackagesRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // With no total entered there is nothing to compare, so the rule passes.
            if (!recordToValidate.TotalNumberOfPackages.HasValue) return true;

            int itemPackageSumation;
            // Each item's packages are filtered to those that have a count, flattened into one
            // sequence and summed. For example, one item with a package of 3 and another with a
            // package of 2 plus one without a count gives 5.
            itemPackageSumation = recordToValidate.NctsDeclarationItems.Select(item => item.NctsPackages.Where(x => x.NumberOfPackages.HasValue)).SelectMany(nctsPackages => nctsPackages).Sum(nctsPackage => nctsPackage.NumberOfPackages.Value);

            // The comparison is exact. With no items, or no counted packages, the sum is 0, so
            // only a total of 0 passes.
            if (recordToValidate.TotalNumberOfPackages.Value == itemPackageSumation) return true;

            InvalidMessage = Properties.Resources.TotalPackagesShouldBeSameAsTotalItemsPackagesRuleMessage;
            return false;
        }
    }
}
