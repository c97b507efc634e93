namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Basic Accounting Code must be 3 characters, uppercased or null
    /// </summary>
    public class FwbAccountingInformationCode1ShouldBe3AlphaUpper : OnDemandValidationRuleBase<IFwbAccountingInformation>
    {
        #region properties

        /// <summary>
        /// Key to be passed into the resource files
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Resources.FwbAccountingInformationCode1ShouldBe3AlphaUpperErrorMessage;    
            }
        }
        #endregion
        #region method

        /// <summary>
        /// Is the code valid?
        /// </summary>
        /// <param name="objectToValidate">current item</param>
        /// <param name="context">Validation Context</param>
        /// <returns>returns boolean</returns>
        public override bool DoValidation(IFwbAccountingInformation objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.Code1))
            {
                return true;
            }

            return RegexLibrary.TestValid("^[A-Z0-9 \\-\\.]{3}$", objectToValidate.Code1);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the rule validation type.
        /// </summary>
        /// <value>The rule validation type.</value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Send; }
        }

        /// <summary>
        /// Gets validation level of the rule we are creating
        /// </summary>
        /// <value>The rule error level type.</value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }
        #endregion
    }
}
