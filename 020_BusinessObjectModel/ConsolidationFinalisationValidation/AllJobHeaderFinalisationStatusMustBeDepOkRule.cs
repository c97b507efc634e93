/*
 * Validation rule for consolidations whose delivery destination is set and whose country's ISO
 * code is not "GB": it passes only when every job header across all shipments reports DepOk as its
 * finalisation status. Execute casts the argument to Consolidation and runs the guard, then
 * delegates to the private check. The controller in this folder registers the rule for air export
 * consolidations only.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation
{
    public class AllJobHeaderFinalisationStatusMustBeDepOkRule : IValidationRule
    {
        #region IValidationRule Members

        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.ConsolidationFinalisationAllJobsFinalisationStatusMustBeDepOkRuleMessage;
            }
        }

        public int RuleType
        {
            get
            {
                return 40;
            }
        }

        public string RuleName
        {
            get
            {
                return "AllJobHeaderFinalisationStatusMustBeDepOkRule";
            }
        }

        [System.Obsolete]
        public string RulePropertyPath
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as Consolidation, "objectToValidate");

            return CheckFinalisationStatusOfJobHeaders(objectToValidate as Consolidation);
        }

        #endregion

        private static bool CheckFinalisationStatusOfJobHeaders(Consolidation consolidation)
        {
            //Rule only applicable when the the Consolidation's Destination is Foreign
            if (BusinessObjectFunctions.IsBusinessObjectNull(consolidation.DeliveryDestinationUnLocation) ||
                consolidation.DeliveryDestinationUnLocation.Country.IsoCode == "GB")
            {
                return true;
            }
            
            // Job headers of all shipments are flattened into one sequence and each is asked for
            // its status; All stops at the first status that is not DepOk. A consolidation with no
            // shipments or no job headers yields an empty sequence and passes.
            return consolidation.Shipments.SelectMany(shipment => shipment.JobHeaders, (shipment, job) => job).ToArray().Select(
                jobHeader => jobHeader.DetermineFinalisationStatus()).All(
                    finalisationStatus => finalisationStatus == JobHeaderFinalisationStatus.DepOk);
        }
    }
}
