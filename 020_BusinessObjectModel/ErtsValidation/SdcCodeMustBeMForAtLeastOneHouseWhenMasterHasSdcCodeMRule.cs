/*
 * Error-level rule applied to a house ErtsInventory. When its parent's trimmed SDC code equals
 * RuleConstants.SdcCodeM, at least one child of that parent must carry the same code. Execute
 * passes the argument through Guard.Check as an ErtsInventory, and ValidateRule then walks from
 * the record to its parent and across the parent's children.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    /// <summary>
    /// If the master of this house has SdcCode M then we need at least one house marked with SdcCode M
    /// </summary>
    public class SdcCodeMustBeMForAtLeastOneHouseWhenMasterHasSdcCodeMRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.SdcCodeMustBeMForAtLeastOneHouseWhenMasterHasSdcCodeMRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.SdcCodeMustBeMForAtLeastOneHouseWhenMasterHasSdcCodeMRule; }
        }
        
        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(objectToValidate as ErtsInventory,
                                                                     RuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as ErtsInventory);
        }

        private static bool ValidateRule(ErtsInventory inventory)
        {
            // If we are a house then check that we havent got a master with sdccode m
            if (inventory.ParentErtsInventory.IsBusinessObjectNull())
            {
                // With no parent there is no master code to constrain this record, so it passes.
                return true;
            }

            // A parent whose trimmed code is anything other than M also passes.
            if (inventory.ParentErtsInventory.SdcCode.Code.Trim() != RuleConstants.SdcCodeM)
            {
                return true;
            }

            // Any one child of the parent with the trimmed code M is enough. For example, children
            // coded M and X pass, while children coded X and X fail.
            var haveAnyHousesWithSdcCodeM =
                inventory.ParentErtsInventory.ChildErtsInventories.Where(house => house.SdcCode.Code.Trim() == RuleConstants.SdcCodeM)
                    .Count() > 0;

            return haveAnyHousesWithSdcCodeM;
        }
    }
}
