using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Declarant [14] when Representation [14] is '2' or '3'.
    /// </summary>
    public class Box14DeclarantIsMandatoryWhenRepresentationIs2Or3 : DeclarationValidationRuleBase<SadHeader>
    {
        #region Implementation of IDeclarationRule      

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                {
                    DeclarationTypeConstants.IFW,
                    DeclarationTypeConstants.ISW,
                    DeclarationTypeConstants.IFD,
                    DeclarationTypeConstants.ISD, 
                    DeclarationTypeConstants.SFD, 
                    DeclarationTypeConstants.ICR, 
                    DeclarationTypeConstants.FSD
                };
            }
        }

        /// <summary>
        /// Get rule type.
        /// </summary>
        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        /// <summary>
        /// Get Rule Name.
        /// </summary>
        public override string RuleName
        {
            get { return "DeclarantIsMandatoryWhenRepresentationIs2Or3"; }
        }

        /// <summary>
        /// Validate the value of Declarant [14] when Representation is '2' or '3' on the supplied DeclarationHeader.
        /// <para>Ensure Declarant is not blank when Representation is '2' or '3'.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            if (objectToValidate.Representation.IsBusinessObjectNull())
                return true;

            if (Equals(objectToValidate.Representation,
                RepresentationDataRow.TradersOwn(objectToValidate.PersistenceManager)))
                return true;

            //if party doesn't have a single value, the validation fails.
            if (!objectToValidate.DeclarantParty.IsEmpty())
                return true;

            InvalidMessage = "Declarant [14] is required when Representation [14]  is '2' or '3'.";
            return false;
            
        }
        #endregion
    }
}
