using System.Collections.Generic;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class PseudoTaxPaymentMethodCheck : DeclarationValidationRuleBase<Taxline>
    {
        #region Overrides of DeclarationValidationRuleBase<Taxline>

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                {
                    DeclarationTypeConstants.IFD,
                    DeclarationTypeConstants.IFW,
                    DeclarationTypeConstants.ISD,
                    DeclarationTypeConstants.ICR,
                    DeclarationTypeConstants.ISW
                };
            }
        }

        /// <summary>
        /// Get rule type.
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Information; }
        }

        /// <summary>
        /// Get Rule Name.
        /// </summary>
        public override string RuleName
        {
            get { return "PseudoTaxPaymentMethodCheck"; }
        }

        /// <summary>
        /// Test the supplied Taxline's tax payment method, 
        /// and record per item whether an 'A'/'N' or 'D'/'P' payment method was hit.
        /// </summary>
        /// <param name="objectToValidate">The taxline which will be tested.</param>
        /// <returns>
        /// As this rule is only used to populate a state value which is used in other 
        /// rules, it always returns true.
        /// </returns>
        protected override bool Execute(Taxline objectToValidate)
        {
            //get the relevant payment method type states
            Dictionary<int, bool> hitAorNPaymentMethodType;
            State.TaxPaymentMethodTypes.TryGetValue("HitAorN",
                                                       out hitAorNPaymentMethodType);

            Dictionary<int, bool> hitDorPPaymentMethodType;
            State.TaxPaymentMethodTypes.TryGetValue("HitDorP",
                                                       out hitDorPPaymentMethodType);

            //if these don't exist, create and populate in State
            if (hitAorNPaymentMethodType == null)
            {
                //initialise the dictionaries
                hitAorNPaymentMethodType = new Dictionary<int, bool>();
                hitDorPPaymentMethodType = new Dictionary<int, bool>();

                //add both dictionaries to state
                State.TaxPaymentMethodTypes.Add("HitAorN", hitAorNPaymentMethodType);
                State.TaxPaymentMethodTypes.Add("HitDorP", hitDorPPaymentMethodType);

                //check the payment method of the tax line
                bool hitAorN = false;
                bool hitDorP = false;
                CheckPaymentMethodType(objectToValidate, ref hitAorN, ref hitDorP);

                //add the populated dictionary parts to state
                hitAorNPaymentMethodType.Add(objectToValidate.DeclarationItem.ItemNumber, hitAorN);
                hitDorPPaymentMethodType.Add(objectToValidate.DeclarationItem.ItemNumber, hitDorP);
            }
            else //if they exist, make sure we initialise the method argument values first
            {
                bool hitAorN = false;
                bool hitDorP = false;

                //try and get this method - if no method exists with this item number, it will come back false
                if (hitAorNPaymentMethodType.ContainsKey(objectToValidate.DeclarationItem.ItemNumber))
                    hitAorN = hitAorNPaymentMethodType[objectToValidate.DeclarationItem.ItemNumber];

                //try and get this method - if no method exists with this item number, it will come back false
                if (hitDorPPaymentMethodType.ContainsKey(objectToValidate.DeclarationItem.ItemNumber))
                    hitDorP = hitDorPPaymentMethodType[objectToValidate.DeclarationItem.ItemNumber];

                //check the payment method of the tax line
                CheckPaymentMethodType(objectToValidate, ref hitAorN, ref hitDorP);

                //add or replace states
                hitAorNPaymentMethodType[objectToValidate.DeclarationItem.ItemNumber] = hitAorN;
                hitDorPPaymentMethodType[objectToValidate.DeclarationItem.ItemNumber] = hitDorP;
            }

            return true;
        }

        private void CheckPaymentMethodType(Taxline taxLine, ref bool hitAorN, ref bool hitDorP )
        {
            string taxPaymentCode = taxLine.TaxPaymentMethod.Code;

            if (taxPaymentCode == "A" || taxPaymentCode == "N")
                hitAorN = true;

            if (taxPaymentCode == "D" || taxPaymentCode == "P")
                hitDorP = true;
        }

        #endregion
    }
}
