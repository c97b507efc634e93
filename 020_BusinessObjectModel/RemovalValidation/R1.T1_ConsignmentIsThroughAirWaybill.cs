/*
 * Validation rule for through-transit consignments. It fails when the agent inventory's receipt
 * and destination locations differ and the removal is not going to that destination. Its failure
 * message is built during validation and names the inventory's destination port.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalConsignmentIsThroughAirWaybillRule : IValidationRule
    {
        /// <summary>
        /// This field is assigned only on a failing run, so read InvalidMessage after Execute
        /// returns false. It is null before the first failure and is not cleared by later passing
        /// runs.
        /// </summary>
        private string m_ErrorMessage;
        public string InvalidMessage
        {
            get { return m_ErrorMessage; }
        }

        public int RuleType
        {
            get { return 40; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.ConsignmentIsThroughAirWaybillRule; }
        }

        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<Removal>(objectToValidate as Removal, RemovalRuleConstants.ObjectToValidateArgumentName);

            var removal = objectToValidate as Removal;

            return ValidateRule(removal);
        }

        /// <summary>
        /// This is an instance method, unlike most rules here, because it writes the message field.
        /// </summary>
        private bool ValidateRule(Removal removal)
        {
            var agentInventory = removal.AgentInventory;

            // Example: goods received at A and destined for B, with a removal to C, fail, and the
            // message carries B's IATA port code. A removal to B passes, and so does an inventory
            // received and destined at the same place.
            if ((agentInventory.ReceiptUnLocation != agentInventory.DestinationUnLocation) &&
                (agentInventory.DestinationUnLocation != removal.DestinationLocation))
            {
                m_ErrorMessage = string.Format(BusinessObjectStringResources.ThroughTransitConsignmentErrorMessage,
                                               agentInventory.DestinationUnLocation.IataPortCode);

                return false;
            }
            return true;
        }


    }
}
