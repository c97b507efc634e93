/*
 * Makes the header's representation entry (Box 14) mandatory for twelve declaration types, failing
 * any header where it is absent.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box14RepresentationMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, 
                                                                          DeclarationTypeConstants.ICR, DeclarationTypeConstants.FSD, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ECR,
                                                                          DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESD }; }
        }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "RepresentationMandatory"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Representation [14] is required.";

            // IsBusinessObjectNull is used rather than a plain null test, so whatever that
            // extension treats as an empty business object also fails here; the message is set on
            // every call, so it is already in place whenever this returns false.
            return !objectToValidate.Representation.IsBusinessObjectNull();
        }
    }
}
