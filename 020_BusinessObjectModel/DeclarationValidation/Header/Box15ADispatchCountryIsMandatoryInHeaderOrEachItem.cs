using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Dispatch country [15a] is mandatory at Header level or on each item.
    /// </summary>
    public class Box15ADispatchCountryIsMandatoryInHeaderOrEachItem : DeclarationValidationRuleBase<SadHeader>
    {
        #region Implementation of IDeclarationRule      

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP };
            }
        }

        /// <summary>
        /// Get rule type.
        /// </summary>
        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Information;
            }
        }

        /// <summary>
        /// Get Rule Name.
        /// </summary>
        public override string RuleName
        {
            get { return "DispatchCountryNotEnteredHeaderAndItems"; }
        }

        public override ValidationProcessType ProcessType
        {
            get { return ValidationProcessType.Post; }
        }

        /// <summary>
        /// Validate the value of Dispatch country [15a] on the supplied DeclarationHeader.
        /// <para>Ensure Dispatch country is supplied for each item or where the value is identical for <b>all</b> items. </para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Dispatch Country [15a] is required at Header level or each item of the declaration.";
            if (!objectToValidate.DispatchCountry.IsBusinessObjectNull())
            {
                return true;
            }

            bool allItemsPseudo;
            State.BooleanValues.TryGetValue("PseudoAllItemsShouldHaveDispatchCountry", out allItemsPseudo);
            return allItemsPseudo;
         
        }
        #endregion
    }
}
