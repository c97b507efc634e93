/*
 * Fails a SadHeader when the consignee and declarant have the same trader identity number but
 * Representation is not the TradersOwn row. A missing party or a blank identity number on either
 * side passes, since there is nothing to compare. The failure message is set only on the failing
 * path.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box14DeclarantRepresentationCneeDecltMatch : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new[] 
            { 
                DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, 
                DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW,
                DeclarationTypeConstants.SFD, DeclarationTypeConstants.ICR
            }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "DeclarantRepresentationCneeDecltMatch"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.ConsigneeParty) ||
                string.IsNullOrEmpty(objectToValidate.ConsigneeParty.TraderIdentityNumber))
            {
                return true;
            }

            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.DeclarantParty) ||
                string.IsNullOrEmpty(objectToValidate.DeclarantParty.TraderIdentityNumber))
            {
                return true;
            }

            // This comparison is ordinal and case-sensitive, so 'ab1' and 'AB1' count as
            // different, and the rule passes.
            if (objectToValidate.ConsigneeParty.TraderIdentityNumber != objectToValidate.DeclarantParty.TraderIdentityNumber)
            {
                return true;
            }

            // Representation must be the same instance that TradersOwn returns for this header's
            // PersistenceManager.
            if (ReferenceEquals(
                objectToValidate.Representation, RepresentationDataRow.TradersOwn(objectToValidate.PersistenceManager)))
            {
                return true;
            }

            InvalidMessage = "Representation [14] must be '1' when Declarant[14] and Consignee[08] are the same.";
            return false;
        }
    }
}
