/*
 * Stops a shipment from being associated with job headers in a given community transit status. It
 * passes when the shipment is an EC shipment; otherwise it fails if any job header's
 * CommunityTransitStatus equals the CommunityTransitDataRow.C row. The controller registers it for
 * road import shipments only.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    public class JobCtStatusProhibtsShipmentAssociationRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.JobCtStatusProhibtsShipmentAssociationRuleMessage; }
        }

        public int RuleType
        {
            get { return (int) FailedValidationType.Error; }
        }

        public string RuleName
        {
            // The name is a literal, so renaming the class does not change it.
            get { return "JobCtStatusProhibtsShipmentAssociationRule"; }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Validate the object
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <returns></returns>
        public bool Execute(object objectToValidate)
        {
            // The as-cast gives null for a non-Shipment argument, and the guard receives that
            // value before ValidateRule uses it.
            Guard.Check.ArgumentIsValidBusinessObject<Shipment>(objectToValidate as Shipment, "objectToValidate");
            return ValidateRule(objectToValidate as Shipment);
        }

        /// <summary>
        /// Do the actual work, moved to static method for easier unit testing
        /// </summary>
        private static bool ValidateRule(Shipment shipment)
        {
            if (shipment.IsEcShipment())
            {
                return true;
            }

            // Counting matches and comparing to zero means one matching job header is enough to
            // fail, and a shipment with no job headers passes.
            return shipment.JobHeaders.Where(job => job.CommunityTransitStatus == CommunityTransitDataRow.C(shipment.PersistenceManager)).Count() == 0;            
        }
    }
}
