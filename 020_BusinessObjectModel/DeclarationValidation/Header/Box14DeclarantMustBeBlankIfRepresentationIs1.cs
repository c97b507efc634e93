/*
 * Raises an Alert when a declarant party is filled in while the representation is the traders-own
 * row, for six declaration types. Each check returns true as soon as the rule cannot fail, and the
 * message is set only on the single failing path.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Requirement121: Declarant Details(+Rep)
    /// </summary>
    [Serializable]
    public class Box14DeclarantMustBeBlankIfRepresentationIs1 : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD ,DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD };
            }
        }

        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Alert;
            }
        }

        public override string RuleName
        {
            get
            {
                return "DeclarantMustBeBlankIfRepresentationIs1";
            }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // With no representation chosen there is nothing to compare, so the rule passes.
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.Representation))
            {
                return true;
            }

            // ReferenceEquals matches only when the header holds the same instance that TradersOwn
            // returns for this persistence manager; an equal but separate object counts as a
            // different representation.
            if (!ReferenceEquals(objectToValidate.Representation, RepresentationDataRow.TradersOwn(objectToValidate.PersistenceManager)))
            {
                return true;
            }

            // DeclarantParty is dereferenced here without a null check, so it must exist once the
            // representation matches. Only a non-empty party reaches the failure.
            if (objectToValidate.DeclarantParty.IsEmpty())
            {
                return true;
            }

            this.InvalidMessage = "Declarant [14] must not be completed if Representation [14] is '1'.";
            return false;
        }
    }
}
