/*
 * For IFD, ISD, ISW, IFW, SFD and ICR declarations, hands the master UCR format check to the
 * header itself.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44MasterUcrShouldMeetRegularExpression : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, 
                                                                           DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ICR}; } 
        }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "ValidMucr"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Master UCR [44] is not in a valid format.";

            // The outcome rests entirely on SadHeader.CheckMasterUcr; the message is set first so
            // it is in place whenever that check returns false.
            return objectToValidate.CheckMasterUcr();
        }
    }
}
