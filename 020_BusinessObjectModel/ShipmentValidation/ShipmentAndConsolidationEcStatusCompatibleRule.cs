/*
 * Rejects a shipment that has a job header with the transit status row CommunityTransitDataRow.C
 * when its consolidation fails IsEcStatusConsolidation. Execute narrows and guards the input, then
 * ValidateRule checks in order and passes early whenever a condition does not apply.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    public class ShipmentAndConsolidationEcStatusCompatibleRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.ShipmentAndConsolidationEcStatusCompatibleRuleMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return "ShipmentAndConsolidationEcStatusCompatibleRule"; }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as Shipment, "objectToValidate");

            return ValidateRule(objectToValidate as Shipment);
        }

        private static bool ValidateRule(Shipment shipment)
        {
            // A shipment without a consolidation has nothing to be compatible with, so it passes.
            if(shipment.Consolidation.IsBusinessObjectNull())
                return true;
            // An empty JobHeaders collection makes Any false, so such a shipment passes too.
            if (!shipment.JobHeaders.Any(job => job.CommunityTransitStatus == CommunityTransitDataRow.C(shipment.PersistenceManager)))
                return true;
            // Reached only when some job header has that status, so the consolidation alone
            // decides the result.
            return shipment.Consolidation.IsEcStatusConsolidation();
        }
    }
}
