/*
 * Requires, as an Error, a consignee for an item whose destination country is AD or SM, or belongs
 * to the EU or EFTA country group. A consignee on either the item or its parent header satisfies
 * the rule, and the failure message includes the item number.
 */
using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Consignee;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Consignee
{
    public class ConsigneeIsRequiredOnItemRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "ConsigneeIsRequiredOnItemRule";
            }
        }

        /// <summary>
        /// Item-level rules take the item at construction; DoValidation then receives the item, its
        /// parent header and the helper.
        /// </summary>
        public ConsigneeIsRequiredOnItemRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper) : base(recordToValidate, nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            // With no destination country the rule does not apply, so it passes.
            if (recordToValidate.DestinationCountry.IsBusinessObjectNull())
            {
                return true;
            }

            // A consignee on the item or on the header satisfies the rule, so either level counts.
            if (!recordToValidate.ConsigneeParty.IsEmpty)
            {
                return true;
            }

            if (!parentHeader.ConsigneeParty.IsEmpty)
            {
                return true;
            }

            // Destinations outside the listed codes and groups need no consignee. A country that
            // is in neither group and is not AD or SM passes, while an EU member with no consignee
            // on either level fails.
            if (recordToValidate.DestinationCountry.IsoCode != "AD" &&
               recordToValidate.DestinationCountry.IsoCode != "SM" &&
               !recordToValidate.DestinationCountry.IsMemberOfCountryGroup("EU") &&
               !recordToValidate.DestinationCountry.IsMemberOfCountryGroup("EFTA"))
            {
                return true;
            }

            InvalidMessage = string.Format(Properties.Resources.ConsigneeIsRequiredOnItemRuleMessageFormat, recordToValidate.ItemNumber);
            return false;
        }
    }
}
